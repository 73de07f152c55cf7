/*
 * Looks up two stone records by stock number and scores how closely their GP images match.
 * btnVerify_Click loads gpRecord and gpRecord2 either from the local store or through the web
 * service, saving web results locally when no local copy exists, and then calls Verify. Verify
 * builds a SourceItem for each record's GpImage and, where present, GpImage2, scores every
 * available pairing with getMatchScore and keeps the highest. The best score is compared with
 * shape-dependent thresholds to show Pass, Inconclusive or Fail, and the pairings are bound to the
 * grid. The grid's View Match button and the Compare button reopen pairs using the items and
 * scores that Verify left in the fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Web.SolreNo;
using ALRELIA.GP.GPMATCH.GPMATCH;
using ALRELIA.GP.Logic.Managers.WS;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpIsiDevice;


namespace ALRELIA.GP.Main.Dialogs
{
    public partial class CompareFendevo : Form
    {
        /// <summary>
        /// gpRecord comes from the first input group and is shown in pictureBox1; gpRecord2 comes
        /// from the second group and is shown in pictureBox2. Verify dereferences both at once, so
        /// both must be set first.
        /// </summary>
        private GPRecord gpRecord;
        private GPRecord gpRecord2;
        private IsiDeviceManager m_IsiDeviceManager;
        private CaptureManager m_CaptureManager;
        private CameraManager m_CameraManager;
        private AutoAlignManager m_AutoAlignManager;
        public  static int current_mathcing_score = 0;
        private bool newMode = true;
        
        /// <summary>
        /// The dbItem pair is built from gpRecord and the srcItem pair from gpRecord2. The 180
        /// items come from GpImage2 and stay null when a record has none.
        /// </summary>
        private SourceItem srcItem;
        private SourceItem srcItem180;
        private SourceItem dbItem;
        private SourceItem dbItem180;
        /// <summary>
        /// These hold the pair behind the highest score and are read by compareButton_Click and by
        /// the dialog shown on a pass.
        /// </summary>
        private SourceItem retsrcItem;
        private SourceItem retDBItem;
        /// <summary>
        /// In each name the first number refers to the srcItem side (second record) and the second
        /// to the dbItem side (first record); for example, score_0_vs_180 scores dbItem180 against
        /// srcItem. A score stays 0 when its pairing is skipped for lack of a GpImage2.
        /// </summary>
        private int score_0_vs_0 = 0;
        private int score_0_vs_180 = 0;
        private int score_180_vs_0 = 0;
        private int score_180_vs_180 = 0;
        private int retScore = 0;

        private int failure_shown_counter = 1;
        private int CaptureLaserPower;

        ToolTip tt = new ToolTip();

        /// <summary>
        /// Set true only when the best score reaches the OldShape threshold; it is reset by
        /// ClearFeilds and again by Verify before the threshold test.
        /// </summary>
        public bool pass = false;

        public CompareFendevo()
        {
            InitializeComponent();
        }
       
        private void btnVerify_Click(object sender, EventArgs e)
        {
           

            try
            {                                
                // The button stays disabled while lookups and matching run; each exit below
                // (validation failure, missing record, failed Verify, exception) re-enables it.
                btnVerify.Enabled = false;

                // Trim makes whitespace-only input count as empty, so a stock number of spaces is
                // rejected before any lookup.
                if (stoneNumbertextBox.Text.Trim() == "" || stoneNumbertextBox2.Text.Trim() == "")
                {
                    MessageBox.Show("Stone numbers for both records are required.", "Required", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    btnVerify.Enabled = true;
                    return;
                }

                // When unchecked, the lookup is local by stock number only and the ID type box is
                // ignored; when checked, the web service is queried with the chosen ID type.
                if (chkUseGlobalDB.Checked==false)
                {
                    gpRecord = DataManager.GetGPRecord(stoneNumbertextBox.Text.Trim());
                }
                else
                {                        
                    IDType idtype = IDType.FendevoID;

                    // The ALRELIA certificate number is used only when the selected item's text
                    // contains "ALRELIA". With no selection the lookup uses the Fendevo ID.
                    if (cmbStoneIDtype.SelectedItem != null && cmbStoneIDtype.SelectedItem.ToString().Contains("ALRELIA") == true)
                        idtype = IDType.ALRELIACert; 
                    
                     gpRecord = null;
                     // At location code "FBI1" the web service is never called, so gpRecord stays
                     // null and the not-found message below follows.
                     if (Config.LocationCode != "FBI1")
                     {
                         gpRecord = WSManager.GetGPRecord(stoneNumbertextBox.Text.Trim(), idtype);
                     }

                     if (gpRecord != null)
                     {
                         // The part after the first '-' of DiamondCode becomes the local sequence
                         // number, e.g. "AB-123" gives 123. A code with no '-' or a non-numeric
                         // part throws, which lands in the catch block and shows the error.
                         int seqNumber = int.Parse(gpRecord.DiamondCode.Split('-')[1]);
                         // The web record is saved locally only when no local record with the same
                         // DiamondCode exists, so repeated verification does not create
                         // duplicates.
                         GPRecord Gprecord = DataManager.GetGPRecord_by_diamondID(gpRecord.DiamondCode);
                         if (Gprecord == null)
                         {
                             DataManager.SaveLocalRecord(ContextManager.CurrentUser, gpRecord.StoneNumber, gpRecord.GpImage, gpRecord.GpImage2, gpRecord.ShapeName, gpRecord.ShapeCatName,
                                                gpRecord.GpImage, gpRecord.LotNumber, gpRecord.RoughWeight, gpRecord.RoughID, gpRecord.Weight, gpRecord.Dimension1,
                                                gpRecord.Dimension2, gpRecord.Depth, Config.LocationCode, "", "", "", "", gpRecord.Registered, gpRecord.CertNo,
                                                gpRecord.ReportLab, -1, -1, gpRecord.DiamondCode, seqNumber);
                             
                             if ( (Config.LocationCode != "FBI1") && (WSManager.CheckLabGrownFlag(gpRecord.DiamondCode) ) )
                             {
                                    DataManager.updateLabGrownFlag(gpRecord.StoneNumber);
                             }

                             DataManager.SinkLPData(gpRecord.DiamondCode, gpRecord.ShapeName, gpRecord.ShapeCatName,gpRecord.StoneNumber, gpRecord.Weight);
                         }
                         else
                         {
                             // With a local copy present, its creation date replaces the web
                             // record's, so the label shows the locally stored date.
                             gpRecord.DateCreated = Gprecord.DateCreated;
                         }
                     }
                }

                // Same steps as for the first record, using the second group's text box, checkbox
                // and ID type box.
                if (chkUseGlobalDB2.Checked==false)
                {
                    gpRecord2 = DataManager.GetGPRecord(stoneNumbertextBox2.Text.Trim());
                }
                else
                {                        
                    IDType idtype = IDType.FendevoID;

                    if (cmbStoneIDtype2.SelectedItem != null && cmbStoneIDtype2.SelectedItem.ToString().Contains("ALRELIA") == true)
                        idtype = IDType.ALRELIACert; 
                    
                     gpRecord2 = null;
                     if (Config.LocationCode != "FBI1")
                     {
                         gpRecord2 = WSManager.GetGPRecord(stoneNumbertextBox2.Text.Trim(), idtype);
                     }

                     if (gpRecord2 != null)
                     {
                         // Same DiamondCode parsing rule as for the first record; a malformed code
                         // throws into the catch block.
                         int seqNumber = int.Parse(gpRecord2.DiamondCode.Split('-')[1]);
                         GPRecord Gprecord = DataManager.GetGPRecord_by_diamondID(gpRecord2.DiamondCode);
                         if (Gprecord == null)
                         {
                             DataManager.SaveLocalRecord(ContextManager.CurrentUser, gpRecord2.StoneNumber, gpRecord2.GpImage, gpRecord2.GpImage2, gpRecord2.ShapeName, gpRecord2.ShapeCatName,
                                                gpRecord2.GpImage, gpRecord2.LotNumber, gpRecord2.RoughWeight, gpRecord2.RoughID, gpRecord2.Weight, gpRecord2.Dimension1,
                                                gpRecord2.Dimension2, gpRecord2.Depth, Config.LocationCode, "", "", "", "", gpRecord2.Registered, gpRecord2.CertNo,
                                                gpRecord2.ReportLab, -1, -1, gpRecord2.DiamondCode, seqNumber);

                             if ((Config.LocationCode != "FBI1") && (WSManager.CheckLabGrownFlag(gpRecord2.DiamondCode)))
                             {
                                 DataManager.updateLabGrownFlag(gpRecord2.StoneNumber);
                             }

                             DataManager.SinkLPData(gpRecord2.DiamondCode, gpRecord2.ShapeName, gpRecord2.ShapeCatName,gpRecord2.StoneNumber, gpRecord2.Weight);
                         }
                         else
                         {
                             gpRecord2.DateCreated = Gprecord.DateCreated;
                         }
                     }
                }

                 // Both lookups, including any local saving, run before these checks, so a missing
                 // first record does not prevent the second from being fetched and cached.
                 if (gpRecord == null)
                 {
                     MessageBox.Show("Fendevo data not found for stone number# " + stoneNumbertextBox.Text.Trim(), "Required", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                     btnVerify.Enabled = true;
                     return;
                 }
                 if (gpRecord2 == null)
                 {
                     MessageBox.Show("Fendevo data not found for stone number# " + stoneNumbertextBox2.Text.Trim(), "Required", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                     btnVerify.Enabled = true;
                     return;
                 }


                // The labels are set before Verify runs, so they show the new records even when
                // Verify returns false. The format gives an unpadded month, a two-digit day and
                // 12-hour time with AM/PM.
                stoneNumberLinkLabel.Text = gpRecord.StoneNumber;
                datelabel.Text = gpRecord.DateCreated.ToString("M/dd/yy  hh:mm tt");
                stoneNumberLinkLabel2.Text = gpRecord2.StoneNumber;
                 datelabel2.Text = gpRecord2.DateCreated.ToString("M/dd/yy  hh:mm tt");

                 // Verify returns false only when a pairing scored -1; focus then returns to the
                 // first stock number box for another try.
                 if (!Verify())
                {
                    btnVerify.Enabled = true;
                    stoneNumbertextBox.Focus();
                    return;
                }

                btnVerify.Enabled = true;

            }
            catch (Exception ex)
            {
                // The message shows the exception text and stack trace, and the exception is also
                // logged.
                MessageBox.Show("Error Occured!." + ex.Message + ex.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logging.LogException(ex);
                btnVerify.Enabled = true;
            }
        }

        /// <summary>
        /// Clearing the items and scores stops 180 scores from an earlier pair from carrying into a
        /// new pair that has no GpImage2.
        /// </summary>
        public void ClearFeilds()
        {
            srcItem = null;
            srcItem180 = null;
            dbItem = null;
            dbItem180 = null;

            retDBItem = null;

            score_0_vs_0 = 0;
            score_0_vs_180 = 0;
            score_180_vs_0 = 0;
            score_180_vs_180 = 0;

            retScore = 0;
            pass = false;
        }

        /// <summary>
        /// Returns true whenever scoring completes, whether the result is Pass, Inconclusive or
        /// Fail; the verdict itself is reported through pass and the labels.
        /// </summary>
        public bool Verify()
        {
            Logging.LogMessage("*** STARTING VERIFY FENDEVO *** time: " + System.DateTime.Now.ToString());
            Logging.LogMessage("Stone Number: " + gpRecord.StoneNumber + " and Another Stone Number: " + gpRecord2.StoneNumber);
            Logging.LogMessage("GP ID: " + gpRecord.DiamondCode + " and other GP ID: " + gpRecord2.DiamondCode);
            Logging.LogMessage("********************************");

            ClearFeilds();

            List<PairMatchingResult> AllMatchedImages = new List<PairMatchingResult>();

             //Get source neurons array from GP images (case nb =0 or 180)               
            dbItem = new SourceItem((Bitmap)gpRecord.GpImage, gpRecord.NbNeurons, gpRecord.DistinctRays, gpRecord.DistinctShadows, gpRecord.NbBlocks8, gpRecord.DistinctAngles);
            // dbItem180 is reset here as well as in ClearFeilds, so the null test below reflects
            // only the current gpRecord.
            dbItem180 = null;
            if (gpRecord.GpImage2 != null)
            {
                dbItem180 = new SourceItem((Bitmap)gpRecord.GpImage2, gpRecord.NbNeurons2, gpRecord.DistinctRays2, gpRecord.DistinctShadows2, gpRecord.NbBlocks82, gpRecord.DistinctAngles2);
            }

            srcItem = new SourceItem((Bitmap)gpRecord2.GpImage, gpRecord2.NbNeurons, gpRecord2.DistinctRays, gpRecord2.DistinctShadows, gpRecord2.NbBlocks8, gpRecord2.DistinctAngles);
            srcItem180 = null;
            if (gpRecord2.GpImage2 != null)
            {
                srcItem180 = new SourceItem((Bitmap)gpRecord2.GpImage2, gpRecord2.NbNeurons2, gpRecord2.DistinctRays2, gpRecord2.DistinctShadows2, gpRecord2.NbBlocks82, gpRecord2.DistinctAngles2);
            }
            
            // A -1 from any pairing stops Verify before the pictures, result labels, tooltip and
            // grid are updated.
            score_0_vs_0 = getMatchScore(dbItem, srcItem);
            if (score_0_vs_0 == -1)
                return false;
            
            if (srcItem180!=null)
            {
                score_180_vs_0 = getMatchScore(dbItem, srcItem180);
                if (score_180_vs_0 == -1)
                    return false;
            }
                
            if (dbItem180!=null)
            {
                score_0_vs_180 = getMatchScore(dbItem180, srcItem);
                if (score_0_vs_180 == -1)
                    return false;
            }

            // 180_vs_180 is scored only when both records have a GpImage2.
            if ((srcItem180 != null) && (dbItem180 != null))
            {
                score_180_vs_180 = getMatchScore(dbItem180, srcItem180);
                if (score_180_vs_180 == -1)
                    return false;
            }

            // Only the result objects whose score was computed are added to the list, so it holds
            // one, two or four rows.
            PairMatchingResult tmpItem = new PairMatchingResult();
            PairMatchingResult tmpItem180 = new PairMatchingResult();
            PairMatchingResult tmpItem180_2 = new PairMatchingResult();
            PairMatchingResult tmpItem180_3 = new PairMatchingResult();

            tmpItem.Verify_VS = "0_vs_0";
            tmpItem.VerifyPerc = score_0_vs_0;
            tmpItem.Src_Spot = dbItem.AvgNbBlocks8;
            tmpItem.Capture_Spot = srcItem.AvgNbBlocks8;

            AllMatchedImages.Add(tmpItem);
            if (srcItem180 != null)
            {
                tmpItem180.Verify_VS = "180_vs_0";
                tmpItem180.VerifyPerc = score_180_vs_0;
                tmpItem180.Src_Spot = dbItem.AvgNbBlocks8;
                tmpItem180.Capture_Spot = srcItem180.AvgNbBlocks8;

                AllMatchedImages.Add(tmpItem180);
            }
           
            // srcItem180 exists exactly when gpRecord2.GpImage2 does, so this test means both 180
            // items are present, matching the condition used for score_180_vs_180.
            if ((gpRecord2.GpImage2 != null) && (dbItem180 != null))
            {
                tmpItem180_2.Verify_VS = "0_vs_180";
                tmpItem180_2.VerifyPerc = score_0_vs_180;
                tmpItem180_2.Src_Spot = dbItem180.AvgNbBlocks8;
                tmpItem180_2.Capture_Spot = srcItem.AvgNbBlocks8;

                AllMatchedImages.Add(tmpItem180_2);
            
                tmpItem180_3.Verify_VS = "180_vs_180";
                tmpItem180_3.VerifyPerc = score_180_vs_180;
                tmpItem180_3.Src_Spot = dbItem180.AvgNbBlocks8;
                tmpItem180_3.Capture_Spot = srcItem180.AvgNbBlocks8;

                AllMatchedImages.Add(tmpItem180_3);
            }
            

            // OrderByDescending is a stable sort, so on a tie the earliest added row wins; for
            // example, 0_vs_0 and 180_vs_0 both at 80 choose 0_vs_0. The list always holds 0_vs_0,
            // so Result is never null here.
            PairMatchingResult Result = AllMatchedImages.OrderByDescending(I => I.VerifyPerc).FirstOrDefault();
            // When ListAllMatches is false, the grid shows only the winning row instead of every
            // pairing.
            if (!DataManager.ListAllMatches())
            {
                AllMatchedImages = new List<PairMatchingResult>();
                AllMatchedImages.Add(Result);
            }

            retScore = Result.VerifyPerc;

            // For each winning pairing, pictureBox1 gets the first record's matching image and
            // pictureBox2 the second's; retScore is reassigned with the same value the row already
            // carries.
            if (Result.Verify_VS == "0_vs_0")
            {
                retDBItem = dbItem;
                retsrcItem = srcItem;
                pictureBox2.Image = gpRecord2.GpImage;
                pictureBox1.Image = gpRecord.GpImage;

            }
            else if (Result.Verify_VS == "180_vs_0")
            {
                retScore = score_180_vs_0;
                retsrcItem = srcItem180;
                retDBItem = dbItem;
                pictureBox2.Image = gpRecord2.GpImage2;
                pictureBox1.Image = gpRecord.GpImage;
            }
            else if (Result.Verify_VS == "0_vs_180")
            {
                retScore = score_0_vs_180;
                retsrcItem = srcItem;
                retDBItem = dbItem180;
                pictureBox2.Image = gpRecord2.GpImage;
                pictureBox1.Image = gpRecord.GpImage2;
            }
            else if (Result.Verify_VS == "180_vs_180")
            {
                retScore = score_180_vs_180;
                retsrcItem = srcItem180;
                retDBItem = dbItem180;
                pictureBox2.Image = gpRecord2.GpImage2;
                pictureBox1.Image = gpRecord.GpImage2;
            }


            matchPercLabel.Text = retScore + "%";
            pass = false;

            // The emerald test is case-insensitive and matches any shape name containing
            // "emerald", while Kessler 81 needs an exact, case-sensitive name.
            bool isEmerald = false;
            if (gpRecord.ShapeName.ToLower().Contains("emerald") == true)
                isEmerald = true;
            bool isKessler81=false;
            if (gpRecord.ShapeName == "Kessler 81") isKessler81=true;

            // Two thresholds split the score into three bands. With an OldShape threshold of 70
            // and a GSI2 threshold of 50, a score of 75 passes, 60 is Inconclusive and 40 fails.
            if (retScore >= DataManager.get_Thresholds(gpRecord.ShapeCatName, MatchingType.OldShape, isEmerald, isKessler81))
            {
                resultPictureBox.Image = Main.Properties.Resources.passed1;
                matchResultLabel.Text = "Pass";
                pass = true;
            }
            else if (retScore >= DataManager.get_Thresholds(gpRecord.ShapeCatName, MatchingType.GSI2, isEmerald, isKessler81))
            {
                resultPictureBox.Image = Main.Properties.Resources.warning1;
                matchResultLabel.Text = "Inconclusive";
            }
            else
            {
                resultPictureBox.Image = Main.Properties.Resources.failed1;
                matchResultLabel.Text = "Fail";
            }

            ((System.Drawing.Bitmap)resultPictureBox.Image).MakeTransparent(Color.White);
            // An AutomaticDelay of 0 makes the score tooltip on the result icon appear without a
            // hover delay.
            tt.AutomaticDelay = 0;
            tt.GetToolTip(this.resultPictureBox);
            tt.SetToolTip(this.resultPictureBox, retScore + "%");

            // The comparison dialog opens automatically only on a pass and only when the setting
            // is enabled; otherwise the Compare button opens it.
            if ((pass) && (Settings.ShowCompareDialogAfterVerify))
            {
                CompareDialog compareDlg = new CompareDialog(retsrcItem, retDBItem, gpRecord, retScore, true, true);
                compareDlg.ShowDialog(this);
            }

            matchPercLabel.Visible = true;

            // Setting DataSource to null first makes the grid drop the old binding before the new
            // list is bound.
            AllImagesVerifyResult.DataSource = null;
            AllImagesVerifyResult.DataSource = AllMatchedImages;

            return true;

        }

        /// <summary>
        /// Returns the match percentage for two items. Compare.Local_compareOneToOne counts
        /// agreements between their rays and packed shadows, and that count is scaled by the
        /// smaller of the two AvgNbBlocks8 values.
        /// </summary>
        public static int getMatchScore(SourceItem srcItem, SourceItem dbItem)
        {           
            int nbErrors = 0;
            int nb = 0;
            int errors = 0;
            int nbH = 0;

            // The shadow lists are packed into flat byte buffers before being passed, while the
            // rays go in as arrays.
            List<Shadow> shadowsListA = srcItem.shadowsList;
            List<Shadow> shadowsListB = dbItem.shadowsList;
            byte[] buf_shadowsA = GetBytes_yu(shadowsListA.ToArray());        
            byte[] buf_shadowsB = GetBytes_yu(shadowsListB.ToArray());
            nbErrors = Compare.Local_compareOneToOne(srcItem.raysList.ToArray(), dbItem.raysList.ToArray(), buf_shadowsA, buf_shadowsB, ref errors, ref nbH);

            // The count is scaled by the smaller AvgNbBlocks8 so that the item with fewer blocks
            // sets the full scale; for example, 45 with averages of 60 and 80 gives 100 × 45 / 60
            // = 75.
            nb = (srcItem.AvgNbBlocks8 < dbItem.AvgNbBlocks8) ? (int)(100 * nbErrors / srcItem.AvgNbBlocks8 + 0.5) : (int)(100 * nbErrors / dbItem.AvgNbBlocks8 + 0.5);
            Logging.LogMessage(String.Format("MATCH %:NEW:{0}% ({1}/[{2}-{3}]) - #blobs.NbNeurons]", nb.ToString(), nbErrors.ToString(), srcItem.AvgNbBlocks8.ToString(), dbItem.AvgNbBlocks8.ToString()));
            // The scaled count can exceed 100, e.g. 70 against a smaller average of 60 gives about
            // 116, so it is capped at 100.
            if (nb > 100)
                nb = 100;
            

            return nb;
            
        }

        /// <summary>
        /// Packs each shadow's 64-bit bits values into a byte array, eight bytes per value with the
        /// lowest byte first. fixed pins the array so the pointer writes stay valid.
        /// </summary>
        private static unsafe byte[] GetBytes_yu(Shadow[] buf_shadow)        
        {
            // Each shadow is given 8 × 64 = 512 bytes. The pointer moves 8 bytes per value
            // written, so the buffer is filled exactly when every bits array holds 64 values.
            byte[] bytes = new byte[((buf_shadow.Length * 8) * 64)];


            fixed (byte* numRef = bytes)
            {
                byte* ptr = numRef;
                for (int i = 0; i < buf_shadow.Length; i++)
                {
                    for (int j = 0; j < buf_shadow[i].bits.Length; j++)
                    {
                        // Byte k of each value is written at offset k; for example, a value of
                        // 0x0102 produces 02, 01 and then six zero bytes.
                        ptr[0] = (byte)buf_shadow[i].bits[j];
                        ptr[1] = (byte)(buf_shadow[i].bits[j] >> 8);
                        ptr[2] = (byte)(buf_shadow[i].bits[j] >> 16);
                        ptr[3] = (byte)(buf_shadow[i].bits[j] >> 24);
                        ptr[4] = (byte)(buf_shadow[i].bits[j] >> 32);
                        ptr[5] = (byte)(buf_shadow[i].bits[j] >> 40);
                        ptr[6] = (byte)(buf_shadow[i].bits[j] >> 48);
                        ptr[7] = (byte)(buf_shadow[i].bits[j] >> 56);
                        ptr += 8;
                    }       
                }

            }
            return bytes;   
        }

        /// <summary>
        /// Reopens the best pair from the last Verify. retsrcItem and retDBItem are null until a
        /// verification has finished scoring.
        /// </summary>
        private void compareButton_Click(object sender, EventArgs e)
        {
            CompareDialog compareDlg = new CompareDialog(retsrcItem, retDBItem, gpRecord, retScore, false, true);
            compareDlg.ShowDialog(this);  
        }

        private void AllImagesVerifyResult_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
         // Column 4 is the View_record button column; column 0 holds the Verify_VS label of the
         // row, which selects the pair and score to show.
         if (e.ColumnIndex == 4)
            {
              string type=this.AllImagesVerifyResult[0, e.RowIndex].Value.ToString();
                    switch (type)
                    {
                        case "0_vs_0":
                            // The static settings are assigned before the dialog is constructed.
                            // Because they are static, they stay set for any CompareDialog created
                            // afterwards.
                            CompareDialog.FromCompairFendevo=true;
                            CompareDialog.m_gprecord2 = gpRecord2;
                              CompareDialog compareDlg0_vs_0 = new CompareDialog(srcItem, dbItem, gpRecord, score_0_vs_0, false, true);
                        compareDlg0_vs_0.ShowDialog(this);  
                            break;
                        case "180_vs_0":
                            CompareDialog.FromCompairFendevo = true;
                            CompareDialog.m_gprecord2 = gpRecord2;
                            CompareDialog compareDlg180_vs_0 = new CompareDialog(srcItem180, dbItem, gpRecord, score_180_vs_0, false, true);
                            compareDlg180_vs_0.ShowDialog(this);  
                            break;
                        case "0_vs_180":
                            CompareDialog.FromCompairFendevo = true;
                            CompareDialog.m_gprecord2 = gpRecord2;
                            CompareDialog compareDlg0_vs_180 = new CompareDialog(srcItem, dbItem180, gpRecord, score_0_vs_180, false, true);
                        compareDlg0_vs_180.ShowDialog(this);  
                            break;
                        case "180_vs_180":
                            CompareDialog.FromCompairFendevo = true;
                            CompareDialog.m_gprecord2 = gpRecord2;
                            CompareDialog compareDlg180_vs_180 = new CompareDialog(srcItem180, dbItem180, gpRecord, score_180_vs_180, false, true);
                        compareDlg180_vs_180.ShowDialog(this);  
                            break;
                    }

               
            } 

        }

        /// <summary>
        /// Shows the ID type box only while the global database is in use, since local lookups
        /// ignore the ID type.
        /// </summary>
        private void chkUseGlobalDB2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUseGlobalDB2.Checked == true)
            {
                cmbStoneIDtype2.Visible = true;
            }
            else
            {
                cmbStoneIDtype2.Visible = false;
                // The selection is cleared so that checking the box again starts with no item
                // selected, which makes the lookup default to the Fendevo ID.
                cmbStoneIDtype2.Text = "";
                cmbStoneIDtype2.SelectedText = "";
                cmbStoneIDtype2.SelectedItem = null;
            }

        }

        private void chkUseGlobalDB_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUseGlobalDB.Checked == true)
            {
                cmbStoneIDtype.Visible = true;
            }
            else
            {
                cmbStoneIDtype.Visible = false;
                // The selection is cleared so that checking the box again starts with no item
                // selected, which makes the lookup default to the Fendevo ID.
                cmbStoneIDtype.Text = "";
                cmbStoneIDtype.SelectedText = "";
                cmbStoneIDtype.SelectedItem = null;
            }
        }

        private void btnLoadPic1_Click(object sender, EventArgs e)
        {
        }

        private void btnLoadPic2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the details of the stock number that btnVerify_Click wrote into the link label,
        /// passing along the device, camera, auto-align and capture managers.
        /// </summary>
        private void stoneNumberLinkLabel_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DetailsDialog detailsDlg = new DetailsDialog(stoneNumberLinkLabel.Text,false,m_IsiDeviceManager,m_CameraManager,
                                                         m_AutoAlignManager,m_CaptureManager);
            detailsDlg.ShowDialog();  
        }


        private void stoneNumberLinkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DetailsDialog detailsDlg = new DetailsDialog(stoneNumberLinkLabel2.Text, false,
                                                         m_IsiDeviceManager, m_CameraManager,
                                                         m_AutoAlignManager, m_CaptureManager);
            detailsDlg.ShowDialog();
        }
    }
}
