using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using ALRELIA.GP.gpConfig;

namespace ALRELIA.GP.gpIsiDevice
{
    /// <summary>
    /// One light performance measurement: the nine views in fixed order (0 centre, 1 TR, 2 MR,
    /// 3 BR, 4 BC, 5 BL, 6 ML, 7 TL, 8 TC) with their spot counts and brightness, the rotational
    /// symmetry of the centre view, the stone's details and the three grades. Everything but the
    /// stone's details can be recomputed from the nine images (RecalculateScores).
    /// </summary>
    public class LPData : IDisposable
    {
        internal const int Positions = 9;

        internal const string Excellent = "EXCELLENT";
        internal const string VeryGood = "VERY GOOD";
        internal const string Good = "GOOD";
        internal const string Fair = "FAIR";

        private readonly Bitmap[] m_rawImages = new Bitmap[Positions];
        private readonly int[] m_numSpots = new int[Positions];
        private readonly int[] m_brightness = new int[Positions];
        private double m_rotationalSymScore;
        private readonly Dictionary<string, string> m_stoneInfo = new Dictionary<string, string>();
        private Image m_gpImage;
        private bool m_mounted;

        /// <summary>Grade of the total spot count.</summary>
        public string LightReturnScale { get; set; }

        /// <summary>Grade of the total brightness.</summary>
        public string ScintillationScale { get; set; }

        /// <summary>Grade of the rotational symmetry score.</summary>
        public string OpticalSymmetryScale { get; set; }

        /// <summary>
        /// A copy of the view at a position (null while unset): callers use the copies on several
        /// threads at once.
        /// </summary>
        public Bitmap getRawImage(int index)
        {
            lock (m_rawImages)
            {
                return m_rawImages[index] == null ? null : new Bitmap(m_rawImages[index]);
            }
        }

        /// <summary>Keeps the view at a position; the data now owns the bitmap.</summary>
        public void setRawImage(int index, Bitmap image)
        {
            lock (m_rawImages)
            {
                if (m_rawImages[index] != null && m_rawImages[index] != image)
                {
                    m_rawImages[index].Dispose();
                }
                m_rawImages[index] = image;
            }
        }

        public int getNumSpots(int index)
        {
            return m_numSpots[index];
        }

        public void setNumSpots(int value, int index)
        {
            m_numSpots[index] = value;
        }

        public int getBrightness(int index)
        {
            return m_brightness[index];
        }

        public void setBrightness(int value, int index)
        {
            m_brightness[index] = value;
        }

        public int getTotalNumSpots()
        {
            int total = 0;
            foreach (int n in m_numSpots)
            {
                total += n;
            }
            return total;
        }

        public int getTotalBrightness()
        {
            int total = 0;
            foreach (int n in m_brightness)
            {
                total += n;
            }
            return total;
        }

        public double getRotationalSymScore()
        {
            return m_rotationalSymScore;
        }

        public void setRotationalSymScore(double score)
        {
            m_rotationalSymScore = score;
        }

        /// <summary>
        /// Keys StoneNumber, DiamondCode, ShapeName, ShapeCatName, ReportNo and ReportLab; an
        /// unset key gives "".
        /// </summary>
        public string getStoneInfoText(string key)
        {
            string value;
            return m_stoneInfo.TryGetValue(key, out value) && value != null ? value : "";
        }

        /// <summary>Keys Weight, Dim1, Dim2 and Dim3; text that is not a number gives 0.</summary>
        public double getStoneInfoNum(string key)
        {
            string text = getStoneInfoText(key).Trim();
            double value;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value)
                || double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return 0;
        }

        public void setStoneInfo(string stoneNumber, string diamondCode, string shapeName, string shapeCatName,
                                 string reportNo, string reportLab, string weight, string dim1, string dim2, string depth)
        {
            m_stoneInfo["StoneNumber"] = stoneNumber;
            m_stoneInfo["DiamondCode"] = diamondCode;
            m_stoneInfo["ShapeName"] = shapeName;
            m_stoneInfo["ShapeCatName"] = shapeCatName;
            m_stoneInfo["ReportNo"] = reportNo;
            m_stoneInfo["ReportLab"] = reportLab;
            m_stoneInfo["Weight"] = weight;
            m_stoneInfo["Dim1"] = dim1;
            m_stoneInfo["Dim2"] = dim2;
            m_stoneInfo["Dim3"] = depth;
        }

        /// <summary>Sets one stone detail (same keys as getStoneInfoText and getStoneInfoNum).</summary>
        internal void setStoneInfo(string key, string value)
        {
            m_stoneInfo[key] = value;
        }

        public void setGPImage(Image image)
        {
            m_gpImage = image;
        }

        public Image getGPImage()
        {
            return m_gpImage;
        }

        public void setMounted(bool mounted)
        {
            m_mounted = mounted;
        }

        public bool getMounted()
        {
            return m_mounted;
        }

        /// <summary>
        /// Scores every view again (LPManager.CalculateScores_BLOB), the symmetry of the centre
        /// view by the method of the shape category, then the grades.
        /// </summary>
        public void RecalculateScores()
        {
            for (int i = 0; i < Positions; i++)
            {
                int spots = 0;
                int brightness = 0;
                using (Bitmap image = getRawImage(i))
                {
                    if (image != null)
                    {
                        LPManager.CalculateScores_BLOB(image, ref spots, ref brightness);
                    }
                }
                m_numSpots[i] = spots;
                m_brightness[i] = brightness;
            }
            using (Bitmap centre = getRawImage(0))
            {
                m_rotationalSymScore = centre == null ? 0 : LPManager.RotationalSymmetry(centre, IsRound(getStoneInfoText("ShapeCatName")));
            }
            UpdateScales();
        }

        /// <summary>
        /// Grades the totals and the symmetry score against the LP_* thresholds of the shape
        /// category: Round uses the Round set, Square the Fancy set, Cushion Fancy2 and any other
        /// category Fancy3. A value at a threshold reaches that grade.
        /// </summary>
        public void UpdateScales()
        {
            string cat = getStoneInfoText("ShapeCatName").Trim().ToUpperInvariant();
            if (cat == "ROUND")
            {
                LightReturnScale = Grade(getTotalNumSpots(), Settings.LP_Light_Return_Round_EX, Settings.LP_Light_Return_Round_VG, Settings.LP_Light_Return_Round_G);
                ScintillationScale = Grade(getTotalBrightness(), Settings.LP_Scintillation_Round_EX, Settings.LP_Scintillation_Round_VG, Settings.LP_Scintillation_Round_G);
                OpticalSymmetryScale = Grade(m_rotationalSymScore, Settings.LP_Optical_Symmetry_Round_EX, Settings.LP_Optical_Symmetry_Round_VG, Settings.LP_Optical_Symmetry_Round_G);
            }
            else if (cat == "SQUARE")
            {
                LightReturnScale = Grade(getTotalNumSpots(), Settings.LP_Light_Return_Fancy_EX, Settings.LP_Light_Return_Fancy_VG, Settings.LP_Light_Return_Fancy_G);
                ScintillationScale = Grade(getTotalBrightness(), Settings.LP_Scintillation_Fancy_EX, Settings.LP_Scintillation_Fancy_VG, Settings.LP_Scintillation_Fancy_G);
                OpticalSymmetryScale = Grade(m_rotationalSymScore, Settings.LP_Optical_Symmetry_Fancy_EX, Settings.LP_Optical_Symmetry_Fancy_VG, Settings.LP_Optical_Symmetry_Fancy_G);
            }
            else if (cat == "CUSHION")
            {
                LightReturnScale = Grade(getTotalNumSpots(), Settings.LP_Light_Return_Fancy2_EX, Settings.LP_Light_Return_Fancy2_VG, Settings.LP_Light_Return_Fancy2_G);
                ScintillationScale = Grade(getTotalBrightness(), Settings.LP_Scintillation_Fancy2_EX, Settings.LP_Scintillation_Fancy2_VG, Settings.LP_Scintillation_Fancy2_G);
                OpticalSymmetryScale = Grade(m_rotationalSymScore, Settings.LP_Optical_Symmetry_Fancy2_EX, Settings.LP_Optical_Symmetry_Fancy2_VG, Settings.LP_Optical_Symmetry_Fancy2_G);
            }
            else
            {
                LightReturnScale = Grade(getTotalNumSpots(), Settings.LP_Light_Return_Fancy3_EX, Settings.LP_Light_Return_Fancy3_VG, Settings.LP_Light_Return_Fancy3_G);
                ScintillationScale = Grade(getTotalBrightness(), Settings.LP_Scintillation_Fancy3_EX, Settings.LP_Scintillation_Fancy3_VG, Settings.LP_Scintillation_Fancy3_G);
                OpticalSymmetryScale = Grade(m_rotationalSymScore, Settings.LP_Optical_Symmetry_Fancy3_EX, Settings.LP_Optical_Symmetry_Fancy3_VG, Settings.LP_Optical_Symmetry_Fancy3_G);
            }
        }

        private static string Grade(double value, double excellent, double veryGood, double good)
        {
            if (value >= excellent)
            {
                return Excellent;
            }
            if (value >= veryGood)
            {
                return VeryGood;
            }
            return value >= good ? Good : Fair;
        }

        /// <summary>Rank of a grade, 3 for EXCELLENT down to 0 for FAIR or anything else.</summary>
        internal static int GradeRank(string grade)
        {
            switch (grade)
            {
                case Excellent:
                    return 3;
                case VeryGood:
                    return 2;
                case Good:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>Round stones use the eight-fold symmetry method, all others the four-fold one.</summary>
        internal static bool IsRound(string shapeCatName)
        {
            return shapeCatName != null && shapeCatName.Trim().ToUpperInvariant() == "ROUND";
        }

        public void Dispose()
        {
            lock (m_rawImages)
            {
                for (int i = 0; i < Positions; i++)
                {
                    if (m_rawImages[i] != null)
                    {
                        m_rawImages[i].Dispose();
                        m_rawImages[i] = null;
                    }
                }
            }
        }
    }
}
