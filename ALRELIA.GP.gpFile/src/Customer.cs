/*
 * Empty internal class; it declares no members and holds no state.
 */
namespace ALRELIA.GP.gpFile
{
    class Customer
    {
    }
}
