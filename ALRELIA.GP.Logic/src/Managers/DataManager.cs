using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.GPMATCH.GPMATCH;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers.WS;

namespace ALRELIA.GP.Logic.Managers
{
    /// <summary>
    /// The station's data: fingerprint records (table Fendevos), shapes and match thresholds,
    /// light-performance data, and the lookups in the import database. Keys are trimmed; lookups
    /// return null when nothing is found and saves throw when they fail.
    /// </summary>
    public static partial class DataManager
    {
        #region Fingerprint records

        /// <summary>The newest record of the stone number, or null.</summary>
        public static GPRecord GetGPRecord(string stoneNumber)
        {
            return ReadRecord("WHERE StoneNumber = @key", (stoneNumber ?? "").Trim());
        }

        /// <summary>The newest record with the DiamondCode (the GP ID), or null.</summary>
        public static GPRecord GetGPRecord_by_diamondID(string diamondCode)
        {
            return ReadRecord("WHERE DiamondCode = @key", (diamondCode ?? "").Trim());
        }

        public static bool RecordExists(string stoneNumber)
        {
            return Convert.ToInt32(Db.Scalar(Db.Main, "SELECT COUNT(*) FROM Fendevos WHERE StoneNumber = @stoneNumber",
                Db.P("@stoneNumber", (stoneNumber ?? "").Trim()))) > 0;
        }

        /// <summary>
        /// Stores a new record under a new GP ID (the location code, '-', the next number of that
        /// location), with the matching features of both images.
        /// </summary>
        public static void SaveRecord(User user, string stoneNumber, Image img0, Image img180, ShapeObject shape, Bitmap shownImage, string lotNumber,
            decimal roughWeight, string roughId, decimal weight, decimal dim1, decimal dim2, decimal depth, string locationCode, string scannerSN,
            string firmwareVersion, string machineName, string comments, bool registerOnSave, string reportNumber, string reportLab, int laserLevel, int laserPower)
        {
            string diamondCode = NewDiamondCode(locationCode);
            InsertRecord(user, stoneNumber, diamondCode, img0, img180, shape.ShapeName, shape.ShapeCatName, shownImage, lotNumber, roughWeight,
                roughId, weight, dim1, dim2, depth, locationCode, scannerSN, firmwareVersion, machineName, comments, registerOnSave, reportNumber, reportLab,
                laserLevel, laserPower);
            WSManager.SendRecord(GetGPRecord_by_diamondID(diamondCode));
        }

        /// <summary>
        /// Stores a repaired stone's new record (the ticket number is its stone number) and gives
        /// back its new GP ID in gpId.
        /// </summary>
        public static void SaveRepairRecord(User user, string stoneNumber, Image img0, Image img180, ShapeObject shape, Bitmap shownImage, string lotNumber,
            decimal roughWeight, string roughId, decimal weight, decimal dim1, decimal dim2, decimal depth, string locationCode, string scannerSN,
            string firmwareVersion, string machineName, string comments, bool registerOnSave, ref string gpId, int laserLevel, int laserPower)
        {
            string diamondCode = NewDiamondCode(locationCode);
            InsertRecord(user, stoneNumber, diamondCode, img0, img180, shape.ShapeName, shape.ShapeCatName, shownImage, lotNumber, roughWeight,
                roughId, weight, dim1, dim2, depth, locationCode, scannerSN, firmwareVersion, machineName, comments, registerOnSave, null, null,
                laserLevel, laserPower);
            WSManager.SendRecord(GetGPRecord_by_diamondID(diamondCode));
            gpId = diamondCode;
        }

        /// <summary>
        /// Keeps a copy of a record fetched from the registry server under its own GP ID
        /// (diamondId is the number in it). The copy is not sent back to the server.
        /// </summary>
        public static void SaveLocalRecord(User user, string stoneNumber, Image gpImage, Image gpImage2, string shapeName, string shapeCatName, Image rawImage,
            string lotNumber, decimal roughWeight, string roughId, decimal weight, decimal dim1, decimal dim2, decimal depth, string locationCode,
            string scannerSN, string firmware, string machine, string comments, bool registered, string certNo, string reportLab, int laserLevel,
            int laserPower, string diamondCode, int diamondId)
        {
            InsertRecord(user, stoneNumber, diamondCode, gpImage, gpImage2, shapeName, shapeCatName, rawImage, lotNumber, roughWeight, roughId, weight,
                dim1, dim2, depth, locationCode, scannerSN, firmware, machine, comments, registered, certNo, reportLab, laserLevel, laserPower);
        }

        /// <summary>Marks the stone's records lab-grown, here and (by its newest GP ID) at the registry.</summary>
        public static void updateLabGrownFlag(string stoneNumber)
        {
            Db.Execute(Db.Main, "UPDATE Fendevos SET LabGrown = 1 WHERE StoneNumber = @stoneNumber", Db.P("@stoneNumber", (stoneNumber ?? "").Trim()));
            string diamondCode = (string)Db.Scalar(Db.Main, "SELECT TOP 1 DiamondCode FROM Fendevos WHERE StoneNumber = @stoneNumber ORDER BY DateCreated DESC, StoneID DESC",
                Db.P("@stoneNumber", (stoneNumber ?? "").Trim()));
            if (diamondCode != null)
            {
                WSManager.UpdateLabGrownFlag(diamondCode);
            }
        }

        public static bool CheckLabGrownFlag(string stoneNumber)
        {
            return Convert.ToInt32(Db.Scalar(Db.Main, "SELECT COUNT(*) FROM Fendevos WHERE StoneNumber = @stoneNumber AND LabGrown = 1",
                Db.P("@stoneNumber", (stoneNumber ?? "").Trim()))) > 0;
        }

        /// <summary>The simulant test score of a capture, kept by stone number.</summary>
        public static void SaveSimulantRecord(string stoneNumber, double score)
        {
            Db.Execute(Db.Main, "INSERT INTO Simulants (StoneNumber, SimScore, DateCreated) VALUES (@stoneNumber, @score, GETDATE())",
                Db.P("@stoneNumber", (stoneNumber ?? "").Trim()), Db.P("@score", score));
        }

        /// <summary>Stores (or replaces) the top-camera photo of a record.</summary>
        public static void SaveSecPhoto(string diamondCode, Bitmap photo)
        {
            Db.Execute(Db.Main,
                "DELETE FROM SecPhotos WHERE DiamondCode = @diamondCode; INSERT INTO SecPhotos (DiamondCode, Photo, DateCreated) VALUES (@diamondCode, @photo, GETDATE())",
                Db.P("@diamondCode", diamondCode.Trim()), Db.Blob("@photo", BitmapHelper.convertToBytes(photo)));
        }

        /// <summary>The top-camera photo of a record, or null.</summary>
        public static Image GetSecPhoto(string diamondCode)
        {
            return BitmapHelper.convertToBitmap((byte[])Db.Scalar(Db.Main, "SELECT Photo FROM SecPhotos WHERE DiamondCode = @diamondCode",
                Db.P("@diamondCode", (diamondCode ?? "").Trim())));
        }

        public static void SaveColorClarity(string diamondCode, string color, string clarity)
        {
            Db.Execute(Db.Main, "UPDATE Fendevos SET Color = @color, Clarity = @clarity WHERE DiamondCode = @diamondCode",
                Db.P("@color", color), Db.P("@clarity", clarity), Db.P("@diamondCode", diamondCode.Trim()));
        }

        public static void AddG9LVcomment(string stoneNumber, string comment)
        {
            Db.Execute(Db.Main, "UPDATE Fendevos SET G9LVComment = @comment WHERE StoneNumber = @stoneNumber",
                Db.P("@comment", comment), Db.P("@stoneNumber", stoneNumber.Trim()));
        }

        private static GPRecord ReadRecord(string where, string key)
        {
            return Db.Query(Db.Main, "SELECT TOP 1 * FROM Fendevos " + where + " ORDER BY DateCreated DESC, StoneID DESC", r =>
            {
                GPRecord rec = new GPRecord();
                rec.DiamondCode = Db.Text(r, "DiamondCode");
                rec.StoneNumber = Db.Text(r, "StoneNumber");
                rec.LocationCode = Db.Text(r, "LocationCode");
                rec.ShapeName = Db.Text(r, "ShapeName");
                rec.ShapeCatName = Db.Text(r, "ShapeCategoryName");
                rec.Weight = Db.Value<decimal>(r, "Weight");
                rec.Dimension1 = Db.Value<decimal>(r, "Dimension1");
                rec.Dimension2 = Db.Value<decimal>(r, "Dimension2");
                rec.Depth = Db.Value<decimal>(r, "Depth");
                rec.DateCreated = Db.Value<DateTime>(r, "DateCreated");
                rec.GpImage = BitmapHelper.convertToBitmap(r["Image"] as byte[]);
                rec.NbNeurons = Db.Value<int>(r, "NbNeurons");
                rec.DistinctRays = r["DistinctRays"] as byte[];
                rec.DistinctShadows = r["DistinctShadows"] as byte[];
                rec.NbBlocks8 = Db.Value<int>(r, "NbBlocks8");
                rec.DistinctAngles = r["DistinctAngles"] as byte[];
                rec.GpImage2 = BitmapHelper.convertToBitmap(r["Image2"] as byte[]);
                rec.NbNeurons2 = Db.Value<int>(r, "NbNeurons2");
                rec.DistinctRays2 = r["DistinctRays2"] as byte[];
                rec.DistinctShadows2 = r["DistinctShadows2"] as byte[];
                rec.NbBlocks82 = Db.Value<int>(r, "NbBlocks82");
                rec.DistinctAngles2 = r["DistinctAngles2"] as byte[];
                rec.LotNumber = Db.Text(r, "LotNumber");
                rec.RoughWeight = Db.Value<decimal>(r, "RoughWeight");
                rec.RoughID = Db.Text(r, "RoughId");
                rec.CertNo = Db.Text(r, "ReportNumber");
                rec.ReportLab = Db.Text(r, "ReportLab");
                rec.Registered = Db.Value<bool>(r, "Registered");
                return rec;
            }, Db.P("@key", key)).FirstOrDefault();
        }

        /// <summary>
        /// The next GP ID of a location: its code, '-' and one more than the highest number it has
        /// used.
        /// </summary>
        private static string NewDiamondCode(string locationCode)
        {
            string prefix = locationCode.Trim() + "-";
            List<string> codes = Db.Query(Db.Main, "SELECT DiamondCode FROM Fendevos WHERE DiamondCode LIKE @prefix + '%'",
                r => Db.Text(r, "DiamondCode"), Db.P("@prefix", prefix));
            int last = 0;
            foreach (string code in codes)
            {
                int n;
                string[] parts = code.Split('-');
                if (parts.Length > 1 && int.TryParse(parts[1], out n) && n > last)
                {
                    last = n;
                }
            }
            return prefix + (last + 1);
        }

        private static void InsertRecord(User user, string stoneNumber, string diamondCode, Image img0, Image img180, string shapeName, string shapeCatName,
            Image rawImage, string lotNumber, decimal roughWeight, string roughId, decimal weight, decimal dim1, decimal dim2, decimal depth,
            string locationCode, string scannerSN, string firmware, string machine, string comments, bool registered, string reportNumber,
            string reportLab, int laserLevel, int laserPower)
        {
            int tolerance = Config.getTolerance(shapeCatName);
            SourceItem item0 = Features(img0, tolerance);
            SourceItem item180 = img180 == null ? null : Features(img180, tolerance);
            Db.Execute(Db.Main,
                "INSERT INTO Fendevos (DiamondCode, StoneNumber, DateCreated, ShapeName, ShapeCategoryName, LocationCode, Weight, Dimension1, Dimension2, Depth, LostOrStolen, " +
                "Image, NbNeurons, DistinctRays, DistinctShadows, DistinctAngles, NbBlocks8, TotalPix, NbDistinct, " +
                "Image2, NbNeurons2, DistinctRays2, DistinctShadows2, DistinctAngles2, NbBlocks82, TotalPix2, NbDistinct2, " +
                "CreatedBy, MachineName, ScannerSerialNumber, FirmwareVersion, LotNumber, RoughId, RoughWeight, ReportNumber, ReportLab, Comments, " +
                "Registered, LabGrown, RawImage, LaserLevel, LaserPower) VALUES (" +
                "@diamondCode, @stoneNumber, GETDATE(), @shapeName, @shapeCat, @locationCode, @weight, @dim1, @dim2, @depth, 0, " +
                "@image, @nbNeurons, @rays, @shadows, @angles, @nbBlocks8, @totalPix, @nbDistinct, " +
                "@image2, @nbNeurons2, @rays2, @shadows2, @angles2, @nbBlocks82, @totalPix2, @nbDistinct2, " +
                "@createdBy, @machine, @scannerSN, @firmware, @lotNumber, @roughId, @roughWeight, @reportNumber, @reportLab, @comments, " +
                "@registered, 0, @rawImage, @laserLevel, @laserPower)",
                Db.P("@diamondCode", diamondCode.Trim()), Db.P("@stoneNumber", stoneNumber.Trim()), Db.P("@shapeName", shapeName),
                Db.P("@shapeCat", shapeCatName), Db.P("@locationCode", locationCode), Db.P("@weight", weight), Db.P("@dim1", dim1),
                Db.P("@dim2", dim2), Db.P("@depth", depth),
                Db.Blob("@image", BitmapHelper.convertToBytes(img0)), Db.P("@nbNeurons", item0.NbNeurons), Db.Blob("@rays", item0.GetRaysBytes()),
                Db.Blob("@shadows", item0.GetShadowsBytes()), Db.Blob("@angles", item0.GetAnglesBytes()), Db.P("@nbBlocks8", item0.AvgNbBlocks8),
                Db.P("@totalPix", item0.TotalPix), Db.P("@nbDistinct", item0.NbDistinct),
                Db.Blob("@image2", BitmapHelper.convertToBytes(img180)), Db.P("@nbNeurons2", item180 == null ? null : (object)item180.NbNeurons),
                Db.Blob("@rays2", item180 == null ? null : item180.GetRaysBytes()), Db.Blob("@shadows2", item180 == null ? null : item180.GetShadowsBytes()),
                Db.Blob("@angles2", item180 == null ? null : item180.GetAnglesBytes()), Db.P("@nbBlocks82", item180 == null ? null : (object)item180.AvgNbBlocks8),
                Db.P("@totalPix2", item180 == null ? null : (object)item180.TotalPix), Db.P("@nbDistinct2", item180 == null ? null : (object)item180.NbDistinct),
                Db.P("@createdBy", user == null ? "" : user.LoginName), Db.P("@machine", machine), Db.P("@scannerSN", scannerSN), Db.P("@firmware", firmware),
                Db.P("@lotNumber", lotNumber), Db.P("@roughId", roughId), Db.P("@roughWeight", roughWeight), Db.P("@reportNumber", reportNumber),
                Db.P("@reportLab", reportLab), Db.P("@comments", comments), Db.P("@registered", registered), Db.Blob("@rawImage", BitmapHelper.convertToBytes(rawImage)), Db.P("@laserLevel", laserLevel),
                Db.P("@laserPower", laserPower));
        }

        /// <summary>The matching features of a fingerprint image, as the searches read them back.</summary>
        private static SourceItem Features(Image img, int tolerance)
        {
            SourceItem item = new SourceItem(new Bitmap(img));
            item.CalculateRects();
            item.CreateAllShadows(tolerance);
            return item;
        }

        #endregion

        #region Shapes, thresholds, settings

        /// <summary>The active shapes in display order.</summary>
        public static List<ShapeObject> GetShapeObjects()
        {
            return Db.Query(Db.Main, "SELECT ShapeName, ShapeCategoryName FROM Shapes WHERE IsActive = 1 ORDER BY DisplayOrder",
                r => new ShapeObject(Db.Text(r, "ShapeName"), Db.Text(r, "ShapeCategoryName")));
        }

        /// <summary>
        /// The shape of the newest record whose stone number contains the text (as the search by
        /// stone number matches), or null.
        /// </summary>
        public static ShapeObject GetShapeObject_by_StoneNo(string text)
        {
            return Db.Query(Db.Main, "SELECT TOP 1 ShapeName, ShapeCategoryName FROM Fendevos WHERE StoneNumber LIKE '%' + @stoneNumber + '%' ORDER BY DateCreated DESC, StoneID DESC",
                r => new ShapeObject(Db.Text(r, "ShapeName"), Db.Text(r, "ShapeCategoryName")), Db.P("@stoneNumber", (text ?? "").Trim())).FirstOrDefault();
        }

        /// <summary>
        /// The shape of the first stone of a jewellery item (import database g_diamond) that has a
        /// record here, or null.
        /// </summary>
        public static ShapeObject GetShapeObject_by_JWNo(string jewelryItem)
        {
            List<string> barcodes = Db.Query(Db.Import, "SELECT barcode FROM g_diamond WHERE JewelryItem = @jewelryItem ORDER BY date_modified",
                r => Db.Text(r, "barcode"), Db.P("@jewelryItem", (jewelryItem ?? "").Trim()));
            foreach (string barcode in barcodes)
            {
                ShapeObject shape = Db.Query(Db.Main, "SELECT TOP 1 ShapeName, ShapeCategoryName FROM Fendevos WHERE StoneNumber = @stoneNumber ORDER BY DateCreated DESC, StoneID DESC",
                    r => new ShapeObject(Db.Text(r, "ShapeName"), Db.Text(r, "ShapeCategoryName")), Db.P("@stoneNumber", barcode.Trim())).FirstOrDefault();
                if (shape != null)
                {
                    return shape;
                }
            }
            return null;
        }

        /// <summary>The distinct non-blank shape categories.</summary>
        public static List<string> ReadAllShapesCatergory()
        {
            return Db.Query(Db.Main, "SELECT DISTINCT ShapeCategoryName FROM Shapes WHERE ShapeCategoryName <> '' AND ShapeCategoryName IS NOT NULL ORDER BY ShapeCategoryName",
                r => Db.Text(r, "ShapeCategoryName"));
        }

        /// <summary>
        /// A match threshold (percent) of a shape category. A category without a Thresholds row
        /// uses Settings.MinMatchPercentage for every kind.
        /// </summary>
        public static int get_Thresholds(string category, MatchingType type)
        {
            string column;
            switch (type)
            {
                case MatchingType.MatchOne2One: column = "One2OneMatch"; break;
                case MatchingType.MatchOne2Many: column = "One2ManyMatch"; break;
                case MatchingType.InconclusiveOne2One: column = "One2OneInconclusive"; break;
                default: column = "One2ManyInconclusive"; break;
            }
            object value = Db.Scalar(Db.Main, "SELECT " + column + " FROM Thresholds WHERE ShapeCategoryName = @category",
                Db.P("@category", (category ?? "").Trim()));
            return value == null ? Settings.MinMatchPercentage : Convert.ToInt32(value);
        }

        /// <summary>
        /// The threshold a verification score is held to. The shape "Kessler 81" has its own row
        /// when one is kept under that name; step cuts (emerald) are allowed the AdminSettings
        /// StepCutTolerance below it.
        /// </summary>
        public static double get_Thresholds(string category, MatchingType type, bool isEmerald, bool isKessler81)
        {
            if (isKessler81 && Convert.ToInt32(Db.Scalar(Db.Main, "SELECT COUNT(*) FROM Thresholds WHERE ShapeCategoryName = 'Kessler 81'")) > 0)
            {
                category = "Kessler 81";
            }
            double threshold = get_Thresholds(category, type);
            if (isEmerald)
            {
                double tolerance;
                if (double.TryParse(ReadAdminSetting("StepCutTolerance"), NumberStyles.Float, CultureInfo.InvariantCulture, out tolerance))
                {
                    threshold -= tolerance;
                }
            }
            return threshold;
        }

        /// <summary>Stores the four thresholds of a category (adding its row when missing).</summary>
        public static void update_Thresholds(string category, int one2oneMatch, int one2manyMatch, int one2oneInconclusive, int one2manyInconclusive)
        {
            SqlParameter[] values = { Db.P("@category", category.Trim()), Db.P("@m11", one2oneMatch), Db.P("@m1n", one2manyMatch),
                Db.P("@i11", one2oneInconclusive), Db.P("@i1n", one2manyInconclusive) };
            int rows = Db.Execute(Db.Main, "UPDATE Thresholds SET One2OneMatch = @m11, One2ManyMatch = @m1n, One2OneInconclusive = @i11, One2ManyInconclusive = @i1n " +
                "WHERE ShapeCategoryName = @category", values);
            if (rows == 0)
            {
                Db.Execute(Db.Main, "INSERT INTO Thresholds (ShapeCategoryName, One2OneMatch, One2ManyMatch, One2OneInconclusive, One2ManyInconclusive) " +
                    "VALUES (@category, @m11, @m1n, @i11, @i1n)", values.Select(p => Db.P(p.ParameterName, p.Value)).ToArray());
            }
        }

        /// <summary>The AdminSettings ListAllMatch flag (false when it is not set).</summary>
        public static bool ListAllMatches()
        {
            bool value;
            return bool.TryParse(ReadAdminSetting("ListAllMatch"), out value) && value;
        }

        /// <summary>The status-bar name of the database: server and catalog.</summary>
        public static string GetProviderTitle()
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Db.Main);
            return builder.DataSource + " / " + builder.InitialCatalog;
        }

        private static string ReadAdminSetting(string key)
        {
            return (string)Db.Scalar(Db.Main, "SELECT TOP 1 [Value] FROM AdminSettings WHERE [Key] = @key", Db.P("@key", key));
        }

        #endregion

        #region Import database

        /// <summary>Certificate numbers waiting for blue-scintillation images.</summary>
        public static List<string> GetBlueSCqueue()
        {
            return Db.Query(Db.Import, "SELECT certnumber FROM BlueSCQueue WHERE processed = 0 ORDER BY certnumber", r => Db.Text(r, "certnumber"));
        }

        public static void SetBlueSCProcessDone(string cert)
        {
            Db.Execute(Db.Import, "UPDATE BlueSCQueue SET processed = 1 WHERE certnumber = @cert", Db.P("@cert", int.Parse(cert.Trim())));
        }

        /// <summary>The stock number (barcode) of a certificate, or "" when unknown.</summary>
        public static string GetRecordByCertNumber(string cert)
        {
            int certNumber;
            if (!int.TryParse((cert ?? "").Trim(), out certNumber))
            {
                return "";
            }
            return (string)Db.Scalar(Db.Import, "SELECT TOP 1 barcode FROM g_diamond WHERE certnumber = @cert ORDER BY date_modified DESC",
                Db.P("@cert", certNumber)) ?? "";
        }

        /// <summary>The service ordered for a stone, or "".</summary>
        public static string GetServicebyBarcode(string barcode)
        {
            return ImportText("service", barcode);
        }

        /// <summary>The customer (retailer) code of a stone, or "".</summary>
        public static string GetCustomerbyBarcode(string barcode)
        {
            return ImportText("customer", barcode);
        }

        /// <summary>The G9 shape name of a stone, or "".</summary>
        public static string GetG9ShapeName(string stoneNumber)
        {
            return ImportText("g9_shape", stoneNumber);
        }

        /// <summary>
        /// The stock number here of a stone registered at a KSL location, found through its item
        /// number in g_diamond; "" when there is none.
        /// </summary>
        public static string SinkKSLStoneNumberIntoALRELIA(string stoneNumber)
        {
            return (string)Db.Scalar(Db.Import, "SELECT TOP 1 barcode FROM g_diamond WHERE JewelryItem = @stoneNumber ORDER BY date_modified DESC",
                Db.P("@stoneNumber", (stoneNumber ?? "").Trim())) ?? "";
        }

        /// <summary>
        /// A registration of a Polaroid catalog (database "PolaroidGRS" or "EuroGRS", a table of
        /// that name in the import database), or null.
        /// </summary>
        public static PolaroidData GetPolaroidInfo(string registrationId, string database)
        {
            return Db.Query(Db.Import, "SELECT TOP 1 Shape, ShapeCategory, Weight, Image FROM [" + database.Replace("]", "]]") + "] WHERE RegistrationID = @id",
                r => new PolaroidData
                {
                    Shape = Db.Text(r, "Shape"),
                    ShapeCat = Db.Text(r, "ShapeCategory"),
                    Weight = Db.Value<decimal>(r, "Weight"),
                    PolaroidGPImg = BitmapHelper.convertToBitmap(r["Image"] as byte[])
                }, Db.P("@id", (registrationId ?? "").Trim())).FirstOrDefault();
        }

        /// <summary>
        /// Writes the day's GN01 report: the records created today, one CSV line each, to
        /// GN01_yyyyMMdd.csv in the PDF folder. Errors are logged, never thrown.
        /// </summary>
        public static void GetGN01Report()
        {
            try
            {
                List<string> lines = Db.Query(Db.Main,
                    "SELECT StoneNumber, DiamondCode, ShapeName, Weight, DateCreated FROM Fendevos WHERE DateCreated >= @today ORDER BY DateCreated",
                    r => string.Join(",", Db.Text(r, "StoneNumber"), Db.Text(r, "DiamondCode"), Db.Text(r, "ShapeName"),
                        Db.Value<decimal>(r, "Weight").ToString("0.00", CultureInfo.InvariantCulture),
                        Db.Value<DateTime>(r, "DateCreated").ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)),
                    Db.P("@today", DateTime.Today));
                lines.Insert(0, "StoneNumber,GPID,Shape,Weight,DateCreated");
                Directory.CreateDirectory(Config.PDFPath);
                File.WriteAllLines(Path.Combine(Config.PDFPath, "GN01_" + DateTime.Today.ToString("yyyyMMdd") + ".csv"), lines);
            }
            catch (Exception ex)
            {
                Logging.LogException(ex);
            }
        }

        private static string ImportText(string column, string barcode)
        {
            object value = Db.Scalar(Db.Import, "SELECT TOP 1 " + column + " FROM g_diamond WHERE barcode = @barcode ORDER BY date_modified DESC",
                Db.P("@barcode", (barcode ?? "").Trim()));
            return value == null ? "" : value.ToString();
        }

        #endregion
    }
}
