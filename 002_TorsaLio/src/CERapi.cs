using TorsaLio;
using System.Runtime.InteropServices;

namespace TorsaLio
{
    /// <summary>
    /// Main class for connecting to the Device while using the CERAPI library.
    /// </summary>
    public class CERapi
    {
        #region Static Variables
        /// <summary>
        /// Flag indicating whether or not the library has been initialized.
        /// </summary>
        private static bool bInitialized = false;
        #endregion

        /// <summary>
        /// Shutdown compares only against this one code; any other failure code still counts as
        /// success.
        /// </summary>
        private const int E_FAIL = unchecked((int)0x80004005);

        #region Public Methods
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Shutdown()
        {
            if (Module.CeRapiUninit() != E_FAIL)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        #endregion

        public CESystemInformation SystemInformation
        {
            get
            {
                // Returns null until initialized, and nothing shown here sets the flag to true.
                if (bInitialized == false)
                {
                    return null;
                }
                else
                {
                    return new CESystemInformation();
                }
            }
        }


    }
}
