/*
 * CESystemInformation.ProcessorType maps raw codes 0, 1, 4 and 5 to these values; any other code
 * becomes Unknown.
 */
namespace TorsaLio
{
    public enum CEProcessorType
    {
        ARM = 3,
        SHX = 2,
        MIPS = 1,
        Intel = 0,
        Unknown = 4
    }
}
