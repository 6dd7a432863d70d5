/*
 * Names a battery charge state, numbered from High 0 through Unknown 5.
 */
namespace TorsaLio
{
    public enum CEBatteryCharge
    {
        Charging = 3,
        Unknown = 5,
        No_System_Battery = 4,
        Critical = 2,
        Low = 1,
        High = 0
    }
}
