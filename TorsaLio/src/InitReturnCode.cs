/*
 * CERapi.Init's outcome; only Success sets the flag that SystemInformation checks.
 */
namespace TorsaLio
{
    public enum InitReturnCode
    {
        Error = 1,
        TimeOut = 3,
        ConnectionError = 2,
        Success = 0
    }
}
