/*
 * Library folder IDs; GetSpecialFolder translates each one to its CSIDL number, for example Fonts
 * to 0x14.
 */
namespace TorsaLio
{
    public enum CESpecialFolder
    {
        Startup = 6,
        Recent = 5,
        Programs = 4,
        Personal = 3,
        Fonts = 2,
        Favorites = 1,
        Desktop = 0
    }
}
