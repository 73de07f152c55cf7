using System;

namespace ALRELIA.GP.Common
{
    /// <summary>
    /// Raised when instrument data (a .gp file, a device answer) is not what the code expects.
    /// </summary>
    public class IsiException : Exception
    {
        public IsiException(string message) : base(message)
        {
        }
    }
}
