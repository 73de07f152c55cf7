/*
 * Keeps the station's settings in public static fields that every part of the program reads and
 * writes directly, so a change is seen everywhere at once, and getTolerance chooses between the
 * two integer tolerances by shape category.
 */
using System;

namespace ALRELIA.GP.Common
{
    /// <summary>
    /// The station's configuration in memory. ConfigManager.Initialize fills it from the
    /// application's appSettings and ConfigManager.Save writes it back; the defaults below hold
    /// until then.
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// These fields are neither readonly nor locked, so any code may overwrite them at any
        /// time; string defaults are empty rather than null.
        /// </summary>
        public static string LocationCode = "";
        public static string LocationName = "";

        public static string DBValue = "";
        public static string ImportDBValue = "";
        public static string ImportSP = "";
        public static bool ImportDataUseODBC = false;
        public static bool ImportDataUseAccess = false;

        public static string ImgPath = "";
        public static string LogPath = "";
        public static string TempPath = "";
        public static string PDFPath = "";
        public static string GPTransactionPath = "";

        public static string Host_Server_URL = "";
        public static string GRS_WS_URL = "";
        public static string GRS_WS_UserName = "";
        public static string GRS_WS_Password = "";
        public static string GPLogin = "";

        /// <summary>
        /// Every flag starts false, so each feature stays off until a setting turns it on.
        /// </summary>
        public static bool SaveOnDisk = false;
        public static bool doImportdata = false;
        public static bool AutoImport = false;
        public static bool AutoSearch = false;
        public static bool AutoImportCustomer = false;
        public static bool RegisterOnSave = false;
        public static bool AutoSaveOnCapture = false;
        public static bool AutoSaveOnVerify = false;
        public static bool useCompanyEmail = false;

        /// <summary>
        /// Set at run time for emerald cuts; never saved.
        /// </summary>
        public static bool shrink_the_zone = false;

        /// <summary>
        /// Both tolerances default to 1, so getTolerance returns 1 for any shape until the settings
        /// are loaded.
        /// </summary>
        public static int ToleranceR = 1;
        public static int ToleranceF = 1;
        public static int SpotsRatio = 0;
        public static int TopResults = 10;
        public static int AA_RefineIntensityThreshold = 0;
        public static int SimulantThreshold = 0;
        public static int label_copies = 1;
        public static int repair_label_copies = 1;
        public static int PriLaserHole_X = 0;
        public static int PriLaserHole_Y = 0;

        /// <summary>
        /// These decimal tolerances start at 0 and stay there until a setting changes them.
        /// </summary>
        public static decimal WeightTolerance = 0;
        public static decimal Dim1Tolerance = 0;
        public static decimal Dim2Tolerance = 0;
        public static decimal DepthTolerance = 0;

        public static string SimulantMessage = "";
        public static string CaptureDefaultLabel = "";
        public static string RepairDefaultLabel = "";
        public static string CompanyEmail = "";
        public static string CompanyEmailSubject = "";
        public static string CompanyEmailBody = "";

        /// <summary>
        /// Shadow tolerance for matching: ToleranceR for round stones, ToleranceF for every other
        /// shape category.
        /// </summary>
        public static int getTolerance(string shapeCat)
        {
            // The comparison ignores case, so "Round" and "ROUND" both give ToleranceR, while null
            // or "Round " with a trailing space gives ToleranceF. With ToleranceR = 2 and
            // ToleranceF = 1, "round" returns 2 and "Oval" returns 1.
            return string.Equals(shapeCat, "Round", StringComparison.OrdinalIgnoreCase) ? ToleranceR : ToleranceF;
        }
    }
}
