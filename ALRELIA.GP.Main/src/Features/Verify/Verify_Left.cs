using ALRELIA.GP.Common;
using ALRELIA.GP.gpIsiDevice;

namespace ALRELIA.GP.Main.Features.Verify
{
    /// <summary>
    /// Left-hand header panel of the verify screen, with the verification (1:1) thresholds per shape.
    /// </summary>
    public class Verify_Left : ThresholdsPanel
    {
        public Verify_Left(IsiDeviceManager a_IsiDeviceManager, AutoAlignManager a_AutoAlignManager, CameraManager a_CameraManager, CaptureManager a_CaptureManager)
            : base("Verify", "Verification thresholds (1:1)", MatchingType.MatchOne2One, MatchingType.InconclusiveOne2One)
        {
        }
    }
}
