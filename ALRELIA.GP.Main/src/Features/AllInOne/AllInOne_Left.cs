using ALRELIA.GP.Common;
using ALRELIA.GP.gpIsiDevice;

namespace ALRELIA.GP.Main.Features.AllInOne
{
    /// <summary>
    /// Left-hand header panel of the all-in-one screen, with the search (1:N) thresholds per shape.
    /// </summary>
    public class AllInOne_Left : ThresholdsPanel
    {
        public AllInOne_Left(IsiDeviceManager a_IsiDeviceManager, CameraManager a_CameraManager, CaptureManager a_CaptureManager, AutoAlignManager a_AutoAlignManager)
            : base("All-In-One", "Search thresholds (1:N)", MatchingType.MatchOne2Many, MatchingType.InconclusiveOne2Many)
        {
        }
    }
}
