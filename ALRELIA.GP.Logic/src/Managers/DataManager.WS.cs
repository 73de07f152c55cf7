using System;
using System.Collections.Generic;
using System.IO;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.GPMATCH.GPMATCH;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers.WS;
using ALRELIA.GP.Web.SolreNo;

namespace ALRELIA.GP.Logic.Managers
{
    /// <summary>
    /// The entry points that go through the registry server (WSManager).
    /// </summary>
    public static partial class DataManager
    {
        /// <summary>
        /// Searches the registry with a live fingerprint's features. Returns 101 buckets (index =
        /// match percentage) of results, or null when the server does not answer. Every server
        /// choice is reached at the one configured address (SolreNoHost).
        /// </summary>
        public static List<Result>[] WSLiveSearch(string loc, string scannerSN, string shapeCat, decimal weight, decimal dim1, decimal dim2, decimal depth,
            byte[] rays, byte[] shadows, int avgNbBlocks8, int nbBlobs, int nbShadows, WSserver server)
        {
            List<List<WSSearchResult>> found = WSManager.LiveSearch(loc, scannerSN, shapeCat, weight, dim1, dim2, depth, rays, shadows, avgNbBlocks8, nbBlobs, nbShadows);
            if (found == null)
            {
                return null;
            }
            List<Result>[] buckets = new List<Result>[101];
            for (int score = 0; score < buckets.Length && score < found.Count; score++)
            {
                if (found[score] == null || found[score].Count == 0)
                {
                    continue;
                }
                buckets[score] = new List<Result>();
                foreach (WSSearchResult r in found[score])
                {
                    buckets[score].Add(new Result
                    {
                        stoneNumber = r.stoneNumber, LocationCode = r.LocationCode, Shape = r.Shape, NbNeurons = r.NbNeurons,
                        DateCreated = r.DateCreated, ShapeCat = r.ShapeCat, Weight = r.Weight, Dim1 = r.Dim1, Dim2 = r.Dim2,
                        Depth = r.Depth, LostOrStolen = r.LostOrStolen
                    });
                }
            }
            return buckets;
        }

        /// <summary>Sends today's calibration image (the one the calibration check reads) to the registry.</summary>
        public static void SendCalibration()
        {
            byte[] image = File.ReadAllBytes(@"C:\Fendevo\temp\Calibration" + DateTime.Now.ToShortDateString().Replace('/', '-') + ".bmp");
            WSManager.SendCalibrationRecord(image, Config.LocationCode, Settings.ScannerSerialNumber);
        }

        /// <summary>
        /// Copies here the registry's records of a location that this database lacks. Throws when
        /// the registry cannot be asked.
        /// </summary>
        public static void SynGlobalDataALRELIAIndia(string loc)
        {
            SyncLocation(loc);
        }

        /// <summary>The same copy as SynGlobalDataALRELIAIndia; failures are only logged.</summary>
        public static void SynGlobalDate(string loc)
        {
            try
            {
                SyncLocation(loc);
            }
            catch (Exception ex)
            {
                Logging.LogException(ex);
            }
        }

        private static void SyncLocation(string loc)
        {
            List<GlobalInventorySearchResult> inventory = WSManager.GetGlobalInventory(loc);
            if (inventory == null)
            {
                throw new InvalidOperationException("The registry server gave no inventory of " + loc + ".");
            }
            foreach (GlobalInventorySearchResult item in inventory)
            {
                if (GetGPRecord_by_diamondID(item.DiamondCode) != null)
                {
                    continue;
                }
                GPRecord rec = WSManager.GetGPRecord(item.DiamondCode, IDType.Fendevo);
                if (rec == null)
                {
                    continue;
                }
                SaveLocalRecord(ContextManager.CurrentUser, rec.StoneNumber, rec.GpImage, rec.GpImage2, rec.ShapeName, rec.ShapeCatName, rec.GpImage,
                    rec.LotNumber, rec.RoughWeight, rec.RoughID, rec.Weight, rec.Dimension1, rec.Dimension2, rec.Depth, rec.LocationCode, "", "", "", "",
                    rec.Registered, rec.CertNo, rec.ReportLab, -1, -1, rec.DiamondCode, 0);
                if (item.LostOrStolen)
                {
                    Db.Execute(Db.Main, "UPDATE Fendevos SET LostOrStolen = 1 WHERE DiamondCode = @diamondCode", Db.P("@diamondCode", rec.DiamondCode));
                }
            }
        }
    }
}
