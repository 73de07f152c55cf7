using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.GPMATCH.GPMATCH;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;

namespace ALRELIA.GP.Main.Dialogs
{
    /// <summary>
    /// Shows a new fingerprint (left) beside a stored one (right) with the spots that matched
    /// circled, the score and the stored stone. The verdict is shown for a result just produced;
    /// with allowSave the comparison can be saved as a verification of the stored stone.
    /// </summary>
    public partial class CompareDialog : Form
    {
        /// <summary>
        /// Set by CompareFendevo before it opens the dialog: the left side is then the stored
        /// record m_gprecord2, not a new capture. Both are cleared once read.
        /// </summary>
        public static bool FromCompairFendevo = false;
        public static GPRecord m_gprecord2 = null;

        private readonly SourceItem srcItem;
        private readonly int score;
        private readonly GPRecord record;
        private string verdict;

        public CompareDialog(SourceItem src, SourceItem db, GPRecord record, int score, bool showResult, bool allowSave)
            : this(src, db, score)
        {
            this.record = record;
            dbLabel.Text = "Stock #: " + record.StoneNumber + Environment.NewLine + record.ShapeName + "  " + record.Weight.ToString("0.00") + " ct  "
                + record.DateCreated.ToString("M/dd/yy");
            ShowVerdict(record.ShapeCatName, record.ShapeName, showResult);
            saveButton.Visible = allowSave;
        }

        /// <summary>A new capture against a Polaroid registration, which has no stone to save a verification to.</summary>
        public CompareDialog(SourceItem src, SourceItem db, PolaroidData polaroid, int score, bool showResult, bool allowSave)
            : this(src, db, score)
        {
            dbLabel.Text = "Polaroid" + Environment.NewLine + polaroid.Shape + "  " + polaroid.Weight.ToString("0.00") + " ct";
            ShowVerdict(polaroid.ShapeCat, polaroid.Shape, showResult);
        }

        private CompareDialog(SourceItem src, SourceItem db, int score)
        {
            InitializeComponent();
            srcItem = src;
            this.score = score;
            if (FromCompairFendevo && m_gprecord2 != null)
            {
                srcLabel.Text = "Stock #: " + m_gprecord2.StoneNumber + Environment.NewLine + m_gprecord2.ShapeName + "  "
                    + m_gprecord2.Weight.ToString("0.00") + " ct  " + m_gprecord2.DateCreated.ToString("M/dd/yy");
            }
            FromCompairFendevo = false;
            m_gprecord2 = null;

            srcPictureBox.Image = Marked(src, db);
            dbPictureBox.Image = Marked(db, src);
            scoreLabel.Text = score + "%";
            spotsLabel.Text = "Spots: " + (src == null ? 0 : src.AvgNbBlocks8) + " / " + (db == null ? 0 : db.AvgNbBlocks8);
        }

        private void ShowVerdict(string shapeCat, string shapeName, bool showResult)
        {
            verdict = Verdict(shapeCat, shapeName, score);
            resultLabel.Text = verdict;
            resultLabel.Visible = showResult;
        }

        /// <summary>
        /// "Pass", "Inconclusive" or "Fail" of a verification score by the shape category's
        /// thresholds (step cuts and Kessler 81 as CompareFendevo holds them).
        /// </summary>
        internal static string Verdict(string shapeCat, string shapeName, int score)
        {
            bool isEmerald = (shapeName ?? "").ToLower().Contains("emerald");
            bool isKessler81 = shapeName == "Kessler 81";
            if (score >= DataManager.get_Thresholds(shapeCat, MatchingType.OldShape, isEmerald, isKessler81))
                return "Pass";
            if (score >= DataManager.get_Thresholds(shapeCat, MatchingType.GSI2, isEmerald, isKessler81))
                return "Inconclusive";
            return "Fail";
        }

        /// <summary>A copy of a's image with the spots that match b circled; null without an image.</summary>
        private static Bitmap Marked(SourceItem a, SourceItem b)
        {
            if (a == null || a.Image == null)
            {
                return null;
            }
            Bitmap marked = new Bitmap(a.Image);
            List<Point> matches = new List<Point>();
            int percent = 0;
            double shift = 0;
            Compare.GetOneToOneScore(a, b, ref matches, ref percent, ref shift);
            int r = Math.Max(4, Math.Min(marked.Width, marked.Height) / 60);
            using (Graphics g = Graphics.FromImage(marked))
            using (Pen pen = new Pen(Color.Lime, 2))
            {
                foreach (Point p in matches)
                {
                    g.DrawEllipse(pen, p.X - r, p.Y - r, 2 * r, 2 * r);
                }
            }
            return marked;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            VerifyManager.SaveVerification(record.StoneNumber, record.DiamondCode, Config.LocationCode,
                ContextManager.CurrentUser == null ? "" : ContextManager.CurrentUser.LoginName, score, Settings.PowerLevel, verdict,
                Environment.MachineName, "", srcItem.Image, null);
            saveButton.Enabled = false;
            MessageBox.Show("Verification saved for Stock #: " + record.StoneNumber, "Compare", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
