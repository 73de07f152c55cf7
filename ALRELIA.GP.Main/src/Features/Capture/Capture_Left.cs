using ALRELIA.GP.Common;
using ALRELIA.GP.gpIsiDevice;

namespace ALRELIA.GP.Main.Features.Capture
{
    /// <summary>
    /// Left-hand header panel of the capture screen, with the search (1:N) thresholds per shape.
    /// </summary>
    public class Capture_Left : ThresholdsPanel
    {
        public Capture_Left(IsiDeviceManager a_IsiDeviceManager, CameraManager a_CameraManager, CaptureManager a_CaptureManager, AutoAlignManager a_AutoAlignManager)
            : base("Capture", "Search thresholds (1:N)", MatchingType.MatchOne2Many, MatchingType.InconclusiveOne2Many)
        {
        }
    }
}
