/*
 * Search runs inside the Shown handler on the UI thread. It builds the live image's rays and
 * shadows once, then builds one parameterized query from the shape category, the optional
 * locations and the size tolerances. It scores every row the query returns, and the dialog closes
 * afterwards. Progress stays visible only because each row pumps pending window messages. The
 * static resultsList is the only output, and it is set to null first, so a caller reading it after
 * the dialog closes sees null after a failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALRELIA.GP.Common;
using ALRELIA.GP.GPMATCH.GPMATCH;
using ALRELIA.GP.Logic.Managers;

namespace ALRELIA.GP.GPMATCH
{
    /// <summary>
    /// The 1:N search the search screen falls back on: scores a live image against every record
    /// (both orientations) of the shape category at the given locations whose sizes lie within
    /// the configured tolerances, while showing progress. resultsList then holds the results in
    /// 101 buckets by score and ContextManager.SearchTime the time taken; the dialog closes itself.
    /// </summary>
    public partial class Searching : Form
    {
        /// <summary>
        /// Indexed by score from 0 to 100, and a slot stays null when no record scored exactly
        /// that. Because it is static, every instance shares it and each new search overwrites it.
        /// </summary>
        public static List<Result>[] resultsList;

        private readonly Bitmap liveImage;
        private readonly string shapeCat;
        private readonly decimal weight, dim1, dim2, depth;
        private readonly List<string> locations;

        public Searching(Bitmap liveImage0, string shapeCat, decimal weight, decimal dim1, decimal dim2, decimal depth, List<string> locations)
        {
            InitializeComponent();
            liveImage = liveImage0;
            this.shapeCat = shapeCat;
            this.weight = weight;
            this.dim1 = dim1;
            this.dim2 = dim2;
            this.depth = depth;
            this.locations = locations;
            resultsList = null;
        }

        private void Searching_Shown(object sender, EventArgs e)
        {
            // Paints the label and the marquee now, because Search blocks the UI thread until it
            // finishes.
            Refresh();
            try
            {
                Search();
            }
            catch (Exception ex)
            {
                // A failed search leaves no results; the search screen then shows none.
                ALRELIA.GP.gpConfig.Logging.LogException(ex);
                resultsList = null;
            }
            Close();
        }

        private void Search()
        {
            Stopwatch watch = Stopwatch.StartNew();
            resultsList = null;
            // Without an image there are no results, but the elapsed time is still recorded.
            if (liveImage == null)
            {
                ContextManager.SearchTime = watch.Elapsed;
                return;
            }
            // The live rays and shadows are built once here and reused for every row, and the
            // shadows depend on the category's tolerance.
            SourceItem live = new SourceItem(liveImage);
            live.CalculateRects();
            live.CreateAllShadows(Config.getTolerance(shapeCat));
            byte[] liveShadows = Helper.GetBytes(live.shadowsList.ToArray());

            SqlCommand cmd = new SqlCommand();
            string sql = "SELECT StoneNumber, LocationCode, ShapeName, ShapeCategoryName, DateCreated, Weight, Dimension1, Dimension2, Depth, LostOrStolen, " +
                "NbNeurons, DistinctRays, DistinctShadows, NbBlocks8, DistinctRays2, DistinctShadows2, NbBlocks82 " +
                "FROM Fendevos WHERE ShapeCategoryName = @shapeCat";
            cmd.Parameters.AddWithValue("@shapeCat", shapeCat ?? "");
            if (locations != null && locations.Count > 0)
            {
                // Each location gets its own parameter, so two locations give "LocationCode IN
                // (@loc0, @loc1)". A null or empty list leaves locations unfiltered.
                sql += " AND LocationCode IN (" + string.Join(", ", locations.Select((l, i) => "@loc" + i)) + ")";
                for (int i = 0; i < locations.Count; i++)
                {
                    cmd.Parameters.AddWithValue("@loc" + i, locations[i]);
                }
            }
            // Weight must lie within its range, while the three dimensions also accept a stored 0.
            // Any size passed as 0 adds no condition.
            sql += Range(cmd, "Weight", weight, Config.WeightTolerance, false);
            sql += Range(cmd, "Dimension1", dim1, Config.Dim1Tolerance, true);
            sql += Range(cmd, "Dimension2", dim2, Config.Dim2Tolerance, true);
            sql += Range(cmd, "Depth", depth, Config.DepthTolerance, true);
            cmd.CommandText = sql;

            List<Result>[] buckets = new List<Result>[101];
            using (SqlConnection con = new SqlConnection(Db.Main))
            {
                cmd.Connection = con;
                con.Open();
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        // The record's first orientation is always scored. The second is scored
                        // only when NbBlocks82 is not null, and the better of the two scores is
                        // kept.
                        int score = Score(live, liveShadows, r, "");
                        if (r["NbBlocks82"] != DBNull.Value)
                        {
                            score = Math.Max(score, Score(live, liveShadows, r, "2"));
                        }
                        // The direct casts need non-null values. A null in one of those columns
                        // throws, and Searching_Shown logs it and leaves resultsList null.
                        Result result = new Result
                        {
                            stoneNumber = (string)r["StoneNumber"],
                            LocationCode = r["LocationCode"].ToString(),
                            Shape = r["ShapeName"].ToString(),
                            ShapeCat = r["ShapeCategoryName"].ToString(),
                            NbNeurons = (int)r["NbNeurons"],
                            DateCreated = (DateTime)r["DateCreated"],
                            Weight = (decimal)r["Weight"],
                            Dim1 = (decimal)r["Dimension1"],
                            Dim2 = (decimal)r["Dimension2"],
                            Depth = (decimal)r["Depth"],
                            LostOrStolen = (bool)r["LostOrStolen"]
                        };
                        if (buckets[score] == null)
                        {
                            buckets[score] = new List<Result>();
                        }
                        buckets[score].Add(result);
                        // Lets the marquee animate and the window repaint between rows.
                        Application.DoEvents();
                    }
                }
            }
            // Published only after every row has been read, so a failure midway leaves resultsList
            // null.
            resultsList = buckets;
            ContextManager.SearchTime = watch.Elapsed;
        }

        /// <summary>
        /// The match percentage of the live item against one stored orientation (suffix "" or
        /// "2"), reckoned as the search screen does: matched spots over the smaller spot count.
        /// </summary>
        private static int Score(SourceItem live, byte[] liveShadows, IDataRecord r, string suffix)
        {
            int spotsMatched = 0;
            int exactMatched = 0;
            int matched = Compare.Local_compareOneToOne(live.raysList.ToArray(), (byte[])r["DistinctRays" + suffix], liveShadows,
                (byte[])r["DistinctShadows" + suffix], ref spotsMatched, ref exactMatched);
            // The divisor is the smaller of the live and stored spot counts, and at least 1 so the
            // division cannot fail. For example, 30 matched with live 50 and stored 40 gives
            // 100*30/40 = 75. The division truncates, and 45 matched over 40 would give 112, which
            // is cut to 100.
            int spots = Math.Max(1, Math.Min(live.AvgNbBlocks8, (int)r["NbBlocks8" + suffix]));
            return Math.Min(100, 100 * matched / spots);
        }

        /// <summary>
        /// A size filter: value ± tolerance; dimensions also accept records without that size
        /// (0). A value of 0 adds no filter.
        /// </summary>
        private static string Range(SqlCommand cmd, string column, decimal value, decimal tolerance, bool allowZero)
        {
            if (value == 0)
            {
                return "";
            }
            // Parameters are named after the column. For example, a Weight of 1.50 with tolerance
            // 0.05 binds @WeightLow to 1.45 and @WeightHigh to 1.55, and both ends are inclusive.
            cmd.Parameters.AddWithValue("@" + column + "Low", value - tolerance);
            cmd.Parameters.AddWithValue("@" + column + "High", value + tolerance);
            string range = column + " >= @" + column + "Low AND " + column + " <= @" + column + "High";
            // The inner parentheses keep the OR inside this condition, so a 0 dimension bypasses
            // only its own range.
            return allowZero ? " AND ((" + range + ") OR " + column + " = 0)" : " AND " + range;
        }
    }
}
