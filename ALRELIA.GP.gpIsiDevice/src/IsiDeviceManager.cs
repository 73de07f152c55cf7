using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;
using Devices;
using TIS.Imaging;

namespace ALRELIA.GP.gpIsiDevice
{
    /// <summary>
    /// The instrument: laser and motors (keeping Settings.LaserOn and GimbleMotorEnable current),
    /// laser calibration and the fingerprint capture.
    /// </summary>
    public class IsiDeviceManager
    {
        /// <summary>Most captures a calibration may take.</summary>
        private const int CalibrationPasses = 10;

        private static bool calibrated = false;
        private static Form mainForm;
        private readonly CameraManager camera;

        public IsiDeviceManager(CameraManager cameraManager, CaptureManager captureManager, AutoAlignManager autoAlignManager, ICImagingControl primary, ICImagingControl secondary)
        {
            camera = cameraManager;
        }

        /// <summary>The window whose thread calibration events are raised on.</summary>
        public static void SetMainForm(Form form)
        {
            mainForm = form;
        }

        public static bool IsiCalibrated()
        {
            return calibrated;
        }

        public static void SetCalibrated(bool value)
        {
            calibrated = value;
            OnUIThread(() => GPEvents.RaiseStatusChanged(null));
        }

        /// <summary>Turns the laser on; raises LaserWarning when it does not come on.</summary>
        public static void TurnLaserOn()
        {
            SimulatedScanner.SetLaser(true);
            Settings.LaserOn = SimulatedScanner.LaserOn;
            if (!Settings.LaserOn)
            {
                Logging.LogMessage("The laser did not come on");
                GPEvents.RaiseLaserWarning(null);
            }
        }

        public static void TurnLaserOFF()
        {
            SimulatedScanner.SetLaser(false);
            Settings.LaserOn = false;
        }

        public static void SetLaserPower(int level)
        {
            LaserManager.SetPowerLevel(level);
        }

        public static void EnableMotor(bool on)
        {
            SimulatedScanner.EnableMotors(on);
            Settings.GimbleMotorEnable = SimulatedScanner.MotorsEnabled;
        }

        private static void EnsureMotors()
        {
            if (!Settings.GimbleMotorEnable)
            {
                EnableMotor(true);
            }
        }

        /// <summary>Relative gimbal steps; the motors are enabled first when they are off.</summary>
        public static void MoveMotor(sbyte roll, sbyte pitch)
        {
            EnsureMotors();
            SimulatedScanner.MoveGimbal(roll, pitch);
        }

        internal static void MoveStage(int x, int y)
        {
            EnsureMotors();
            SimulatedScanner.MoveStage(x, y);
        }

        public static void MoveToZeroPosition_Yaw()
        {
            TurnYaw(0);
        }

        private static void TurnYaw(int degrees)
        {
            if (SimulatedScanner.Yaw != degrees)
            {
                EnsureMotors();
                SimulatedScanner.MoveYaw(degrees - SimulatedScanner.Yaw);
            }
        }

        /// <summary>Makes the present gimbal and/or XY stage position the zero.</summary>
        public static void SetZeroPosition_Stage(bool gimbal, bool stage)
        {
            SimulatedScanner.SetZero(gimbal, stage);
        }

        public static void MoveSecondaryCamerafocus(int steps)
        {
            EnsureMotors();
            SimulatedScanner.MoveFocus(steps);
        }

        public static void MoveSecondaryCameraIRIS(int steps)
        {
            EnsureMotors();
            SimulatedScanner.MoveIris(steps);
        }

        public static bool isMotorSupported()
        {
            return ScannerManager.MotorSupported;
        }

        public static string GetScannerSerialNumber()
        {
            return ScannerManager.ScannerSerialNumber;
        }

        public static string GetFirmwareVersion()
        {
            return ScannerManager.FirmwareVersion;
        }

        public static void ExitGPApplication()
        {
            Application.Exit();
        }

        public static void RestartGPApplication()
        {
            Settings.AppRestarting = true;
            Application.Restart();
        }

        /// <summary>
        /// Tunes the capture level (Settings.PowerLevel) until the stone on the stage shows between
        /// LaserCalibrationMinSpot and LaserCalibrationMaxSpot spots, saves the screen as today's
        /// calibration image, and marks the scanner calibrated. With record set, the main window
        /// then sends and shows the calibration record. Throws when the spot count cannot be reached.
        /// </summary>
        public void ShowCalibration(bool record)
        {
            if (!Settings.LaserOn)
            {
                TurnLaserOn();
            }
            int spots = LaserManager.TunePower(camera, Settings.LaserCalibrationMinSpot, Settings.LaserCalibrationMaxSpot, CalibrationPasses);
            if (spots < Settings.LaserCalibrationMinSpot || spots > Settings.LaserCalibrationMaxSpot)
            {
                throw new IsiException("Laser calibration failed: " + spots + " spots at level " + Settings.PowerLevel + ", " + Settings.LaserCalibrationMinSpot + " to " + Settings.LaserCalibrationMaxSpot + " needed.");
            }
            Logging.LogMessage("Laser calibrated at level " + Settings.PowerLevel + ": " + spots + " spots");
            try
            {
                string path = @"C:\Fendevo\temp\Calibration" + DateTime.Now.ToShortDateString().Replace('/', '-') + ".bmp";
                string folder = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                using (Bitmap screen = camera.CaptureBMP())
                {
                    screen.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
                }
            }
            catch (Exception ex)
            {
                Logging.LogException(ex);
            }
            AutoAlignManager.ShowCalibrationRecord = record;
            SetCalibrated(true);
            OnUIThread(() => GPEvents.RaiseCalibrated(null));
        }

        /// <summary>
        /// Takes the fingerprint of the stone on the stage: turned 180 degrees after
        /// CameraManager.ChangeCameraDevice(false), centred unless the mode is Manual, at the laser
        /// level for the weight. simScore gets the spot count; below Config.SimulantThreshold simMsg
        /// gets Config.SimulantMessage. Returns the GP image, or null while the laser is off.
        /// </summary>
        public Image Fendevo(string shapeName, string shapeCat, ref double simScore, ref string simMsg, ref int laserPowerUsed, double weight)
        {
            if (!calibrated)
            {
                throw new ScannerNotCalibratedException();
            }
            if (!Settings.LaserOn)
            {
                Logging.LogMessage("Fendevo capture refused: the laser is off");
                return null;
            }
            AutoAlignManager.updateAutoAlignSettings(Settings.CurrentAutoAlignMode, shapeCat);
            if (isMotorSupported())
            {
                TurnYaw(camera.NormalView ? 0 : 180);
            }
            int level = LevelForWeight(weight);
            if (Settings.CurrentAutoAlignMode != AutoAlignMode.Manual)
            {
                AutoAlignManager.Align(level);
            }
            Bitmap gp = camera.CaptureGP(level);
            int spots = LaserManager.CountSpots(gp);
            laserPowerUsed = level;
            simScore = spots;
            if (spots < Config.SimulantThreshold)
            {
                simMsg = Config.SimulantMessage;
            }
            Logging.LogMessage("Fendevo of " + shapeName + " (" + shapeCat + ", " + weight + " ct): " + spots + " spots at level " + level);
            return gp;
        }

        /// <summary>
        /// The capture level: Settings.PowerLevel, raised by the square root of the weight over
        /// WeightThresholdForLaserIncrease for heavier stones, times MountedAdjustmentFactor in the
        /// mounted (offset) mode.
        /// </summary>
        internal static int LevelForWeight(double weight)
        {
            double level = Settings.PowerLevel;
            double threshold = (double)Settings.WeightThresholdForLaserIncrease;
            if (threshold > 0 && weight > threshold)
            {
                level *= Math.Sqrt(weight / threshold);
            }
            if (Settings.CurrentAutoAlignMode == AutoAlignMode.Offset_Asymetrical)
            {
                level *= Settings.MountedAdjustmentFactor;
            }
            return (int)Math.Max(1, Math.Min(LaserManager.MaxLevel, Math.Round(level)));
        }

        private static void OnUIThread(Action raise)
        {
            Form form = mainForm;
            if (form != null && form.IsHandleCreated && form.InvokeRequired)
            {
                form.Invoke(raise);
            }
            else
            {
                raise();
            }
        }
    }
}
