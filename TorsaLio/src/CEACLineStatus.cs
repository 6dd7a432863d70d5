/*
 * Names the AC power line state: Offline 0, Online 1, Unknown 2.
 */
namespace TorsaLio
{
    public enum CEACLineStatus
    {
        Unknown = 2,
        Online = 1,
        Offline = 0
    }
}
