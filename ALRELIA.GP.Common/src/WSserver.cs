/*
 * Lists three server choices with explicit values zero through two.
 */
namespace ALRELIA.GP.Common
{
    public enum WSserver
    {
        Local = 0,
        Global = 1,
        SYDNEY = 2
    }
}
