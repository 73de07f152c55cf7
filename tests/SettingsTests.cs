using ALRELIA.GP.gpConfig;
using ALRELIA.GP.Web.SolreNo;
using Xunit;

// The tests share one simulated scanner, stage file and database: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ALRELIAGP.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsLoadTheShippedAppConfig()
        {
            // The expected values are those of the app config; a change there must change them
            // too.
            Assert.Equal(300, Settings.LaserCalibrationMaxSpot);
            Assert.Equal(10, Settings.XY_Step_Loose);
            Assert.Equal(0.8, Settings.LP_Optical_Symmetry_Round_VG);
            Assert.EndsWith("/", Settings.Log_Folder);
        }

        [Fact]
        public void MessageHashAcceptsSameTextAndRefusesOther()
        {
            string hash = WSHelper.GetMd5Hash("TST1|12345");
            Assert.True(WSHelper.VerifyMd5Hash("TST1|12345", hash));
            // The hash comparison ignores hex case.
            Assert.True(WSHelper.VerifyMd5Hash("TST1|12345", hash.ToUpperInvariant()));
            Assert.False(WSHelper.VerifyMd5Hash("TST1|12346", hash));
            // A null hash is refused, not thrown on.
            Assert.False(WSHelper.VerifyMd5Hash("TST1|12345", null));
        }
    }
}
