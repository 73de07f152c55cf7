/*
 * Drives the capture path on the simulated scanner, where the stone on the stage is whatever name
 * PutOnStage writes to the configured stage file. StartUp repeats the main window's start sequence
 * and returns an IsiDeviceManager, Capture takes an image through Fendevo, and Item turns it into
 * a SourceItem for spot counts and match scores. Port, serial number, laser and calibration state
 * live in static Settings and manager fields, which is why this class shares its collection with
 * LPScreenTests.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using ALRELIA.GP.GPMATCH.GPMATCH;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.gpIsiDevice;
using Devices;
using TIS.Imaging;
using Xunit;

namespace ALRELIAGP.Tests
{
    /// <summary>
    /// The capture path on the simulated scanner. Tests that drive the scanner share one
    /// collection, so they never run at the same time.
    /// </summary>
    [Collection("Simulated scanner")]
    public class DeviceTests
    {
        /// <summary>
        /// The path is read once from appSettings; an empty name written to it means no stone on
        /// the stage.
        /// </summary>
        private static readonly string StageFile = ConfigurationManager.AppSettings["SimulatedStageFile"];

        private static void PutOnStage(string stone)
        {
            // The folder may be absent on a fresh machine; CreateDirectory does nothing when it
            // exists.
            Directory.CreateDirectory(Path.GetDirectoryName(StageFile));
            File.WriteAllText(StageFile, stone);
        }

        /// <summary>The start-up sequence of the main window: detection, scanner details, laser, managers.</summary>
        private static IsiDeviceManager StartUp(string stone)
        {
            // The stone is staged first, then the port is detected, the scanner properties read
            // and the laser turned on, all before the camera and managers are built.
            PutOnStage(stone);
            PortManager.DetectComPort();
            ScannerManager.GetScannerProperties();
            IsiDeviceManager.TurnLaserOn();
            var camera = new CameraManager(new ICImagingControl());
            var aligner = new AutoAlignManager(camera);
            var capture = new CaptureManager(aligner, camera);
            // Calibration is reset to false, so every test starts uncalibrated whatever an earlier
            // test left.
            IsiDeviceManager.SetCalibrated(false);
            return new IsiDeviceManager(camera, capture, aligner, null, null);
        }

        private static SourceItem Item(Image gp)
        {
            var item = new SourceItem((Bitmap)gp);
            item.CalculateRects();
            // Tolerance 0 here, where GpMatchTests builds shadows with 1.
            item.CreateAllShadows(0);
            return item;
        }

        private static Image Capture(IsiDeviceManager device, double weight = 1.0)
        {
            double score = 0;
            string msg = "";
            int power = 0;
            // Fendevo returns the captured image; score, message and power come back by reference
            // and are ignored.
            return device.Fendevo("Round Brilliant", "Round", ref score, ref msg, ref power, weight);
        }

        [Fact]
        public void DetectionAndCalibrationEndCalibrated()
        {
            IsiDeviceManager device = StartUp("CALIBRATION-STONE");

            // After calibration the test checks the detected port and serial, the calibrated flag
            // and the laser, and expects a capture's spot count within the calibration spot range.
            device.ShowCalibration(true);

            Assert.Equal(SimulatedScanner.AttachedPort, Settings.SerialPort);
            Assert.Equal(SimulatedScanner.SerialNumber, Settings.ScannerSerialNumber);
            Assert.True(IsiDeviceManager.IsiCalibrated());
            Assert.True(AutoAlignManager.ShowCalibrationRecord);
            Assert.True(Settings.LaserOn);
            SourceItem item = Item(Capture(device));
            Assert.InRange(item.AvgNbBlocks8, Settings.LaserCalibrationMinSpot, Settings.LaserCalibrationMaxSpot);
        }

        [Fact]
        public void CapturesOfOneStoneMatchAndOfAnotherDoNot()
        {
            IsiDeviceManager device = StartUp("STONE-A");
            device.ShowCalibration(false);
            // CENTER alignment for Round, with resetAAStep before every capture so each capture
            // starts a fresh alignment.
            AutoAlignManager.updateAutoAlignSettings(AutoAlignMode.CENTER, "Round");
            AutoAlignManager.resetAAStep();
            SourceItem first = Item(Capture(device));

            // The stone is put back tilted, too far off for the match: the alignment centres it again.
            IsiDeviceManager.MoveMotor(12, -10);
            AutoAlignManager.resetAAStep();
            SourceItem again = Item(Capture(device));
            // Only the stage file changes: the next capture sees STONE-B with the same scanner
            // objects.
            PutOnStage("STONE-B");
            AutoAlignManager.resetAAStep();
            SourceItem other = Item(Capture(device));

            Assert.True(AutoAlignManager.GetOneToOneScore_Yu(again, first) >= Settings.MinMatchPercentage);
            Assert.True(AutoAlignManager.GetOneToOneScore_Yu(other, first) < 30);
        }

        [Fact]
        public void WithoutStoneCalibrationFailsAndCapturesAreRefused()
        {
            IsiDeviceManager device = StartUp("");

            // ThrowsAny accepts any exception type; calibration on an empty stage must fail and
            // leave the flag false.
            Assert.ThrowsAny<Exception>(() => device.ShowCalibration(true));
            Assert.False(IsiDeviceManager.IsiCalibrated());
            // A capture while uncalibrated is refused with ScannerNotCalibratedException, not a
            // null image.
            Assert.Throws<ScannerNotCalibratedException>(() => Capture(device));

            PutOnStage("STONE-A");
            device.ShowCalibration(true);
            // After a good calibration, turning the laser off makes a capture return null rather
            // than throw.
            IsiDeviceManager.TurnLaserOFF();
            Assert.False(Settings.LaserOn);
            Assert.Null(Capture(device));
        }

        [Fact]
        public void DetectionFailsWithoutScanner()
        {
            string port = SimulatedScanner.AttachedPort;
            // AttachedPort is static, so the saved value is put back in finally and later tests
            // still find the scanner.
            SimulatedScanner.AttachedPort = null;
            try
            {
                Assert.Throws<IOException>(() => PortManager.DetectComPort());
            }
            finally
            {
                SimulatedScanner.AttachedPort = port;
            }
        }
    }
}
