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

        /// <summary>
        /// WaitForSingleObject's result when the connection event is signalled.
        /// </summary>
        private const uint WAIT_OBJECT_0 = 0;

        #region Public Methods
        /// <summary>
        /// Starts the connection and waits up to timeout milliseconds for the device to answer.
        /// </summary>
        unsafe public InitReturnCode Init(int timeout)
        {
            _RAPIINIT rapiInit = new _RAPIINIT();
            rapiInit.cbSize = (uint)sizeof(_RAPIINIT);
            if (Module.CeRapiInitEx(&rapiInit) < 0)
            {
                return InitReturnCode.Error;
            }

            if (Module.WaitForSingleObject(rapiInit.heRapiInit, (uint)timeout) != WAIT_OBJECT_0)
            {
                Module.CeRapiUninit();
                return InitReturnCode.TimeOut;
            }

            if (rapiInit.hrRapiInit < 0)
            {
                return InitReturnCode.ConnectionError;
            }

            bInitialized = true;
            return InitReturnCode.Success;
        }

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
                // Returns null until Init has succeeded.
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
