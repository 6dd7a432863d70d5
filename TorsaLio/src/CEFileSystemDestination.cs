/*
 * Chooses CEFile.CopyTo's path: WithinDevice copies on the device, ToDesktop reads the file here.
 */
namespace TorsaLio
{
    public enum CEFileSystemDestination
    {
        ToDesktop = 1,
        WithinDevice = 0
    }
}
