/*
 * Reads scanner and verification settings from HKEY_LOCAL_MACHINE\Software\Fendevo as raw objects.
 * The constructor opens that root key once, and each property opens a subkey path relative to it
 * and returns GetValue for one named value. Results keep the stored registry type (for example a
 * DWORD comes back as int and a REG_SZ as string), so callers must cast or convert. A missing
 * value name under an existing subkey yields null rather than an exception.
 */
using Microsoft.Win32;

namespace ALRELIA.GP.gpConfig
{
    /// <summary>
    /// Read-only view of the Fendevo registry tree. Each getter opens its subkey again on every
    /// read, so a value changed in the registry shows up on the next access.
    /// </summary>
    internal class gpRegistry
    {
        /// <summary>
        /// Root key shared by every getter; all subkey paths below are relative to it, and it stays
        /// open for the life of the instance.
        /// </summary>
        private RegistryKey gpKey;

        internal gpRegistry()
        {
            // Opened read-only under HKEY_LOCAL_MACHINE, once per instance. If the Fendevo key is
            // absent, OpenSubKey returns null and every getter below throws
            // NullReferenceException.
            gpKey = Registry.LocalMachine.OpenSubKey("Software\\Fendevo");
        }

        #region "IsiScannerRegistry"

        /// <summary>
        /// Reads directly from IsiScanner, not from one of its nested subkeys; returns null if
        /// CameraName is not set there.
        /// </summary>
        public object CameraName
        {
            get
            {
                RegistryKey gpRegIsiScannerKey = gpKey.OpenSubKey("IsiScanner");
                return gpRegIsiScannerKey.GetValue("CameraName");
            }
        }

        /// <summary>
        /// Stored type is not checked here, so a port name written as a string and one written as a
        /// number reach the caller differently.
        /// </summary>
        public object SerialPort
        {
            get
            {
                RegistryKey gpRegIsiScannerKey = gpKey.OpenSubKey("IsiScanner");
                return gpRegIsiScannerKey.GetValue("SerialPort");
            }
        }

        /// <summary>
        /// The same value name also exists under ScanSettings, read by ScanSettings_FramesPerImage;
        /// only the subkey path decides which one is returned.
        /// </summary>
        public object FramesPerImage
        {
            get
            {
                // OpenSubKey accepts a backslash-separated path, so the nested key opens in one
                // call; if either IsiScanner or CalibrationSettings is missing it returns null and
                // the next line throws NullReferenceException.
                RegistryKey gpRegIsiSCannerCalibKey = gpKey.OpenSubKey("IsiScanner\\CalibrationSettings");
                return gpRegIsiSCannerCalibKey.GetValue("FramesPerImage");
            }
        }

        public object LaserTolerance
        {
            get
            {
                RegistryKey gpRegIsiSCannerCalibKey = gpKey.OpenSubKey("IsiScanner\\CalibrationSettings");
                return gpRegIsiSCannerCalibKey.GetValue("LaserTolerance");
            }
        }

        public object LedTolerance
        {
            get
            {
                RegistryKey gpRegIsiSCannerCalibKey = gpKey.OpenSubKey("IsiScanner\\CalibrationSettings");
                return gpRegIsiSCannerCalibKey.GetValue("LedTolerance");
            }
        }

        /// <summary>
        /// Calibration threshold; ScanSettings_MonoThreshold reads a separate value of the same
        /// name that can differ.
        /// </summary>
        public object MonoThreshold
        {
            get
            {
                RegistryKey gpRegIsiSCannerCalibKey = gpKey.OpenSubKey("IsiScanner\\CalibrationSettings");
                return gpRegIsiSCannerCalibKey.GetValue("MonoThreshold");
            }
        }

        /// <summary>
        /// Calibration power level, distinct from ScanSettings_PowerLevel below.
        /// </summary>
        public object PowerLevel
        {
            get
            {
                RegistryKey gpRegIsiSCannerCalibKey = gpKey.OpenSubKey("IsiScanner\\CalibrationSettings");
                return gpRegIsiSCannerCalibKey.GetValue("PowerLevel");
            }
        }

        public object RotationalTolerance
        {
            get
            {
                RegistryKey gpRegIsiSCannerCalibKey = gpKey.OpenSubKey("IsiScanner\\CalibrationSettings");
                return gpRegIsiSCannerCalibKey.GetValue("RotationalTolerance");
            }
        }

        /// <summary>
        /// The ScanSettings_ prefix marks values read from IsiScanner\ScanSettings, keeping them
        /// apart from the same-named calibration values above.
        /// </summary>
        public object ScanSettings_FramesPerImage
        {
            get
            {
                RegistryKey gpRegIsiSCannerScanKey = gpKey.OpenSubKey("IsiScanner\\ScanSettings");
                return gpRegIsiSCannerScanKey.GetValue("FramesPerImage");
            }
        }

        public object ScanSettings_HotspotSize
        {
            get
            {
                RegistryKey gpRegIsiSCannerScanKey = gpKey.OpenSubKey("IsiScanner\\ScanSettings");
                return gpRegIsiSCannerScanKey.GetValue("HotspotSize");
            }
        }

        /// <summary>
        /// Returned exactly as stored, with no range or unit checking.
        /// </summary>
        public object ScanSettings_MaxDistance
        {
            get
            {
                RegistryKey gpRegIsiSCannerScanKey = gpKey.OpenSubKey("IsiScanner\\ScanSettings");
                return gpRegIsiSCannerScanKey.GetValue("MaxDistance");
            }
        }

        public object ScanSettings_MonoThreshold
        {
            get
            {
                RegistryKey gpRegIsiSCannerScanKey = gpKey.OpenSubKey("IsiScanner\\ScanSettings");
                return gpRegIsiSCannerScanKey.GetValue("MonoThreshold");
            }
        }

        public object ScanSettings_PowerLevel
        {
            get
            {
                RegistryKey gpRegIsiSCannerScanKey = gpKey.OpenSubKey("IsiScanner\\ScanSettings");
                return gpRegIsiSCannerScanKey.GetValue("PowerLevel");
            }
        }

        #endregion

        #region "VerificationRegistry"

        public object DbName
        {
            get
            {
                // Verification values sit in a sibling subkey of IsiScanner, directly under
                // Fendevo. If that subkey is absent, all three getters here throw.
                RegistryKey gpVerificationKey = gpKey.OpenSubKey("Verification");
                return gpVerificationKey.GetValue("DbName");
            }
        }

        public object DbServerName
        {
            get
            {
                RegistryKey gpVerificationKey = gpKey.OpenSubKey("Verification");
                return gpVerificationKey.GetValue("DbServerName");
            }
        }

        /// <summary>
        /// Like the other getters, a missing LocationCode value gives null, while a missing
        /// Verification subkey throws.
        /// </summary>
        public object LocationCode
        {
            get
            {
                RegistryKey gpVerificationKey = gpKey.OpenSubKey("Verification");
                return gpVerificationKey.GetValue("LocationCode");
            }
        }

        #endregion
    }
}
