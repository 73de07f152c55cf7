/*
 * Checks three kinds of configuration: that Settings gives back the values set in the
 * configuration the test run loads, that WSHelper's MD5 verification accepts the same text
 * whatever the letter case of the hash and refuses other text or a null hash, and that a
 * GPConfigInfo keeps its members after a DataContractSerializer write and read.
 */
using System.IO;
using System.Runtime.Serialization;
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
            // Each expected value must equal the configured setting, so changing that setting
            // means changing this test too.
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
            // The upper-cased hash must still verify, so the test needs a comparison that ignores
            // the letter case of the hex digits.
            Assert.True(WSHelper.VerifyMd5Hash("TST1|12345", hash.ToUpperInvariant()));
            Assert.False(WSHelper.VerifyMd5Hash("TST1|12346", hash));
            // A null hash must give false rather than throw.
            Assert.False(WSHelper.VerifyMd5Hash("TST1|12345", null));
        }

        [Fact]
        public void ConfigurationContractCarriesItsSettings()
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(GPConfigInfo));
            using (MemoryStream stream = new MemoryStream())
            {
                // Every member gets a non-default value, so a member dropped by the contract would
                // read back as its default and fail.
                serializer.WriteObject(stream, new GPConfigInfo { LocationCode = "NY02", PowerLevel = 500, DoLPAfterCapture = true, MountedAdjustmentFactor = 1.25m });
                // Rewinds the stream; without this, ReadObject would start at the end of what was
                // just written.
                stream.Position = 0;
                GPConfigInfo read = (GPConfigInfo)serializer.ReadObject(stream);
                Assert.Equal("NY02", read.LocationCode);
                Assert.Equal(500, read.PowerLevel);
                Assert.True(read.DoLPAfterCapture);
                Assert.Equal(1.25m, read.MountedAdjustmentFactor);
            }
        }
    }
}
