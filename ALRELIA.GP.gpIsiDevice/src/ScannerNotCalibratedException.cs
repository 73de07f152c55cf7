using ALRELIA.GP.Common;

namespace ALRELIA.GP.gpIsiDevice
{
    /// <summary>
    /// Thrown by a capture while the scanner has not been calibrated.
    /// </summary>
    public class ScannerNotCalibratedException : IsiException
    {
        public ScannerNotCalibratedException() : base("The scanner has not been calibrated.")
        {
        }
    }
}
