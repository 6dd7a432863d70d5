using System;

namespace BPCA
{
    static class Program
    {
        /// <summary>
        /// Sets up the patient folder and the reminder file, then synchronizes with the device.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Util.configuracionInicial();
            Util.crearArchivoRecordatorio();
            Util.sincronizar();
        }
    }
}
