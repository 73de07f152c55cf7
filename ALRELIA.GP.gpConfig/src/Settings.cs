/*
 * Keeps process-wide settings as public static fields that other code reads and assigns directly.
 * Most fields are filled from the executable's appSettings when the class is first used, so one
 * missing or malformed key on a parsed field throws during type initialization and leaves the
 * whole class unusable. The private auto-align mode decides which of the paired loose/mounted
 * values getXYstep, getXYiterations, getAAsettings and getPauseinMilliseconds_AA return. The two
 * SaveConfig overloads write one key, or a fixed subset of the fields, back to the config file on
 * disk.
 */
using System;
using System.Configuration;

using log4net;

namespace ALRELIA.GP.gpConfig
{
    /// <summary>
    /// Static initializers run in textual order on first access, so a field's default or parsed
    /// value is in place before any method here runs. A parse failure surfaces as a
    /// TypeInitializationException at that first access.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Fixed pixel coordinates compiled in. They are neither loaded from nor saved to the
        /// config file, so changing them means changing this code.
        /// </summary>
        public static int topsampleX = 256;
        public static int topsampleY = 239;
        public static int bottomsampleX = 253;
        public static int bottomsampleY = 276;
        public static int leftsampleX = 241;
        public static int leftsampleY = 256;
        public static int rightsampleX = 274;
        public static int rightsampleY = 255;

        /// <summary>
        /// Runtime-only defaults. They are not read from appSettings and SaveConfig does not
        /// persist them, so every start begins with these values.
        /// </summary>
        public static int SleepTime = 10;
        public static int MotorSleepTime = 250;
        public static bool ShowProgressBar = false;
        public static bool GimbleMotorEnable = false;
        public static bool LaserOn = false;
        public static bool LED1On = false;
        public static bool LED2On = false;
        public static double CalibrationSpotWeight = 0;

        /// <summary>
        /// These string settings are read raw. The appSettings indexer returns null for an absent
        /// key, so these fields become null instead of throwing, and callers must cope with that.
        /// </summary>
        public static string SecondCamTopLeftLEDSport = ConfigurationManager.AppSettings["SecondCamTopLeftLEDSport"];
        public static string SecondCamTopRightLEDSport = ConfigurationManager.AppSettings["SecondCamTopRightLEDSport"];
        public static string SecondCamTopLEDSearchArea = ConfigurationManager.AppSettings["SecondCamTopLEDSearchArea"];
        public static string SecondCamYLocThreshold = ConfigurationManager.AppSettings["SecondCamYLocThreshold"];

        /// <summary>
        /// A missing key throws NullReferenceException on ToString before bool.Parse runs.
        /// bool.Parse accepts "true" or "false" in any letter case and nothing else.
        /// </summary>
        public static bool AutoSaveOnCapture = bool.Parse(ConfigurationManager.AppSettings["AutoSaveOnCapture"].ToString());
        public static bool AutoSaveOnVerify = bool.Parse(ConfigurationManager.AppSettings["AutoSaveOnVerify"].ToString());

        /// <summary>
        /// int.Parse throws ArgumentNullException for an absent key and FormatException for
        /// non-numeric text, which aborts initialization of the whole class.
        /// </summary>
        public static int YawRefineRoll = int.Parse(ConfigurationManager.AppSettings["YawRefineRoll"]);
        public static int YawRefinePitch = int.Parse(ConfigurationManager.AppSettings["YawRefinePitch"]);
        public static int YawRefineX = int.Parse(ConfigurationManager.AppSettings["YawRefineX"]);
        public static int YawRefineY = int.Parse(ConfigurationManager.AppSettings["YawRefineY"]);

        public static int PriCameraScrollX = int.Parse(ConfigurationManager.AppSettings["PriCameraScrollX"]);
        public static int PriCameraScrollY = int.Parse(ConfigurationManager.AppSettings["PriCameraScrollY"]);

        public static int PriCameraScrollManualX = int.Parse(ConfigurationManager.AppSettings["PriCameraScrollManualX"]);
        public static int PriCameraScrollManualY = int.Parse(ConfigurationManager.AppSettings["PriCameraScrollManualY"]);

        public static int SecCameraScrollX = int.Parse(ConfigurationManager.AppSettings["SecCameraScrollX"]);
        public static int SecCameraScrollY = int.Parse(ConfigurationManager.AppSettings["SecCameraScrollY"]);

        public static int LargeDisplayCameraScrollX = int.Parse(ConfigurationManager.AppSettings["LargeDisplayCameraScrollX"]);
        public static int LargeDisplayCameraScrollY = int.Parse(ConfigurationManager.AppSettings["LargeDisplayCameraScrollY"]);

        public static int PhotoTopLedIntensity = int.Parse(ConfigurationManager.AppSettings["PhotoTopLedIntensity"]);
        public static int PhotoBottomLedIntensity = int.Parse(ConfigurationManager.AppSettings["PhotoBottomLedIntensity"]);
        /// <summary>
        /// The live-view intensities read the same keys as the photo intensities, so both pairs
        /// start equal. SaveConfig writes back only the photo pair, so assignments to these two
        /// last only until restart.
        /// </summary>
        public static int LivePhotoTopLedIntensity = int.Parse(ConfigurationManager.AppSettings["PhotoTopLedIntensity"]);
        public static int LivePhotoBottomLedIntensity = int.Parse(ConfigurationManager.AppSettings["PhotoBottomLedIntensity"]);
        /// <summary>
        /// float.Parse uses the current culture. A value such as "2.8" parses as intended only
        /// where the decimal separator is a dot, and SaveConfig writes it back with that same
        /// culture.
        /// </summary>
        public static float PhotoIris = float.Parse(ConfigurationManager.AppSettings["PhotoIris"]);

        public static int BrTopLedIntensity = int.Parse(ConfigurationManager.AppSettings["BrTopLedIntensity"]);
        public static float BrIris = float.Parse(ConfigurationManager.AppSettings["BrIris"]);

        public static int SecCameraCenterX = int.Parse(ConfigurationManager.AppSettings["SecCameraCenterX"]);
        public static int SecCameraCenterY = int.Parse(ConfigurationManager.AppSettings["SecCameraCenterY"]);

        public static int NormalNumberGP = int.Parse(ConfigurationManager.AppSettings["NormalNumberGP"]);
        public static int FancyNumberGP = int.Parse(ConfigurationManager.AppSettings["FancyNumberGP"]);

        public static string secondCameraConfigFilePath = ConfigurationManager.AppSettings["secondCameraConfigFilePath"];
        public static string firstCameraConfigFilePath = ConfigurationManager.AppSettings["firstCameraConfigFilePath"];
        public static string PrimaryCameraName = ConfigurationManager.AppSettings["PrimaryCameraName"];
        public static string SecondaryCameraName = ConfigurationManager.AppSettings["SecondaryCameraName"];

        /// <summary>
        /// The key names differ from the field names. SaveConfig writes these four fields back
        /// under exactly these keys, so any rename must change both places.
        /// </summary>
        public static string PrimaryCamXLocation = ConfigurationManager.AppSettings["PrimaryCamX"];
        public static string PrimaryCamYLocation = ConfigurationManager.AppSettings["PrimaryCamY"];
        public static string SecondaryCamXLocation = ConfigurationManager.AppSettings["SecondaryCamX"];
        public static string SecondaryCamYLocation = ConfigurationManager.AppSettings["SecondaryCameY"];
        public static string PrimaryCameFile = ConfigurationManager.AppSettings["PrimaryCameFile"];
        public static string SecondaryCamFile = ConfigurationManager.AppSettings["SecondaryCamFile"];

        public static string TopImgPath = ConfigurationManager.AppSettings["TopFolderPath"];

        /// <summary>
        /// Unlike the earlier bool fields, there is no ToString here. An absent key reaches
        /// bool.Parse as null and throws ArgumentNullException.
        /// </summary>
        public static bool UseDesperateXY = bool.Parse(ConfigurationManager.AppSettings["UseDesperateXY"]);
        public static bool RetailVerification = bool.Parse(ConfigurationManager.AppSettings["RetailVerification"]);
        public static bool SecPhotoVerifyMode = bool.Parse(ConfigurationManager.AppSettings["SecPhotoVerifyMode"]);

        /// <summary>
        /// Convert.ToInt32 returns 0 for a null string, so an absent key here yields 0 instead of
        /// throwing. Non-numeric text still throws FormatException.
        /// </summary>
        public static int FramesPerImage = Convert.ToInt32(ConfigurationManager.AppSettings["FramesPerImage"]);
        public static int PowerLevel = Convert.ToInt32(ConfigurationManager.AppSettings["PowerLevel"]);
        public static int LiveViewPowerLevel = Convert.ToInt32(ConfigurationManager.AppSettings["LiveViewPowerLevel"]);
        public static string ScannerFirmwareVersion = ConfigurationManager.AppSettings["ScannerVersion"];
        public static string ScannerSerialNumber = ConfigurationManager.AppSettings["ScannerSN"];
        public static string SerialPort = ConfigurationManager.AppSettings["SerialPort"];
        /// <summary>
        /// The stage speeds are persisted by SaveConfig. getPauseinMilliseconds_AA reads the stage
        /// speeds again from appSettings rather than from these fields.
        /// </summary>
        public static int MtrSpd_Loose_Stage = Convert.ToInt32(ConfigurationManager.AppSettings["MtrSpd_Loose_Stage"]);
        public static int MtrSpd_Loose_XY = Convert.ToInt32(ConfigurationManager.AppSettings["MtrSpd_Loose_XY"]);
        public static int MtrSpd_Mounted_Stage = Convert.ToInt32(ConfigurationManager.AppSettings["MtrSpd_Mounted_Stage"]);
        public static int MtrSpd_Mounted_XY = Convert.ToInt32(ConfigurationManager.AppSettings["MtrSpd_Mounted_XY"]);

        /// <summary>
        /// Multiplier used by getPauseinMilliseconds_AA. That method re-reads the key instead of
        /// using this field.
        /// </summary>
        public static int PauseFactor_Gimble = Convert.ToInt32(ConfigurationManager.AppSettings["PauseFactor_Gimble"]);

        /// <summary>
        /// Each loose/mounted pair is chosen by the current auto-align mode in getXYstep and
        /// getXYiterations. Only Centered_Symetrical selects the loose value.
        /// </summary>
        public static int XY_Step_Loose = int.Parse(ConfigurationManager.AppSettings["XY_Step_Loose"]);
        public static int XY_Step_Mounted = int.Parse(ConfigurationManager.AppSettings["XY_Step_Mounted"]);
        public static int XY_Iterations_Loose = int.Parse(ConfigurationManager.AppSettings["XY_Iterations_Loose"]);
        public static int XY_Iterations_Mounted = int.Parse(ConfigurationManager.AppSettings["XY_Iterations_Mounted"]);

        /// <summary>
        /// Starts as Auto, which is not Centered_Symetrical. Until the mode is changed, the
        /// mode-based getters return mounted values and getAAsettings returns 0.
        /// </summary>
        private static AutoAlignMode _CurrentAutoAlignMode = AutoAlignMode.Auto;
        /// <summary>
        /// byte.Parse accepts only 0 to 255. A larger value throws OverflowException during
        /// initialization.
        /// </summary>
        public static byte AASettingsLoose = byte.Parse(ConfigurationManager.AppSettings["AASettingsLoose"].ToString());
        public static byte AASettingsMounted = byte.Parse(ConfigurationManager.AppSettings["AASettingsMounted"].ToString());

        /// <summary>
        /// ToString on an absent key throws NullReferenceException, so each of these keys is
        /// required.
        /// </summary>
        public static string PDF_Folder = ConfigurationManager.AppSettings["PDF_Folder"].ToString();
        public static string Temp_Folder = ConfigurationManager.AppSettings["Temp_Folder"].ToString();
        public static string XML_Folder = ConfigurationManager.AppSettings["XML_Folder"].ToString();
        public static string Log_Folder = ConfigurationManager.AppSettings["Log_Folder"].ToString();
        public static string labelPrinter = ConfigurationManager.AppSettings["labelPrinter"].ToString();
        public static string GPregbaseURL = ConfigurationManager.AppSettings["GPregbaseURL"].ToString();
        public static string ImportConnectionString = ConfigurationManager.AppSettings["ImportConnectionString"].ToString();

        /// <summary>
        /// Convert.ToInt32 turns an absent key into 0 instead of failing.
        /// </summary>
        public static int LaserAdjustCounter = Convert.ToInt32(ConfigurationManager.AppSettings["LaserAdjustCounter"]);
        public static int MinMatchPercentage = Convert.ToInt32(ConfigurationManager.AppSettings["MinMatchPercentage"]);
        public static int MinSpotsOriginal = Convert.ToInt32(ConfigurationManager.AppSettings["MinSpotsOriginal"]);

        /// <summary>
        /// Starting value only. updateMinSpotsDiff replaces it from one of five threshold keys.
        /// </summary>
        public static int MinSpotsDiff = 10;

        public static int LiveViewLocationX = Convert.ToInt32(ConfigurationManager.AppSettings["LiveViewLocationX"]);
        public static int LiveViewLocationY = Convert.ToInt32(ConfigurationManager.AppSettings["LiveViewLocationY"]);

        public static int LaserCalibrationMinSpot = int.Parse(ConfigurationManager.AppSettings["LaserCalibrationMinSpot"].ToString());
        public static int LaserCalibrationMaxSpot = int.Parse(ConfigurationManager.AppSettings["LaserCalibrationMaxSpot"].ToString());

        public static int XYmode = int.Parse(ConfigurationManager.AppSettings["XYmode"]);

        /// <summary>
        /// The thresholds form four groups: Round, Fancy, Fancy2 and Fancy3. Each group holds EX,
        /// VG and G levels for three measures; the optical-symmetry levels are doubles and the rest
        /// are ints. None of them is written back by SaveConfig.
        /// </summary>
        public static int LPSymTolerance = int.Parse(ConfigurationManager.AppSettings["LPSymTolerance"]);
        public static double LP_Optical_Symmetry_Round_EX = double.Parse(ConfigurationManager.AppSettings["LP_Optical_Symmetry_Round_EX"]);
        public static double LP_Optical_Symmetry_Round_VG = double.Parse(ConfigurationManager.AppSettings["LP_Optical_Symmetry_Round_VG"]);
        public static double LP_Optical_Symmetry_Round_G = double.Parse(ConfigurationManager.AppSettings["LP_Optical_Symmetry_Round_G"]);
        public static int LP_Light_Return_Round_EX = int.Parse(ConfigurationManager.AppSettings["LP_Light_Return_Round_EX"]);
        public static int LP_Light_Return_Round_VG = int.Parse(ConfigurationManager.AppSettings["LP_Light_Return_Round_VG"]);
        public static int LP_Light_Return_Round_G = int.Parse(ConfigurationManager.AppSettings["LP_Light_Return_Round_G"]);
        public static int LP_Scintillation_Round_EX = int.Parse(ConfigurationManager.AppSettings["LP_Scintillation_Round_EX"]);
        public static int LP_Scintillation_Round_VG = int.Parse(ConfigurationManager.AppSettings["LP_Scintillation_Round_VG"]);
        public static int LP_Scintillation_Round_G = int.Parse(ConfigurationManager.AppSettings["LP_Scintillation_Round_G"]);

        public static double LP_Optical_Symmetry_Fancy_EX = double.Parse(ConfigurationManager.AppSettings["LP_Optical_Symmetry_Fancy_EX"]);
        public static double LP_Optical_Symmetry_Fancy_VG = double.Parse(ConfigurationManager.AppSettings["LP_Optical_Symmetry_Fancy_VG"]);
        public static double LP_Optical_Symmetry_Fancy_G = double.Parse(ConfigurationManager.AppSettings["LP_Optical_Symmetry_Fancy_G"]);
        public static int LP_Light_Return_Fancy_EX = int.Parse(ConfigurationManager.AppSettings["LP_Light_Return_Fancy_EX"]);
        public static int LP_Light_Return_Fancy_VG = int.Parse(ConfigurationManager.AppSettings["LP_Light_Return_Fancy_VG"]);
        public static int LP_Light_Return_Fancy_G = int.Parse(ConfigurationManager.AppSettings["LP_Light_Return_Fancy_G"]);
        public static int LP_Scintillation_Fancy_EX = int.Parse(ConfigurationManager.AppSettings["LP_Scintillation_Fancy_EX"]);
        public static int LP_Scintillation_Fancy_VG = int.Parse(ConfigurationManager.AppSettings["LP_Scintillation_Fancy_VG"]);
        public static int LP_Scintillation_Fancy_G = int.Parse(ConfigurationManager.AppSettings["LP_Scintillation_Fancy_G"]);

        public static double LP_Optical_Symmetry_Fancy2_EX = double.Parse(ConfigurationManager.AppSettings["LP_Optical_Symmetry_Fancy2_EX"]);
        public static double LP_Optical_Symmetry_Fancy2_VG = double.Parse(ConfigurationManager.AppSettings["LP_Optical_Symmetry_Fancy2_VG"]);
        public static double LP_Optical_Symmetry_Fancy2_G = double.Parse(ConfigurationManager.AppSettings["LP_Optical_Symmetry_Fancy2_G"]);
        public static int LP_Light_Return_Fancy2_EX = int.Parse(ConfigurationManager.AppSettings["LP_Light_Return_Fancy2_EX"]);
        public static int LP_Light_Return_Fancy2_VG = int.Parse(ConfigurationManager.AppSettings["LP_Light_Return_Fancy2_VG"]);
        public static int LP_Light_Return_Fancy2_G = int.Parse(ConfigurationManager.AppSettings["LP_Light_Return_Fancy2_G"]);
        public static int LP_Scintillation_Fancy2_EX = int.Parse(ConfigurationManager.AppSettings["LP_Scintillation_Fancy2_EX"]);
        public static int LP_Scintillation_Fancy2_VG = int.Parse(ConfigurationManager.AppSettings["LP_Scintillation_Fancy2_VG"]);
        public static int LP_Scintillation_Fancy2_G = int.Parse(ConfigurationManager.AppSettings["LP_Scintillation_Fancy2_G"]);

        public static double LP_Optical_Symmetry_Fancy3_EX = double.Parse(ConfigurationManager.AppSettings["LP_Optical_Symmetry_Fancy3_EX"]);
        public static double LP_Optical_Symmetry_Fancy3_VG = double.Parse(ConfigurationManager.AppSettings["LP_Optical_Symmetry_Fancy3_VG"]);
        public static double LP_Optical_Symmetry_Fancy3_G = double.Parse(ConfigurationManager.AppSettings["LP_Optical_Symmetry_Fancy3_G"]);
        public static int LP_Light_Return_Fancy3_EX = int.Parse(ConfigurationManager.AppSettings["LP_Light_Return_Fancy3_EX"]);
        public static int LP_Light_Return_Fancy3_VG = int.Parse(ConfigurationManager.AppSettings["LP_Light_Return_Fancy3_VG"]);
        public static int LP_Light_Return_Fancy3_G = int.Parse(ConfigurationManager.AppSettings["LP_Light_Return_Fancy3_G"]);
        public static int LP_Scintillation_Fancy3_EX = int.Parse(ConfigurationManager.AppSettings["LP_Scintillation_Fancy3_EX"]);
        public static int LP_Scintillation_Fancy3_VG = int.Parse(ConfigurationManager.AppSettings["LP_Scintillation_Fancy3_VG"]);
        public static int LP_Scintillation_Fancy3_G = int.Parse(ConfigurationManager.AppSettings["LP_Scintillation_Fancy3_G"]);

        /// <summary>
        /// Hard-coded true, not read from the config file.
        /// </summary>
        public static bool EnableLPFeatures = true;
        public static bool DoLPAfterCapture = bool.Parse(ConfigurationManager.AppSettings["DoLPAfterCapture"]);
        public static bool EnhanceLPImages = bool.Parse(ConfigurationManager.AppSettings["EnhanceLPImages"]);
        public static bool ShowOpticalSymmetryFancy = bool.Parse(ConfigurationManager.AppSettings["ShowOpticalSymmetryFancy"]);
        public static bool ShowOpticalSymmetryRound = bool.Parse(ConfigurationManager.AppSettings["ShowOpticalSymmetryRound"]);

        /// <summary>
        /// decimal.Parse, like the double and float parses, depends on the current culture's
        /// decimal separator.
        /// </summary>
        public static decimal WeightThresholdForLaserIncrease = decimal.Parse(ConfigurationManager.AppSettings["WeightThresholdForLaserIncrease"]);

        public static double MountedAdjustmentFactor = double.Parse(ConfigurationManager.AppSettings["MountedAdjustmentFactor"]);

        /// <summary>
        /// The numbering is continuous, but the source keys are not. K1 to K3 come from the Pri
        /// keys, and K4 to K6 come from the K1Sec to K3Sec keys.
        /// </summary>
        public static double DistortionCorrectionFactorK1 = double.Parse(ConfigurationManager.AppSettings["DistortionCorrectionFactorK1Pri"]);
        public static double DistortionCorrectionFactorK2 = double.Parse(ConfigurationManager.AppSettings["DistortionCorrectionFactorK2Pri"]);
        public static double DistortionCorrectionFactorK3 = double.Parse(ConfigurationManager.AppSettings["DistortionCorrectionFactorK3Pri"]);
        public static double DistortionCorrectionFactorK4 = double.Parse(ConfigurationManager.AppSettings["DistortionCorrectionFactorK1Sec"]);
        public static double DistortionCorrectionFactorK5 = double.Parse(ConfigurationManager.AppSettings["DistortionCorrectionFactorK2Sec"]);
        public static double DistortionCorrectionFactorK6 = double.Parse(ConfigurationManager.AppSettings["DistortionCorrectionFactorK3Sec"]);

        public static bool DoDistortionCorrection = bool.Parse(ConfigurationManager.AppSettings["DoDistortionCorrection"]);
        public static bool MultiThreaded = bool.Parse(ConfigurationManager.AppSettings["MultiThreaded"]);
        public static bool UseNewPerspectiveCorrection = bool.Parse(ConfigurationManager.AppSettings["UseNewPerspectiveCorrection"]);
        public static bool ShowCompareDialogAfterVerify = bool.Parse(ConfigurationManager.AppSettings["ShowCompareDialogAfterVerify"]);

        /// <summary>
        /// Runtime session flags. They always start false and are never persisted.
        /// </summary>
        public static bool AdminLogin = false;
        public static bool EnforceAdminLogin = false;

        public static bool AppRestarting = false;

        public static bool DebugMode = bool.Parse(ConfigurationManager.AppSettings["DebugMode"]);

        public static bool ShowWizardPopUp = bool.Parse(ConfigurationManager.AppSettings["ShowWizardPopUp"]);
        public static bool PromptLaserCalibration = bool.Parse(ConfigurationManager.AppSettings["PromptLaserCalibration"]);

        /// <summary>
        /// Never assigned here. As an enum field it starts at the zero member, Centered_Symetrical,
        /// not at Auto.
        /// </summary>
        public static AutoAlignMode Original_auto_mode;

        /// <summary>
        /// Plain access to the backing field, with no validation, event or persistence. Every
        /// mode-based getter reads the backing field directly, so a change takes effect on the next
        /// call.
        /// </summary>
        public static AutoAlignMode CurrentAutoAlignMode { get { return _CurrentAutoAlignMode; } set { _CurrentAutoAlignMode = value; } }

        /// <summary>
        /// Picks a threshold key from the spot count. For example, spots = 150 falls in 101 to 200
        /// and loads LaserAdjustmentThreshold3, while spots = 301 or more loads
        /// LaserAdjustmentThreshold5.
        /// </summary>
        public static void updateMinSpotsDiff(int spots)
        {
            // Zero and negative counts take this first band. Convert.ToInt32 makes an absent
            // threshold key set MinSpotsDiff to 0 rather than throw.
            if (spots <= 50)
                MinSpotsDiff = Convert.ToInt32(ConfigurationManager.AppSettings["LaserAdjustmentThreshold1"]);
            else if (spots > 50 && spots <= 100)
                MinSpotsDiff = Convert.ToInt32(ConfigurationManager.AppSettings["LaserAdjustmentThreshold2"]);
            else if (spots > 100 && spots <= 200)
                MinSpotsDiff = Convert.ToInt32(ConfigurationManager.AppSettings["LaserAdjustmentThreshold3"]);
            else if (spots > 200 && spots <= 300)
                MinSpotsDiff = Convert.ToInt32(ConfigurationManager.AppSettings["LaserAdjustmentThreshold4"]);
            else
                MinSpotsDiff = Convert.ToInt32(ConfigurationManager.AppSettings["LaserAdjustmentThreshold5"]);

            // Logged after every update, whichever band was chosen.
            Logging.LogMessage("MinSpotsDiff updated to " + MinSpotsDiff.ToString());
        }

        /// <summary>
        /// Returns PauseFactor_Gimble times (10 minus the stage speed for the mode). For example, a
        /// factor of 20 and a loose stage speed of 4 give 20 * 6 = 120. The result stays
        /// non-negative only while the speed is at most 10 and the factor is non-negative.
        /// </summary>
        public static int getPauseinMilliseconds_AA()
        {
            // These come from appSettings, not from the static fields, so assigning
            // MtrSpd_Loose_Stage or PauseFactor_Gimble in memory does not change the result.
            // ConfigurationManager caches the section, so a value saved by SaveConfig is also not
            // seen until the section is refreshed.
            int lsAAaddOn = Convert.ToInt32(ConfigurationManager.AppSettings["MtrSpd_Loose_Stage"]);
            int mtAAaddOn = Convert.ToInt32(ConfigurationManager.AppSettings["MtrSpd_Mounted_Stage"]);
            int gbStatus = Convert.ToInt32(ConfigurationManager.AppSettings["PauseFactor_Gimble"]);

            // Only Centered_Symetrical uses the loose speed. Every other mode, including Auto and
            // Manual, uses the mounted speed.
            if (_CurrentAutoAlignMode == AutoAlignMode.Centered_Symetrical)
            {
                return gbStatus * (10 - lsAAaddOn);
            }
            else
            {
                return gbStatus * (10 - mtAAaddOn);
            }
        }

        /// <summary>
        /// Gives the same result as getAASettings called with the current mode. It is the only
        /// getter here that returns a neutral value for modes other than the two alignment modes.
        /// </summary>
        public static byte getAAsettings()
        {
            byte byteValue;

            if (_CurrentAutoAlignMode == AutoAlignMode.Centered_Symetrical)
            {
                byteValue = AASettingsLoose;
            }
            else if (_CurrentAutoAlignMode == AutoAlignMode.Offset_Asymetrical)
            {
                byteValue = AASettingsMounted;
            }
            else
            {
                // Auto, Manual and every other mode map to 0, so callers get no settings byte
                // outside the two alignment modes.
                byteValue = 0x00;
            }

            return byteValue;

        }

        //return the appropriate value based on the given auto align mode
        public static byte getAASettings(AutoAlignMode AAMode)
        {
            // The alias members CENTER and OFFSET have the same values as Centered_Symetrical and
            // Offset_Asymetrical, so they match these branches. COMBINED equals Auto and falls
            // through to 0.
            byte byteValue;

            if (AAMode == AutoAlignMode.Centered_Symetrical)
            {
                byteValue = AASettingsLoose;
            }
            else if (AAMode == AutoAlignMode.Offset_Asymetrical)
            {
                byteValue = AASettingsMounted;
            }
            else
            {
                byteValue = 0x00;
            }

            return byteValue;

        }

        /// <summary>
        /// Unlike getAAsettings, there is no neutral case here. Every mode except
        /// Centered_Symetrical returns the mounted step.
        /// </summary>
        public static int getXYstep()
        {
            if (_CurrentAutoAlignMode == AutoAlignMode.Centered_Symetrical)
            {
                return XY_Step_Loose;
            }
            else
            {
                return XY_Step_Mounted;
            }
        }

        /// <summary>
        /// Uses the same mode split as getXYstep, so the step and iteration count always come from
        /// the same loose or mounted pair.
        /// </summary>
        public static int getXYiterations()
        {
            if (_CurrentAutoAlignMode == AutoAlignMode.Centered_Symetrical)
            {
                return XY_Iterations_Loose;
            }
            else
            {
                return XY_Iterations_Mounted;
            }
        }

        /// <summary>
        /// Updates one existing key in the executable's config file on disk. It does not touch the
        /// matching static field or the cached appSettings values read elsewhere.
        /// </summary>
        public static void SaveConfig(string key, string value)
        {
            System.Configuration.Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // An unknown key is skipped silently rather than added, and the save still runs.
            if (configuration.AppSettings.Settings[key] != null)
            {
                configuration.AppSettings.Settings[key].Value = value;
            }
            // Modified mode writes only changed elements. When the key was absent, nothing differs
            // from the file's contents.
            configuration.Save(System.Configuration.ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// Writes a fixed subset of the in-memory fields back under their config keys, so values
        /// assigned at runtime survive a restart. Fields left out, such as the live-view
        /// intensities and the LP thresholds, keep whatever the file holds.
        /// </summary>
        public static void SaveConfig()
        {
            System.Configuration.Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The Settings indexer returns null for a key absent from the file, so a missing key
            // throws NullReferenceException here. That happens before Save, so none of the earlier
            // assignments reach disk.
            configuration.AppSettings.Settings["FramesPerImage"].Value = FramesPerImage.ToString();
            configuration.AppSettings.Settings["PowerLevel"].Value = PowerLevel.ToString();
            configuration.AppSettings.Settings["ScannerVersion"].Value = ScannerFirmwareVersion;
            configuration.AppSettings.Settings["ScannerSN"].Value = ScannerSerialNumber;
            configuration.AppSettings.Settings["LiveViewPowerLevel"].Value = LiveViewPowerLevel.ToString();
            configuration.AppSettings.Settings["MtrSpd_Loose_Stage"].Value = MtrSpd_Loose_Stage.ToString();
            configuration.AppSettings.Settings["MtrSpd_Loose_XY"].Value = MtrSpd_Loose_XY.ToString();
            configuration.AppSettings.Settings["MtrSpd_Mounted_Stage"].Value = MtrSpd_Mounted_Stage.ToString();
            configuration.AppSettings.Settings["MtrSpd_Mounted_XY"].Value = MtrSpd_Mounted_XY.ToString();
            configuration.AppSettings.Settings["PauseFactor_Gimble"].Value = PauseFactor_Gimble.ToString();
            configuration.AppSettings.Settings["AASettingsLoose"].Value = AASettingsLoose.ToString();
            configuration.AppSettings.Settings["AASettingsMounted"].Value = AASettingsMounted.ToString();
            configuration.AppSettings.Settings["XY_Step_Loose"].Value = XY_Step_Loose.ToString();
            configuration.AppSettings.Settings["XY_Step_Mounted"].Value = XY_Step_Mounted.ToString();
            configuration.AppSettings.Settings["XY_Iterations_Loose"].Value = XY_Iterations_Loose.ToString();
            configuration.AppSettings.Settings["XY_Iterations_Mounted"].Value = XY_Iterations_Mounted.ToString();
            configuration.AppSettings.Settings["XYmode"].Value = XYmode.ToString();
            // Written with the current culture, which matches the culture-sensitive float.Parse
            // used when the value is loaded.
            configuration.AppSettings.Settings["PhotoIris"].Value = PhotoIris.ToString();
            configuration.AppSettings.Settings["PhotoTopLedIntensity"].Value = PhotoTopLedIntensity.ToString();
            configuration.AppSettings.Settings["PhotoBottomLedIntensity"].Value = PhotoBottomLedIntensity.ToString();
            configuration.AppSettings.Settings["BrIris"].Value = BrIris.ToString();
            configuration.AppSettings.Settings["BrTopLedIntensity"].Value = BrTopLedIntensity.ToString();
            configuration.AppSettings.Settings["SecCameraCenterX"].Value = SecCameraCenterX.ToString();
            configuration.AppSettings.Settings["SecCameraCenterY"].Value = SecCameraCenterY.ToString();
            configuration.AppSettings.Settings["PriCameraScrollX"].Value = PriCameraScrollX.ToString();
            configuration.AppSettings.Settings["PriCameraScrollY"].Value = PriCameraScrollY.ToString();
            configuration.AppSettings.Settings["PriCameraScrollManualX"].Value = PriCameraScrollManualX.ToString();
            configuration.AppSettings.Settings["PriCameraScrollManualY"].Value = PriCameraScrollManualY.ToString();
            configuration.AppSettings.Settings["SecCameraScrollX"].Value = SecCameraScrollX.ToString();
            configuration.AppSettings.Settings["SecCameraScrollY"].Value = SecCameraScrollY.ToString();
            configuration.AppSettings.Settings["LargeDisplayCameraScrollX"].Value = LargeDisplayCameraScrollX.ToString();
            configuration.AppSettings.Settings["LargeDisplayCameraScrollY"].Value = LargeDisplayCameraScrollY.ToString();
            // These four fields are strings taken straight from appSettings. A null left by a
            // missing key throws on ToString.
            configuration.AppSettings.Settings["PrimaryCamX"].Value = PrimaryCamXLocation.ToString();
            configuration.AppSettings.Settings["PrimaryCamY"].Value = PrimaryCamYLocation.ToString();
            configuration.AppSettings.Settings["SecondaryCamX"].Value = SecondaryCamXLocation.ToString();
            // Must match the key read at initialization for SecondaryCamYLocation, or the saved
            // value will not be loaded back.
            configuration.AppSettings.Settings["SecondaryCameY"].Value = SecondaryCamYLocation.ToString();
            configuration.Save(System.Configuration.ConfigurationSaveMode.Modified);
        }
    }

    /// <summary>
    /// COMBINED, OFFSET, CENTER and MANUAL are aliases with the same underlying values as Auto,
    /// Offset_Asymetrical, Centered_Symetrical and Manual, so comparisons treat each pair as the
    /// same mode. Centered_Symetrical is 0 and is therefore the default for any unassigned
    /// AutoAlignMode.
    /// </summary>
    public enum AutoAlignMode { Centered_Symetrical, Offset_Asymetrical, Manual, Auto, Normal, TwoD_ThreeAxis, Multiple, Legacy_Algorithm, MorphOutline, COMBINED = Auto, OFFSET = Offset_Asymetrical, CENTER = Centered_Symetrical, MANUAL = Manual }
}
