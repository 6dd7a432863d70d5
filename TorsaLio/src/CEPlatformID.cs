/*
 * Names a platform family; Unknown is 4, after Win32_CE's 3.
 */
namespace TorsaLio
{
    public enum CEPlatformID
    {
        Win32_CE = 3,
        Win32_NT = 2,
        Win32_Windows = 1,
        Win32s = 0,
        Unknown = 4
    }
}
