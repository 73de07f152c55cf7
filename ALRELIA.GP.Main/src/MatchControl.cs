/*
 * Verifies the stone in the scanner against a stored record, which SetGPRecord must supply before
 * Verify runs. Verify captures the stone at 0° and 180° through Capture and turns each image into
 * a SourceItem with Item. ScoreAll and AddPair then score every live view against every stored
 * image, filling the shared pairs list and the pairItems map. A weak score can lead to a laser
 * re-tune or an XY search, each followed by a new 0° capture and a full rescore, after which
 * ShowResult picks the best pair and sets pass. set_empty_status and Reset clear that shared state
 * between tries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.GPMATCH.GPMATCH;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Main.Dialogs;

namespace ALRELIA.GP.Main
{
    /// <summary>
    /// Verifies the stone in the scanner against one stored record: captures it at 0° and 180°,
    /// scores each view against each stored image, and shows the best pair with its verdict by the
    /// shape's 1:1 thresholds, the two fingerprints and the score of every pair.
    /// </summary>
    public partial class MatchControl : UserControl
    {
        /// <summary>
        /// Kept for capturing here and handed on to DetailsDialog; the owner creates and keeps
        /// them.
        /// </summary>
        protected CaptureManager m_CaptureManager;
        protected IsiDeviceManager m_IsiDeviceManager;
        protected CameraManager m_CameraManager;
        protected AutoAlignManager m_AutoAlignManager;
        /// <summary>
        /// Protected so MatchControlwithSec can read the record's DiamondCode after a successful
        /// Verify.
        /// </summary>
        protected GPRecord gpRecord;

        /// <summary>
        /// Scores from the latest ScoreAll, with one entry for each pair whose live and stored
        /// images both exist; each ScoreAll call rebuilds the list.
        /// </summary>
        private List<PairMatchingResult> pairs;
        /// <summary>
        /// Maps a pair name to its {live, stored} items, so ShowResult can find the images behind
        /// the best score.
        /// </summary>
        private Dictionary<string, SourceItem[]> pairItems;
        /// <summary>
        /// Images and score of the best pair; they stay null and 0 until ShowResult runs.
        /// </summary>
        private SourceItem retLiveItem;
        private SourceItem retDBItem;
        private int retScore;
        /// <summary>
        /// Filled by the last Capture through its ref argument and saved as
        /// matchResults.powerLevel.
        /// </summary>
        private int CaptureLaserPower;
        private MatchResults matchResults;
        /// <summary>
        /// Shows the score as a tooltip over the verdict icon.
        /// </summary>
        private ToolTip tt = new ToolTip();

        /// <summary>True when the last verification reached the Pass threshold.</summary>
        public bool pass = false;

        public MatchControl(CaptureManager a_CaptureManager, IsiDeviceManager a_IsiDeviceManager, CameraManager a_CameraManager, AutoAlignManager a_AutoAlignManager)
        {
            m_CaptureManager = a_CaptureManager;
            m_IsiDeviceManager = a_IsiDeviceManager;
            m_CameraManager = a_CameraManager;
            m_AutoAlignManager = a_AutoAlignManager;
            InitializeComponent();
        }

        /// <summary>The stored record the next Verify checks the stone against.</summary>
        public void SetGPRecord(GPRecord record)
        {
            gpRecord = record;
            stoneNumberLinkLabel.Text = record.StoneNumber;
            datelabel.Text = record.DateCreated.ToString("M/dd/yy  hh:mm tt");
            dbPictureBox.Image = record.GpImage;
        }

        /// <summary>
        /// Captures and scores the stone. A weak best score first re-tunes the laser to the stored
        /// spot count and, when set up, searches the XY stage, each followed by a new 0° capture.
        /// False when no result came out: no capture, the operator chose to reposition the stone,
        /// or the image processing failed.
        /// </summary>
        public virtual bool Verify()
        {
            set_empty_status();
            Logging.LogMessage("*** STARTING VERIFY FENDEVO *** Stone Number: " + gpRecord.StoneNumber + " GP ID: " + gpRecord.DiamondCode);
            try
            {
                // The 0° capture comes first so a poor image can stop the run before the stone is
                // turned.
                Image img0 = Capture(true);
                SourceItem live = Item(img0);
                if (live == null)
                {
                    MessageBox.Show("No Fendevo image was captured. Please check the laser and try again.", Error.ErrorStr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // Choosing OK ends the run without a result so the operator can reposition the
                // stone. Choosing Cancel clears the flag and scores this capture as it is.
                if (live.getInsufficientSpots())
                {
                    DialogResult result = MessageBox.Show("The Fendevo produced fewer reflections than expected." + Environment.NewLine + "By clicking \"OK\" system will let you to attempt to find a better position, where the stone will produce more reflections.  If this message persists, and the stone is aligned properly, click \"Cancel\" and save the Fendevo image.", "", MessageBoxButtons.OKCancel);
                    if (result == DialogResult.OK)
                    {
                        return false;
                    }
                    live.setInsufficientSpots(false);
                }
                // The 180° view is used even when it yields no image; AddPair then skips its two
                // pairs.
                Image img180 = Capture(false);
                // Puts the yaw back at zero, so the re-tune and XY-search captures below are taken
                // at 0°.
                IsiDeviceManager.MoveToZeroPosition_Yaw();
                SourceItem live180 = Item(img180);

                // Stored views reuse the feature counts saved with the record instead of computing
                // them again. The second stored image is optional, and without it only the two
                // pairs against db are scored.
                SourceItem db = new SourceItem((Bitmap)gpRecord.GpImage, gpRecord.NbNeurons, gpRecord.DistinctRays, gpRecord.DistinctShadows, gpRecord.NbBlocks8, gpRecord.DistinctAngles);
                SourceItem db180 = null;
                if (gpRecord.GpImage2 != null)
                {
                    db180 = new SourceItem((Bitmap)gpRecord.GpImage2, gpRecord.NbNeurons2, gpRecord.DistinctRays2, gpRecord.DistinctShadows2, gpRecord.NbBlocks82, gpRecord.DistinctAngles2);
                }
                if (!ScoreAll(live, live180, db, db180))
                {
                    return false;
                }

                // Re-tunes the laser only when the best score is low, the record has enough stored
                // spots, and the spot counts differ by more than MinSpotsDiff percent. For
                // example, with 20 stored spots and 14 captured, |20 − 14| / 20 = 0.3, which
                // exceeds a MinSpotsDiff of 20 (0.2).
                if (pairs.Max(p => p.VerifyPerc) < Settings.MinMatchPercentage && db.AvgNbBlocks8 >= Settings.MinSpotsOriginal
                    && (double)Math.Abs(db.AvgNbBlocks8 - live.AvgNbBlocks8) / db.AvgNbBlocks8 > Settings.MinSpotsDiff / 100.0)
                {
                    Logging.LogMessage("Laser Adjustment is Needed! Stored spots: " + db.AvgNbBlocks8 + " captured spots: " + live.AvgNbBlocks8);
                    // If the re-tune fails or the new capture gives no image, the pattern match
                    // fails and the earlier scores are kept.
                    if (m_CaptureManager.dolaserAdjustment(db.AvgNbBlocks8) && Item(Capture(true)) is SourceItem again)
                    {
                        // Only the 0° view is replaced; live180 keeps its first capture and is
                        // scored again unchanged.
                        img0 = again.Image;
                        live = again;
                        if (!ScoreAll(live, live180, db, db180))
                        {
                            return false;
                        }
                    }
                }
                // Uses a fixed floor of 60% and runs after any laser re-tune, so it sees the
                // scores that re-tune produced.
                if (pairs.Max(p => p.VerifyPerc) < 60 && Settings.CurrentAutoAlignMode != AutoAlignMode.Normal && Settings.UseDesperateXY)
                {
                    Logging.LogMessage("Deep Mining XY is needed! Score = " + pairs.Max(p => p.VerifyPerc));
                    if (m_CaptureManager.doDeepMiningXY())
                    {
                        // This capture goes straight to the camera at the configured power instead
                        // of through Capture, so CaptureLaserPower keeps the value from the
                        // earlier capture.
                        img0 = BitmapManager._ISiProcessImage(m_CameraManager.CaptureBMP(), LaserManager.RawPowerLevel(Settings.PowerLevel), 0);
                        live = Item(img0);
                        if (!ScoreAll(live, live180, db, db180))
                        {
                            return false;
                        }
                    }
                }

                ShowResult();
                // The verdict text is read back from the label ShowResult has just set.
                matchResults = new MatchResults
                {
                    stoneNumber = gpRecord.StoneNumber,
                    diamondCode = gpRecord.DiamondCode,
                    score = retScore,
                    powerLevel = CaptureLaserPower,
                    verifyResult = matchResultLabel.Text,
                    bitmap = (Bitmap)img0,
                    bitmap180 = (Bitmap)img180
                };
            }
            catch (ScannerNotCalibratedException)
            {
                MessageBox.Show(this, "Fendevo capture is not allowed unless the scanner has been calibrated.", "Scanner", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (Exception ex)
            {
                Logging.LogException(ex);
                MessageBox.Show(this, ex.Message, Error.ErrorStr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Runs only after a finished verification, because every failure path above has
            // already returned false.
            if (pass && Settings.ShowCompareDialogAfterVerify)
            {
                new CompareDialog(retLiveItem, retDBItem, gpRecord, retScore, true, true).ShowDialog(this);
            }
            return true;
        }

        /// <summary>The fingerprint of the stone as it lies (normal) or turned 180°.</summary>
        private Image Capture(bool normal)
        {
            // Outputs the device call requires; they are not read afterwards.
            double simScore = 0;
            string simMsg = "";
            // false selects the camera for the turned view, and the finally block switches back to
            // the normal camera even if the capture throws.
            m_CameraManager.ChangeCameraDevice(normal);
            try
            {
                return m_IsiDeviceManager.Fendevo(gpRecord.ShapeName, gpRecord.ShapeCatName, ref simScore, ref simMsg, ref CaptureLaserPower, (double)gpRecord.Weight);
            }
            finally
            {
                m_CameraManager.ChangeCameraDevice(true);
            }
        }

        private SourceItem Item(Image img)
        {
            // A missing capture is passed on as null, which Verify and AddPair both check for.
            if (img == null)
            {
                return null;
            }
            // Computes the features of the live image; the shadow tolerance depends on the
            // record's shape category.
            SourceItem item = new SourceItem((Bitmap)img);
            item.CalculateRects();
            item.CreateAllShadows(Config.getTolerance(gpRecord.ShapeCatName));
            return item;
        }

        /// <summary>
        /// Scores every live view against every stored image (first the live, then the stored
        /// orientation in the pair's name). False after telling the operator when scoring fails.
        /// </summary>
        private bool ScoreAll(SourceItem live, SourceItem live180, SourceItem db, SourceItem db180)
        {
            // New collections on every call, so a rescore after a retry replaces all earlier
            // scores.
            pairs = new List<PairMatchingResult>();
            pairItems = new Dictionary<string, SourceItem[]>();
            // && stops at the first pair whose scoring fails and leaves the remaining pairs
            // unscored.
            return AddPair("0_vs_0", live, db) && AddPair("180_vs_0", live180, db) && AddPair("0_vs_180", live, db180) && AddPair("180_vs_180", live180, db180);
        }

        private bool AddPair(string name, SourceItem live, SourceItem stored)
        {
            // A missing image skips the pair without counting as a failure.
            if (live == null || stored == null)
            {
                return true;
            }
            List<Point> matches = new List<Point>();
            int percent = 0;
            double shift = 0;
            // -1 means image processing failed. percent receives the score, while matches and
            // shift are not used here.
            if (Compare.GetOneToOneScore(live, stored, ref matches, ref percent, ref shift) == -1)
            {
                Logging.LogMessage("Image Process error encounter, stop the action");
                MessageBox.Show("Error encountered in Image Processing. Please try again.", Error.ErrorStr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            pairs.Add(new PairMatchingResult { Verify_VS = name, VerifyPerc = percent, Src_Spot = stored.AvgNbBlocks8, Capture_Spot = live.AvgNbBlocks8 });
            pairItems[name] = new[] { live, stored };
            return true;
        }

        /// <summary>Shows the best pair (the first listed of equals) and its verdict.</summary>
        private void ShowResult()
        {
            // OrderByDescending is a stable sort, so with 72, 72 and 50 for 0_vs_0, 180_vs_0 and
            // 0_vs_180, the pair 0_vs_0 wins.
            PairMatchingResult best = pairs.OrderByDescending(p => p.VerifyPerc).First();
            retScore = best.VerifyPerc;
            retLiveItem = pairItems[best.Verify_VS][0];
            retDBItem = pairItems[best.Verify_VS][1];
            livePictureBox.Image = retLiveItem.Image;
            dbPictureBox.Image = retDBItem.Image;

            string verdict = CompareDialog.Verdict(gpRecord.ShapeCatName, gpRecord.ShapeName, retScore);
            // pass is set only by an exact "Pass" verdict.
            pass = verdict == "Pass";
            matchResultLabel.Text = verdict;
            matchPercLabel.Text = retScore + "%";
            // Three icons: Pass, Inconclusive, and the failed icon for any other verdict.
            resultPictureBox.Image = pass ? Properties.Resources.passed1 : verdict == "Inconclusive" ? Properties.Resources.warning1 : Properties.Resources.failed1;
            tt.SetToolTip(resultPictureBox, retScore + "%");
            // The grid shows every pair or only the best one, depending on
            // DataManager.ListAllMatches().
            AllImagesVerifyResult.DataSource = DataManager.ListAllMatches() ? pairs : new List<PairMatchingResult> { best };
            Logging.LogMessage("Verify " + gpRecord.StoneNumber + ": " + best.Verify_VS + " " + retScore + "% " + verdict);
        }

        /// <summary>Enables the comparison of the result.</summary>
        public void enable_button()
        {
            // Stays disabled until a result exists to compare.
            compareButton.Enabled = retLiveItem != null;
        }

        /// <summary>Clears the result before another try; the record stays.</summary>
        public virtual void set_empty_status()
        {
            // Virtual so the subclass can also clear its own pictures.
            pass = false;
            matchResults = null;
            retLiveItem = null;
            retDBItem = null;
            retScore = 0;
            livePictureBox.Image = null;
            resultPictureBox.Image = null;
            matchResultLabel.Text = "";
            matchPercLabel.Text = "";
            AllImagesVerifyResult.DataSource = null;
            compareButton.Enabled = false;
        }

        /// <summary>Clears the result and the record.</summary>
        public void Reset()
        {
            set_empty_status();
            // After this, a record must be set again with SetGPRecord before the next Verify.
            gpRecord = null;
            dbPictureBox.Image = null;
            stoneNumberLinkLabel.Text = "";
            datelabel.Text = "";
        }

        /// <summary>The last verification's outcome; null when none since Reset.</summary>
        public MatchResults GetMatchResults()
        {
            return matchResults;
        }

        private void compareButton_Click(object sender, EventArgs e)
        {
            // Uses the same items and score as the dialog opened after Verify, but with false as
            // its first flag.
            new CompareDialog(retLiveItem, retDBItem, gpRecord, retScore, false, true).ShowDialog(this);
        }

        private void stoneNumberLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the details for the stock number currently shown in the link label.
            new DetailsDialog(stoneNumberLinkLabel.Text, false, m_IsiDeviceManager, m_CameraManager, m_AutoAlignManager, m_CaptureManager).ShowDialog(this);
        }
    }
}
