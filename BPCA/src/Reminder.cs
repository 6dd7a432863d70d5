using System.Collections;

namespace BPCA
{
    /// <summary>
    /// A patient's reminder times, one string per time.
    /// </summary>
    class Reminder
    {
        public string name;
        public ArrayList times;
    }
}
