/*
 * Combinable attribute flags; Normal's 128 equals the FILE_ATTRIBUTE_NORMAL constant that CEFolder
 * passes.
 */
using System;

namespace TorsaLio
{
    [FlagsAttribute()]
    public enum CEFileSystemAttributes
    {
        System = 4,
        ReadOnly = 1,
        Temporary = 256,
        Normal = 128,
        Hidden = 2,
        Archive = 32
    }
}
