using System.IO;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;
using Devices;

namespace ALRELIA.GP.gpIsiDevice
{
    /// <summary>
    /// Identity and state of the connected scanner.
    /// </summary>
    public class ScannerManager
    {
        public static string ScannerSerialNumber = "";
        public static string FirmwareVersion = "";
        /// <summary>Whether the scanner has the gimbal, yaw and stage motors; false until read.</summary>
        public static bool MotorSupported = false;

        /// <summary>
        /// Reads the serial number, firmware and motor support of the connected scanner, also into
        /// Settings, and raises a status change.
        /// </summary>
        public static void GetScannerProperties()
        {
            if (!SimulatedScanner.IsOpen)
            {
                throw new IOException("No scanner is connected.");
            }
            ScannerSerialNumber = SimulatedScanner.SerialNumber;
            FirmwareVersion = SimulatedScanner.FirmwareVersion;
            MotorSupported = SimulatedScanner.HasMotors;
            Settings.ScannerSerialNumber = ScannerSerialNumber;
            Settings.ScannerFirmwareVersion = FirmwareVersion;
            GPEvents.RaiseStatusChanged(null);
        }

        public static bool CheckLaserStatus()
        {
            return SimulatedScanner.IsOpen && SimulatedScanner.LaserOn;
        }

        /// <summary>Locks (true) or frees the motors for transport; nothing without a scanner.</summary>
        public static void SetShippingMode_Status(bool on)
        {
            if (SimulatedScanner.IsOpen)
            {
                SimulatedScanner.SetShippingMode(on);
                Settings.LaserOn = SimulatedScanner.LaserOn;
                Settings.GimbleMotorEnable = SimulatedScanner.MotorsEnabled;
            }
        }
    }
}
