/*
 * Reads the application's appSettings into the static Config fields and writes edited settings
 * back to the exe's config file. Initialize parses each key with a typed reader that falls back to
 * the field's current value, so a missing or unparsable key leaves that field unchanged. Save
 * writes every value as text in the form those readers parse, refreshes the cached section, reruns
 * Initialize, and then sets the gpConfig.Settings values that other code reads. BitmapExtraBytes
 * and DefaultLocations are shared state read by image conversion and the fallback search.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Reflection;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;

namespace ALRELIA.GP.Logic.Managers
{
    /// <summary>
    /// Loads Config from the application's appSettings and writes it back. The connection
    /// strings, folders, label printer and auto-save flags are the same keys gpConfig.Settings and
    /// the database code read directly, so Save keeps all of them in step.
    /// </summary>
    public static class ConfigManager
    {
        /// <summary>
        /// Bytes kept in front of an image in the database's image columns. This database keeps
        /// none; BitmapHelper skips them when present.
        /// </summary>
        public static byte[] BitmapExtraBytes = new byte[0];

        /// <summary>
        /// Location codes whose records the fallback search (Searching) scores.
        /// </summary>
        public static List<string> DefaultLocations = new List<string>();

        /// <summary>
        /// Fills Config. A missing or malformed key keeps the default value; nothing throws.
        /// </summary>
        public static void Initialize()
        {
            // Keys are read in order, so an exception part way through keeps the keys already
            // applied and leaves the rest at their earlier values.
            try
            {
                Config.LocationCode = Read("LocationCode", Config.LocationCode);
                Config.LocationName = Read("LocationName", Config.LocationName);
                Config.SaveOnDisk = ReadBool("SaveFendevoImage", Config.SaveOnDisk);
                Config.GRS_WS_URL = Read("GRS_WS_URL", Config.GRS_WS_URL);
                Config.GRS_WS_UserName = Read("GRS_WS_UserName", Config.GRS_WS_UserName);
                Config.GRS_WS_Password = Read("GRS_WS_Password", Config.GRS_WS_Password);
                Config.ImgPath = Read("Bmp_Folder", Config.ImgPath);
                Config.LogPath = Read("Log_Folder", Config.LogPath);
                Config.TempPath = Read("Temp_Folder", Config.TempPath);
                Config.PDFPath = Read("PDF_Folder", Config.PDFPath);
                Config.GPTransactionPath = Read("GPTransactionFolder", Config.GPTransactionPath);
                Config.Host_Server_URL = Read("SolreNoHost", Config.Host_Server_URL);
                // An empty ConnectionString value is kept as empty text; only a missing key keeps
                // the current value.
                Config.DBValue = Read("ConnectionString", Config.DBValue);
                Config.ImportDBValue = Read("ImportConnectionString", Config.ImportDBValue);
                Config.ImportSP = Read("ImportSP", Config.ImportSP);
                // Integers parse with the invariant culture: "25" gives 25, while "2,5", "25.0" or
                // "" fail and keep the default.
                Config.ToleranceR = ReadInt("ToleranceR", Config.ToleranceR);
                Config.ToleranceF = ReadInt("ToleranceF", Config.ToleranceF);
                Config.SpotsRatio = ReadInt("SpotsRatio", Config.SpotsRatio);
                Config.TopResults = ReadInt("TopResults", Config.TopResults);
                // Decimals parse with the invariant culture whatever the machine's locale, so
                // "0.05" always means five hundredths; Save writes them the same way.
                Config.WeightTolerance = ReadDecimal("WeightTolerance", Config.WeightTolerance);
                Config.Dim1Tolerance = ReadDecimal("Dim1Tolerance", Config.Dim1Tolerance);
                Config.Dim2Tolerance = ReadDecimal("Dim2Tolerance", Config.Dim2Tolerance);
                Config.DepthTolerance = ReadDecimal("DepthTolerance", Config.DepthTolerance);
                Config.SimulantMessage = Read("SimulantMessage", Config.SimulantMessage);
                Config.SimulantThreshold = ReadInt("SimulantThreshold", Config.SimulantThreshold);
                // Bools accept true or false in any letter case, as Save writes them ("True",
                // "False"); "1" or "yes" keep the default.
                Config.doImportdata = ReadBool("doImportdata", Config.doImportdata);
                Config.AutoImport = ReadBool("AutoImport", Config.AutoImport);
                Config.AutoSearch = ReadBool("AutoSearch", Config.AutoSearch);
                Config.AutoImportCustomer = ReadBool("AutoImportCustomer", Config.AutoImportCustomer);
                Config.AA_RefineIntensityThreshold = ReadInt("AA_RefineIntensityThreshold", Config.AA_RefineIntensityThreshold);
                Config.CompanyEmail = Read("CompanyEmail", Config.CompanyEmail);
                Config.CompanyEmailSubject = Read("CompanyEmailSubject", Config.CompanyEmailSubject);
                Config.CompanyEmailBody = Read("CompanyEmailBody", Config.CompanyEmailBody);
                Config.useCompanyEmail = ReadBool("useCompanyEmail", Config.useCompanyEmail);
                Config.label_copies = ReadInt("LabelCopies", Config.label_copies);
                Config.repair_label_copies = ReadInt("RepairLabelCopies", Config.repair_label_copies);
                Config.CaptureDefaultLabel = Read("CaptureDefaultLabel", Config.CaptureDefaultLabel);
                Config.RepairDefaultLabel = Read("RepairDefaultLabel", Config.RepairDefaultLabel);
                Config.AutoSaveOnCapture = ReadBool("AutoSaveOnCapture", Config.AutoSaveOnCapture);
                Config.AutoSaveOnVerify = ReadBool("AutoSaveOnVerify", Config.AutoSaveOnVerify);
                Config.GPLogin = Read("GPLogin", Config.GPLogin);
                Config.RegisterOnSave = ReadBool("RegisterOnSave", Config.RegisterOnSave);
                Config.PriLaserHole_X = ReadInt("PriLaserHole_X", Config.PriLaserHole_X);
                Config.PriLaserHole_Y = ReadInt("PriLaserHole_Y", Config.PriLaserHole_Y);
                // Both flags come from substrings of the import connection string and can both be
                // true; a null value here would throw and end the load through the catch.
                Config.ImportDataUseODBC = Config.ImportDBValue.Contains("DSN=");
                Config.ImportDataUseAccess = Config.ImportDBValue.Contains("Provider=");
                // Replaced on every call, so after Initialize or Save the fallback search scores
                // only this location's records.
                DefaultLocations = new List<string> { Config.LocationCode };
            }
            catch (Exception ex)
            {
                // A config file that does not parse leaves the defaults in place.
                Logging.LogException(ex);
            }
        }

        /// <summary>
        /// Writes the settings to the exe's config file (adding keys it lacks), then updates Config
        /// and the settings other code reads straight from appSettings or gpConfig.Settings.
        /// </summary>
        public static void Save(string locationCode, string locationName, bool saveOnDisk, string grsWsUrl, string grsWsUserName, string grsWsPassword,
            string imgPath, string logPath, string tempPath, string pdfPath, string gpTransactionPath, string hostServerUrl,
            string dbValue, string importDbValue, string importSP, int toleranceR, int toleranceF, int spotsRatio, int topResults,
            decimal weightTolerance, decimal dim1Tolerance, decimal dim2Tolerance, decimal depthTolerance, int fyToleranceLevels,
            string simulantMessage, string labelPrinter, bool doImportData, bool autoImport, bool autoSearch, bool autoImportCustomer,
            int refineIntensityThreshold, string companyEmail, string companyEmailSubject, string companyEmailBody, bool useCompanyEmail,
            short labelCopies, short repairLabelCopies, string captureDefaultLabel, string repairDefaultLabel, bool autoSaveOnCapture, bool autoSaveOnVerify)
        {
            // Keys match those Initialize reads, plus FYTolencelevels and labelPrinter, which
            // Initialize does not load into Config; numbers and bools are written as text that
            // ReadInt, ReadDecimal and ReadBool parse back, and a short copy count is written as
            // its digits and read back by ReadInt into an int.
            Dictionary<string, string> values = new Dictionary<string, string>
            {
                { "LocationCode", locationCode },
                { "LocationName", locationName },
                { "SaveFendevoImage", saveOnDisk.ToString() },
                { "GRS_WS_URL", grsWsUrl },
                { "GRS_WS_UserName", grsWsUserName },
                { "GRS_WS_Password", grsWsPassword },
                { "Bmp_Folder", imgPath },
                { "Log_Folder", logPath },
                { "Temp_Folder", tempPath },
                { "PDF_Folder", pdfPath },
                { "GPTransactionFolder", gpTransactionPath },
                { "SolreNoHost", hostServerUrl },
                { "ConnectionString", dbValue },
                { "ImportConnectionString", importDbValue },
                { "ImportSP", importSP },
                { "ToleranceR", toleranceR.ToString() },
                { "ToleranceF", toleranceF.ToString() },
                { "SpotsRatio", spotsRatio.ToString() },
                { "TopResults", topResults.ToString() },
                { "WeightTolerance", weightTolerance.ToString(CultureInfo.InvariantCulture) },
                { "Dim1Tolerance", dim1Tolerance.ToString(CultureInfo.InvariantCulture) },
                { "Dim2Tolerance", dim2Tolerance.ToString(CultureInfo.InvariantCulture) },
                { "DepthTolerance", depthTolerance.ToString(CultureInfo.InvariantCulture) },
                { "FYTolencelevels", fyToleranceLevels.ToString() },
                { "SimulantMessage", simulantMessage },
                { "labelPrinter", labelPrinter },
                { "doImportdata", doImportData.ToString() },
                { "AutoImport", autoImport.ToString() },
                { "AutoSearch", autoSearch.ToString() },
                { "AutoImportCustomer", autoImportCustomer.ToString() },
                { "AA_RefineIntensityThreshold", refineIntensityThreshold.ToString() },
                { "CompanyEmail", companyEmail },
                { "CompanyEmailSubject", companyEmailSubject },
                { "CompanyEmailBody", companyEmailBody },
                { "useCompanyEmail", useCompanyEmail.ToString() },
                { "LabelCopies", labelCopies.ToString() },
                { "RepairLabelCopies", repairLabelCopies.ToString() },
                { "CaptureDefaultLabel", captureDefaultLabel },
                { "RepairDefaultLabel", repairDefaultLabel },
                { "AutoSaveOnCapture", autoSaveOnCapture.ToString() },
                { "AutoSaveOnVerify", autoSaveOnVerify.ToString() }
            };
            // ConfigurationUserLevel.None opens the config file beside the executable rather than
            // a per-user one.
            System.Configuration.Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            foreach (KeyValuePair<string, string> item in values)
            {
                // Setting Value through the indexer needs an existing entry, since the indexer
                // returns null for an absent key.
                if (configuration.AppSettings.Settings[item.Key] == null)
                {
                    // A null argument is stored as empty text, which Read later returns as ""
                    // rather than the field's default.
                    configuration.AppSettings.Settings.Add(item.Key, item.Value ?? "");
                }
                else
                {
                    configuration.AppSettings.Settings[item.Key].Value = item.Value ?? "";
                }
            }
            // Modified mode writes only the entries that changed.
            configuration.Save(ConfigurationSaveMode.Modified);
            // Drops the cached appSettings so the next read loads the file just saved.
            ConfigurationManager.RefreshSection("appSettings");
            // Mono ignores RefreshSection and keeps the file it loaded; dropping that makes the
            // next read of appSettings load the saved file.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue(null);
            // Each lookup yields null when the runtime lacks the private member, and then the
            // reset is skipped and RefreshSection alone applies.
            FieldInfo loaded = system == null ? null : system.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic);
            if (loaded != null)
            {
                // Clearing the loaded configuration object forces a fresh load from disk on the
                // next appSettings access.
                loaded.SetValue(system, null);
            }

            // Runs after the refresh so Config is filled from the saved file; before it,
            // Initialize would read the old cached values.
            Initialize();
            // Initialize does not touch gpConfig.Settings, so each value it holds is copied here
            // straight from the arguments rather than reread from the file.
            Settings.labelPrinter = labelPrinter;
            Settings.PDF_Folder = pdfPath;
            Settings.Temp_Folder = tempPath;
            Settings.Log_Folder = logPath;
            Settings.ImportConnectionString = importDbValue;
            Settings.AutoSaveOnCapture = autoSaveOnCapture;
            Settings.AutoSaveOnVerify = autoSaveOnVerify;
        }

        /// <summary>
        /// Returns the trimmed value of a present key, even when empty, and the default only when
        /// the key is absent; the typed readers pass "" as the default so an absent key fails to
        /// parse.
        /// </summary>
        private static string Read(string key, string defaultValue)
        {
            string value = ConfigurationManager.AppSettings[key];
            return value == null ? defaultValue : value.Trim();
        }

        /// <summary>
        /// An absent key reaches TryParse as "", which fails, so the caller's default comes back.
        /// </summary>
        private static bool ReadBool(string key, bool defaultValue)
        {
            bool value;
            return bool.TryParse(Read(key, ""), out value) ? value : defaultValue;
        }

        private static int ReadInt(string key, int defaultValue)
        {
            int value;
            // NumberStyles.Integer allows a leading sign, so "-3" parses; values outside the int
            // range fail and keep the default.
            return int.TryParse(Read(key, ""), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        private static decimal ReadDecimal(string key, decimal defaultValue)
        {
            decimal value;
            // NumberStyles.Number allows a sign, a decimal point and group separators, so
            // "1,250.5" gives 1250.5.
            return decimal.TryParse(Read(key, ""), NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }
    }
}
