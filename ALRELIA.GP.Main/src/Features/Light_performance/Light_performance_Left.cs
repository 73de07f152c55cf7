using ALRELIA.GP.Common;
using ALRELIA.GP.gpIsiDevice;

namespace ALRELIA.GP.Main.Features.Light_performance
{
    /// <summary>
    /// Left-hand header panel of the light-performance screen, with the verification (1:1)
    /// thresholds per shape that the stone must reach against its record before it is measured.
    /// </summary>
    public class Light_performance_Left : ThresholdsPanel
    {
        public Light_performance_Left(CaptureManager a_CaptureManager, AutoAlignManager a_AutoAlignManager, CameraManager a_CameraManager, IsiDeviceManager a_IsiDeviceManager)
            : base("Light Performance", "Verification thresholds (1:1)", MatchingType.MatchOne2One, MatchingType.InconclusiveOne2One)
        {
        }
    }
}
