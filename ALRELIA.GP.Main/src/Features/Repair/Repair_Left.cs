using ALRELIA.GP.Common;
using ALRELIA.GP.gpIsiDevice;

namespace ALRELIA.GP.Main.Features.Repair
{
    /// <summary>
    /// Left-hand header panel of the repair screen, with the verification (1:1) thresholds per shape.
    /// </summary>
    public class Repair_Left : ThresholdsPanel
    {
        public Repair_Left(IsiDeviceManager a_IsiDeviceManager, CaptureManager a_CaptureManager, CameraManager a_CameraManager, AutoAlignManager a_AutoAlignManager)
            : base("Repair", "Pickup verification thresholds (1:1)", MatchingType.MatchOne2One, MatchingType.InconclusiveOne2One)
        {
        }
    }
}
