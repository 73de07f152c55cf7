using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Linq;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic.Managers.WS;
using ALRELIA.GP.Web.SolreNo;

namespace ALRELIA.GP.Logic.Managers
{
    /// <summary>
    /// Light-performance data (table LightPerformance, one row per GP ID): the nine views with
    /// their scores and grades, the stone's details and the mounted and printed flags.
    /// </summary>
    public static partial class DataManager
    {
        private const int LPViews = 9;

        /// <summary>Stores the LP data under its DiamondCode (replacing any earlier) and queues it for the registry.</summary>
        public static void saveLPData(LPData d)
        {
            byte[][] images = LPImageBytes(d);
            StoreLPData(d, images);
            LightPerformanceInfo info = new LightPerformanceInfo { DiamondCode = d.getStoneInfoText("DiamondCode"), DateCreated = DateTime.Now, Mounted = d.getMounted() };
            info.ImgCenter = images[0];
            info.ImgTR = images[1];
            info.ImgMR = images[2];
            info.ImgBR = images[3];
            info.ImgBC = images[4];
            info.ImgBL = images[5];
            info.ImgML = images[6];
            info.ImgTL = images[7];
            info.ImgTC = images[8];
            WSManager.SendLightPerformance(info);
        }

        /// <summary>The stored LP data of a GP ID (with the record's fingerprint as its GP image), or null.</summary>
        public static LPData getLPData(string diamondCode)
        {
            diamondCode = (diamondCode ?? "").Trim();
            LPData data = Db.Query(Db.Main, "SELECT * FROM LightPerformance WHERE DiamondCode = @diamondCode", r =>
            {
                LPData d = new LPData();
                for (int i = 0; i < LPViews; i++)
                {
                    d.setRawImage(i, BitmapHelper.convertToBitmap(r["Img" + i] as byte[]));
                    d.setNumSpots(Db.Value<int>(r, "NumSpots" + i), i);
                    d.setBrightness(Db.Value<int>(r, "Brightness" + i), i);
                }
                d.setRotationalSymScore(Db.Value<double>(r, "SymScore"));
                d.setStoneInfo(Db.Text(r, "StoneNumber"), diamondCode, Db.Text(r, "ShapeName"), Db.Text(r, "ShapeCategoryName"), Db.Text(r, "ReportNumber"),
                    Db.Text(r, "ReportLab"), Number(Db.Value<decimal>(r, "Weight")), Number(Db.Value<decimal>(r, "Dimension1")),
                    Number(Db.Value<decimal>(r, "Dimension2")), Number(Db.Value<decimal>(r, "Depth")));
                d.setMounted(Db.Value<bool>(r, "Mounted"));
                d.LightReturnScale = Db.Text(r, "LightReturnScale");
                d.ScintillationScale = Db.Text(r, "ScintillationScale");
                d.OpticalSymmetryScale = Db.Text(r, "OpticalSymmetryScale");
                return d;
            }, Db.P("@diamondCode", diamondCode)).FirstOrDefault();
            if (data != null)
            {
                data.setGPImage(BitmapHelper.convertToBitmap((byte[])Db.Scalar(Db.Main,
                    "SELECT TOP 1 Image FROM Fendevos WHERE DiamondCode = @diamondCode ORDER BY DateCreated DESC, StoneID DESC", Db.P("@diamondCode", diamondCode))));
            }
            return data;
        }

        /// <summary>
        /// For a record this database has no LP data of: the registry's LP views of the GP ID,
        /// scored and graded for the shape category, with the details of the local record; null
        /// when the registry has none.
        /// </summary>
        public static LPData getLPData_Local(string diamondCode, string shapeCat)
        {
            LightPerformanceInfo lp = WSManager.GetLPRecord(diamondCode);
            if (lp == null)
            {
                return null;
            }
            LPData data = CalCulateLPDataFromGlobla(lp, shapeCat);
            Entities.GPRecord rec = GetGPRecord_by_diamondID(diamondCode);
            if (rec != null)
            {
                data.setStoneInfo(rec.StoneNumber, rec.DiamondCode, rec.ShapeName, shapeCat, rec.CertNo, rec.ReportLab, Number(rec.Weight),
                    Number(rec.Dimension1), Number(rec.Dimension2), Number(rec.Depth));
                data.setGPImage(rec.GpImage);
                data.UpdateScales();
            }
            return data;
        }

        public static void updateLP_Printed(string diamondCode)
        {
            Db.Execute(Db.Main, "UPDATE LightPerformance SET Printed = 1, DatePrinted = GETDATE() WHERE DiamondCode = @diamondCode",
                Db.P("@diamondCode", diamondCode.Trim()));
        }

        /// <summary>Scores and grades every stored LP record again from its views, with the current settings.</summary>
        public static void LP_data_convertion()
        {
            foreach (string diamondCode in Db.Query(Db.Main, "SELECT DiamondCode FROM LightPerformance", r => Db.Text(r, "DiamondCode")))
            {
                using (LPData d = getLPData(diamondCode))
                {
                    d.RecalculateScores();
                    StoreLPData(d, LPImageBytes(d));
                }
            }
        }

        /// <summary>LP data made from the registry's nine views, scored and graded for the shape category.</summary>
        public static LPData CalCulateLPDataFromGlobla(LightPerformanceInfo lp, string shapeCat)
        {
            LPData data = new LPData();
            byte[][] images = { lp.ImgCenter, lp.ImgTR, lp.ImgMR, lp.ImgBR, lp.ImgBC, lp.ImgBL, lp.ImgML, lp.ImgTL, lp.ImgTC };
            for (int i = 0; i < LPViews; i++)
            {
                data.setRawImage(i, BitmapHelper.convertToBitmap(images[i]));
            }
            data.setStoneInfo("", lp.DiamondCode, "", shapeCat, "", "", "", "", "", "");
            data.setMounted(lp.Mounted);
            data.RecalculateScores();
            return data;
        }

        /// <summary>
        /// Keeps here the registry's LP data of a record just copied from it; nothing when the
        /// registry has none.
        /// </summary>
        public static void SinkLPData(string diamondCode, string shapeName, string shapeCat, string stoneNumber, decimal weight)
        {
            LightPerformanceInfo lp = WSManager.GetLPRecord(diamondCode);
            if (lp == null)
            {
                return;
            }
            using (LPData data = CalCulateLPDataFromGlobla(lp, shapeCat))
            {
                data.setStoneInfo(stoneNumber, diamondCode, shapeName, shapeCat, "", "", Number(weight), "", "", "");
                StoreLPData(data, LPImageBytes(data));
            }
        }

        /// <summary>The stored LP data of a GP ID, else the registry's (graded for the record's shape category).</summary>
        public static LPData getLPDataParita1(string diamondCode)
        {
            LPData data = getLPData(diamondCode);
            if (data == null)
            {
                Entities.GPRecord rec = GetGPRecord_by_diamondID(diamondCode);
                data = rec == null ? null : getLPData_Local(diamondCode, rec.ShapeCatName);
            }
            return data;
        }

        /// <summary>
        /// Grades totals for a shape category as "LP^LP_Score^DX": LP is the lowest of the three
        /// grades, LP_Score the sum of their ranks (FAIR 0 to EXCELLENT 3) and DX the light-return
        /// grade.
        /// </summary>
        public static string UpdateScalesParita(int spots, int brightness, double symScore, string shapeCat, double weight)
        {
            using (LPData d = new LPData())
            {
                d.setStoneInfo("", "", "", shapeCat, "", "", weight.ToString(CultureInfo.InvariantCulture), "", "", "");
                d.setNumSpots(spots, 0);
                d.setBrightness(brightness, 0);
                d.setRotationalSymScore(symScore);
                d.UpdateScales();
                string[] grades = { "FAIR", "GOOD", "VERY GOOD", "EXCELLENT" };
                int[] ranks = new[] { d.LightReturnScale, d.ScintillationScale, d.OpticalSymmetryScale }.Select(g => Array.IndexOf(grades, g)).ToArray();
                return grades[ranks.Min()] + "^" + ranks.Sum() + "^" + d.LightReturnScale;
            }
        }

        /// <summary>Keeps a stone's light-performance grades and scores (table LPScores).</summary>
        public static void SynGPLP(string stone, string lp, string dx, string lpScore, string dxScore, string daScore, string dsScore)
        {
            Db.Execute(Db.Main, "INSERT INTO LPScores (StoneNumber, LightPerformance, DX, LPScore, DXScore, DAScore, DSScore, DateCreated) " +
                "VALUES (@stone, @lp, @dx, @lpScore, @dxScore, @daScore, @dsScore, GETDATE())",
                Db.P("@stone", stone.Trim()), Db.P("@lp", lp), Db.P("@dx", dx), Db.P("@lpScore", lpScore), Db.P("@dxScore", dxScore),
                Db.P("@daScore", daScore), Db.P("@dsScore", dsScore));
        }

        private static void StoreLPData(LPData d, byte[][] images)
        {
            string diamondCode = d.getStoneInfoText("DiamondCode").Trim();
            List<SqlParameter> p = new List<SqlParameter>
            {
                Db.P("@diamondCode", diamondCode), Db.P("@stoneNumber", d.getStoneInfoText("StoneNumber").Trim()),
                Db.P("@shapeName", d.getStoneInfoText("ShapeName")), Db.P("@shapeCat", d.getStoneInfoText("ShapeCatName")),
                Db.P("@reportNo", d.getStoneInfoText("ReportNo")), Db.P("@reportLab", d.getStoneInfoText("ReportLab")),
                Db.P("@weight", (decimal)d.getStoneInfoNum("Weight")), Db.P("@dim1", (decimal)d.getStoneInfoNum("Dim1")),
                Db.P("@dim2", (decimal)d.getStoneInfoNum("Dim2")), Db.P("@dim3", (decimal)d.getStoneInfoNum("Dim3")), Db.P("@mounted", d.getMounted()),
                Db.P("@sym", d.getRotationalSymScore()), Db.P("@lr", d.LightReturnScale), Db.P("@sc", d.ScintillationScale),
                Db.P("@os", d.OpticalSymmetryScale)
            };
            string columns = "";
            string values = "";
            for (int i = 0; i < LPViews; i++)
            {
                columns += ", Img" + i + ", NumSpots" + i + ", Brightness" + i;
                values += ", @img" + i + ", @spots" + i + ", @bright" + i;
                p.Add(Db.Blob("@img" + i, images[i]));
                p.Add(Db.P("@spots" + i, d.getNumSpots(i)));
                p.Add(Db.P("@bright" + i, d.getBrightness(i)));
            }
            Db.Execute(Db.Main, "DELETE FROM LightPerformance WHERE DiamondCode = @diamondCode; " +
                "INSERT INTO LightPerformance (DiamondCode, StoneNumber, ShapeName, ShapeCategoryName, ReportNumber, ReportLab, Weight, Dimension1, Dimension2, Depth, " +
                "Mounted, Printed, DateCreated, SymScore, LightReturnScale, ScintillationScale, OpticalSymmetryScale" + columns + ") VALUES (" +
                "@diamondCode, @stoneNumber, @shapeName, @shapeCat, @reportNo, @reportLab, @weight, @dim1, @dim2, @dim3, " +
                "@mounted, 0, GETDATE(), @sym, @lr, @sc, @os" + values + ")", p.ToArray());
        }

        /// <summary>The nine views as image-column bytes.</summary>
        private static byte[][] LPImageBytes(LPData d)
        {
            byte[][] images = new byte[LPViews][];
            for (int i = 0; i < LPViews; i++)
            {
                using (Bitmap image = d.getRawImage(i))
                {
                    images[i] = BitmapHelper.convertToBytes(image);
                }
            }
            return images;
        }

        private static string Number(decimal value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
