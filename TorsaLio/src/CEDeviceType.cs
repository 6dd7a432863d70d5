/*
 * Names a device type: PocketPC 0, SmartPhone 1, Unknown 2.
 */
namespace TorsaLio
{
    public enum CEDeviceType
    {
        Unknown = 2,
        SmartPhone = 1,
        PocketPC = 0
    }
}
