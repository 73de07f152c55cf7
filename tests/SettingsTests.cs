using ALRELIA.GP.gpConfig;
using ALRELIA.GP.Web.SolreNo;
using Xunit;

namespace ALRELIAGP.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsLoadTheShippedAppConfig()
        {
            Assert.Equal(500, Settings.PowerLevel);
            Assert.Equal(300, Settings.LaserCalibrationMaxSpot);
            Assert.Equal("SIM0001", Settings.ScannerSerialNumber);
            Assert.EndsWith("/", Settings.Log_Folder);
        }

        [Fact]
        public void MessageHashAcceptsSameTextAndRefusesOther()
        {
            string hash = WSHelper.GetMd5Hash("TST1|12345");
            Assert.True(WSHelper.VerifyMd5Hash("TST1|12345", hash));
            Assert.True(WSHelper.VerifyMd5Hash("TST1|12345", hash.ToUpperInvariant()));
            Assert.False(WSHelper.VerifyMd5Hash("TST1|12346", hash));
            Assert.False(WSHelper.VerifyMd5Hash("TST1|12345", null));
        }
    }
}
