/*
 * Drives one stone-verification workflow on a user control: the user enters a stock number or item
 * ID, the matching record is loaded from the local database or, with the global option checked,
 * from a web service and cached locally, and an embedded match control compares it with the stone
 * in the scanner. Button clicks and Enter key presses move the control through NewMode,
 * RunningMode and PostVerifyMode, which switch controls on and off and set the newMode flag. The
 * gpRecord field carries the loaded record from verifyButton_Click to Save. Location codes such as
 * "BDL1", "NY02", "KEL1", "AGA3" and "FBI1" switch on site-specific steps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TIS.Imaging;
using System.Threading;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;
using System.Data.Odbc;
using System.Data.SqlClient;
using ALRELIA.GP.Logic.Helpers;
using ALRELIA.GP.Web.SolreNo;
using System.Data.OleDb;
using ALRELIA.GP.Logic.Managers.WS;
using System.IO;
using ALRELIA.GP.GPMATCH.GPMATCH;

namespace ALRELIA.GP.Main.Features.Verify
{
    public partial class Verify_Right : UserControl
    {
        /// <summary>
        /// True while no verification result is on screen. NewMode sets it, PostVerifyMode and
        /// Holding_Mode clear it, and newToolStripButton_Click asks to save only when it is false.
        /// </summary>
        bool newMode = true;
        /// <summary>
        /// Set to 1 here and in NewMode; the retry message after a failed match is shown only while
        /// it is above zero.
        /// </summary>
        int failure_shown_counter = 1;

        /// <summary>
        /// Record being verified. It is null after NewMode, set by the lookups in
        /// verifyButton_Click, and read by Save for its LocationCode.
        /// </summary>
        GPRecord gpRecord;
        IsiDeviceManager m_IsiDeviceManager;
        CaptureManager m_CaptureManager;
        CameraManager m_CameraManager;
        AutoAlignManager m_AutoAlignManager;
        /// <summary>
        /// InitializeComponent must run before panel1 is used. The match control must exist before
        /// the closing NewMode call, because NewMode calls Reset on it.
        /// </summary>
        public Verify_Right(IsiDeviceManager a_IsiDeviceManager, CaptureManager a_CaptureManager, CameraManager a_CameraManager, AutoAlignManager a_AutoAlignManager, TIS.Imaging.ICImagingControl Seccontrol, TIS.Imaging.ICImagingControl Pricontrol)
        {
            m_IsiDeviceManager = a_IsiDeviceManager;
            m_CaptureManager = a_CaptureManager;
            m_CameraManager = a_CameraManager;
            m_AutoAlignManager = a_AutoAlignManager;            
            InitializeComponent();
            m_CameraManager.ZoomIn(5.9f);
            // The concrete type chosen here must match the casts in Verify, NewMode and
            // verifyButton_Click, which all branch on the same SecPhotoVerifyMode setting.
            matchControl = Settings.SecPhotoVerifyMode ? new MatchControlwithSec(m_CaptureManager, m_IsiDeviceManager, m_CameraManager, m_AutoAlignManager, Seccontrol, Pricontrol) : new MatchControl(m_CaptureManager, m_IsiDeviceManager, m_CameraManager, m_AutoAlignManager);
            matchControl.AutoSize = true;
            // Places the match control below the group box, which ends at y = 28 + 69 = 97, inside
            // the white panel.
            matchControl.Location = new System.Drawing.Point(4, 96);
            matchControl.Name = "matchControl";
            matchControl.Size = new System.Drawing.Size(536, 378);
            matchControl.TabIndex = 9;
            this.panel1.Controls.Add(matchControl);
            // Only location "BDL1" asks for a weight, so its stock box stays narrow enough to
            // leave room for the weight field.
            if (Config.LocationCode == "BDL1")
            {
                lblWeight.Visible = true;
                WeightTxt.Visible = true;
                stoneNumbertextBox.Width = 65;
            }
            else
            {
                stoneNumbertextBox.Width = 100;
            }


            NewMode();
        }
        private void verifyButton_Click(object sender, EventArgs e)
        {
             // Runs before the login check, so the zoom changes even when the click is then
             // rejected.
             m_CameraManager.ZoomOut(1.9f);

            if (ContextManager.CurrentUser == null)
            {
                MessageBox.Show("Please Login to Fendevo.", "Login!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Logging.LogMessage("Verify begin, time: " + DateTime.Now.ToString());
            // Snap mode lasts for the whole verification; SetCameraStreamMode near the end
            // switches back after a finished verification.
            m_CameraManager.SetCameraSnapMode();
            if (Settings.LaserOn == false)
                IsiDeviceManager.TurnLaserOn();
            
            // Every run starts from the live-view power level, whatever level an earlier run left.
            Settings.PowerLevel = Settings.LiveViewPowerLevel;
            LaserManager.SetPowerLevel(Settings.PowerLevel);
            Logging.LogMessage("Laser Power Level initrilize to the one from configuration file: " + Settings.PowerLevel);
            // At "BDL1" both the stock number and the weight are required. Other sites only need
            // the stock number check below.
            if (Config.LocationCode == "BDL1")
            {
                if (stoneNumbertextBox.Text.Trim() == "" || WeightTxt.Text.Trim() == "")
                {
                    // The label text without its colon names the field, e.g. "Stock #:" gives
                    // "Stock #", or "Item ID" when the global option is checked.
                    MessageBox.Show("Please enter \"" + this.lblStockNumber.Text.Replace(":", "") + "\". and Weight", "Verify", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    stoneNumbertextBox.Focus();
                    return;
                }
            }
            if (stoneNumbertextBox.Text.Trim() == "")
            {
                MessageBox.Show("Please enter \"" + this.lblStockNumber.Text.Replace(":", "") + "\".", "Verify", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                stoneNumbertextBox.Focus();
                return;
            }

            // Unchecked: only the local database is searched by stock number.
            if (chkUseGlobalDB.Checked == false)
                gpRecord = DataManager.GetGPRecord(stoneNumbertextBox.Text.Trim());
            else
            {
                // Any ID type whose text contains "ALRELIA" (the "ALRELIA Cert #" entry)
                // searches by certification number. Every other entry searches by Fendevo ID.
                IDType idType = cmbStoneIDtype.Text.Contains("ALRELIA") ? IDType.CertificationNumber : IDType.FendevoId;
                // At "FBI1" the web service is not called, so gpRecord keeps its current value,
                // which is null after NewMode.
                if(Config.LocationCode != "FBI1")
                    gpRecord = WSManager.GetGPRecord(stoneNumbertextBox.Text.Trim(), idType);
                if (gpRecord != null)
                {
                    // DiamondCode must have a hyphen followed by an integer second part, or
                    // int.Parse throws. For example "X-123" gives 123.
                    int diamondID = int.Parse(gpRecord.DiamondCode.Split('-')[1]);
                    GPRecord localGPRecord = DataManager.GetGPRecord_by_diamondID(gpRecord.DiamondCode);
                    // A record from the web service is stored locally only when no local record
                    // with the same diamond code exists, so repeated lookups do not duplicate it.
                    if (localGPRecord == null)
                    {
                        DataManager.SaveLocalRecord(ContextManager.CurrentUser, gpRecord.StoneNumber, gpRecord.GpImage, gpRecord.GpImage2, gpRecord.ShapeName, gpRecord.ShapeCatName, gpRecord.GpImage,
                                                    gpRecord.LotNumber, gpRecord.RoughWeight, gpRecord.RoughID, gpRecord.Weight, gpRecord.Dimension1, gpRecord.Dimension2, gpRecord.Depth, Config.LocationCode,
                                                    "", "", "", "", gpRecord.Registered,
                                                    gpRecord.CertNo, gpRecord.ReportLab, -1, -1,
                                                    gpRecord.DiamondCode, diamondID);
                        // The lab-grown flag is checked with the web service and copied onto the
                        // new local record only when set. "FBI1" skips this call.
                        if (Config.LocationCode != "FBI1" && WSManager.CheckLabGrownFlag(gpRecord.DiamondCode))
                        {
                            DataManager.updateLabGrownFlag(gpRecord.StoneNumber);
                        }
                        // At "NY02", for diamond codes containing "KSL", a local stock number is
                        // obtained. When it is not empty, the primary image is saved as a BMP
                        // named after it, and the folder is created first if needed.
                        if (Config.LocationCode == "NY02" && gpRecord.DiamondCode.Contains("KSL"))
                        {
                            string tmpStockNbr = DataManager.SinkKSLStoneNumberIntoALRELIA(gpRecord.StoneNumber);
                        
                            if (tmpStockNbr.Length > 0)
                            {
                                if (!Directory.Exists(Config.ImgPath))
                                {
                                    Directory.CreateDirectory(Config.ImgPath);
                                }
                                gpRecord.GpImage.Save(Config.ImgPath + "\\" + tmpStockNbr + ".bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                                 
                            }  
                        }
                        DataManager.SinkLPData(gpRecord.DiamondCode, gpRecord.ShapeName, gpRecord.ShapeCatName, gpRecord.StoneNumber, gpRecord.Weight);
                    }
                }
            }
            // Reached by both lookup paths. A null record ends the click before any mode change.
            if (gpRecord == null)
            {
                MessageBox.Show("Fendevo with " + this.lblStockNumber.Text.Replace(":", "") + " " + stoneNumbertextBox.Text.Trim() + " was not found!");
                stoneNumbertextBox.Focus();
                return;
            }
            // At "BDL1", for shape categories that are not round, square or pear, the label copy
            // count depends on the weight. A stored 1.02 and an entered "1.020" compare equal as
            // decimals and give 10 copies; a typo or unparsable text gives 1.
            if (Config.LocationCode == "BDL1" && !gpRecord.ShapeCatName.ToLower().Contains("round") && !gpRecord.ShapeCatName.ToLower().Contains("square") && !gpRecord.ShapeCatName.ToLower().Contains("pear") )
            {
                decimal enteredWeight;
                if(decimal.TryParse(WeightTxt.Text.Trim(), out enteredWeight) && gpRecord.Weight==enteredWeight)
                    Config.label_copies = 10;
                else
                    Config.label_copies = 1;

            }

            // DoEvents lets the disabled controls repaint before the blocking match work starts.
            RunningMode();
            System.Windows.Forms.Application.DoEvents();

            if (Settings.SecPhotoVerifyMode)
                ((MatchControlwithSec)matchControl).SetGPRecord(gpRecord);
            else
                ((MatchControl)matchControl).SetGPRecord(gpRecord);

            // Builds the search item from the record's primary image and its feature values. The
            // second item stays null when the record has no second image.
            ALRELIA.GP.GPMATCH.GPMATCH.SourceItem _searchitem = new ALRELIA.GP.GPMATCH.GPMATCH.SourceItem((Bitmap)gpRecord.GpImage, gpRecord.NbNeurons, gpRecord.DistinctRays, gpRecord.DistinctShadows, gpRecord.NbBlocks8, gpRecord.DistinctAngles);
            ALRELIA.GP.GPMATCH.GPMATCH.SourceItem _searchitem2 = null;
            if (gpRecord.GpImage2 != null) {
                _searchitem2 = new ALRELIA.GP.GPMATCH.GPMATCH.SourceItem((Bitmap)gpRecord.GpImage2, gpRecord.NbNeurons2, gpRecord.DistinctRays2, gpRecord.DistinctShadows2, gpRecord.NbBlocks82, gpRecord.DistinctAngles2);
            }
            // The static auto-align manager gets the search items and the shape category.
            AutoAlignManager.SetGPRecord(_searchitem, _searchitem2, gpRecord.ShapeCatName);
           
            
            // The power level is saved before matching and restored only on success. On failure
            // only the verify button and focus are restored, and the other controls RunningMode
            // disabled stay as they are.
            int tempverify_power_level = ALRELIA.GP.gpConfig.Settings.PowerLevel;
            if (!Verify())
            {
                verifyButton.Text = "Verify with stone in scanner";
                verifyButton.Enabled = true;
                stoneNumbertextBox.Focus();
                return;
            }
            else
            {
                ALRELIA.GP.gpConfig.Settings.PowerLevel = tempverify_power_level;
                ALRELIA.GP.gpIsiDevice.LaserManager.SetPowerLevel(ALRELIA.GP.gpConfig.Settings.PowerLevel);
                Logging.LogMessage("Laser Power Level reset to: " + ALRELIA.GP.gpConfig.Settings.PowerLevel);
            }

            bool pass = false;
            // The pass flag is read from the match control after Verify has run.
            pass = ((MatchControl)matchControl).pass;
            if (!pass)
            {
                // Asks for the stone to be repositioned only when retail verification is on.
                if ((failure_shown_counter > 0) && Settings.RetailVerification)
                {
                    MessageBox.Show("Please replace the stone to try again to get a better matching score!");
                }
            }

            ((MatchControl)matchControl).enable_button();

            // Shows the result and enables Save, then returns the camera to stream mode.
            PostVerifyMode();
            m_CameraManager.SetCameraStreamMode();

            // With auto-save on, a passing result is saved through the toolbar button, which
            // checks login and then calls Save. Save also resets the control for the next stone.
            if (Config.AutoSaveOnVerify)
            {
                if (pass)
                    toolStripButton_Save.PerformClick();
            }
        }

        /// <summary>
        /// Dispatches to whichever match control type the constructor created.
        /// </summary>
        private bool Verify()
        {
            if (ALRELIA.GP.gpConfig.Settings.SecPhotoVerifyMode)
                return ((MatchControlwithSec)matchControl).Verify();
            else
                return ((MatchControl)matchControl).Verify();
        }

        

        private void newButton_Click(object sender, EventArgs e)
        {
            NewMode();
        }
        /// <summary>
        /// Locks the inputs for the duration of a run. The stock box stays enabled here;
        /// PostVerifyMode disables it.
        /// </summary>
        private void RunningMode()
        {
            matchControl.Visible = false;
            verifyButton.Text = "Verification in progress...";
            verifyButton.Enabled = false;
            chkUseGlobalDB.Enabled = false;
            this.lblStoneIDtype.Enabled = false;
            this.cmbStoneIDtype.Enabled = false;
            polaroidBtn.Enabled = false;
            polaroidBtn.Visible = false;
        }

        /// <summary>
        /// Returns the control to its start state: it zooms in, clears the inputs and the record,
        /// resets the match control, and disables Save.
        /// </summary>
        private void NewMode()
        {
           
            m_CameraManager.ZoomIn(5.9f);
            // Blocks the UI thread for half a second after the zoom.
            System.Threading.Thread.Sleep(500);
            System.GC.Collect();
            WeightTxt.Text = "";
            failure_shown_counter = 1;
            if(Settings.SecPhotoVerifyMode)
                ((MatchControlwithSec)matchControl).Reset();
            else
                ((MatchControl)matchControl).Reset();

            matchControl.Visible = false;
            this.comments_textBox.Text = "";
            this.comments_textBox.Visible = false;
            this.commentsLabel.Visible = false;
            this.stoneNumbertextBox.Enabled = true;
            this.stoneNumbertextBox.Text = "";
            stoneNumbertextBox.Focus();
            this.verifyButton.Visible = true;
            this.verifyButton.Text = "Verify with stone in scanner";
            this.verifyButton.Enabled = true;
            this.chkUseGlobalDB.Visible = true;
            this.chkUseGlobalDB.Enabled = true;
            toolStripButton_Save.Enabled = false;
            newMode = true;
            toolStripButton_Save.CheckState = CheckState.Unchecked;
            gpRecord = null;

            // The Polaroid GP button is offered only at "NY02", and only in this start state.
            if (Config.LocationCode == "NY02")
            {
                polaroidBtn.Enabled = true;
                polaroidBtn.Visible = true;
            }
            // In second-photo mode, the primary live view is requested whenever the camera check
            // does not return 1.
            if (ALRELIA.GP.gpConfig.Settings.SecPhotoVerifyMode && 1 != m_CameraManager.CheckWhichCameraisEnable())
                UIEvents.RaiseUIEvent("ShowPrimaryLiveView");


        }

        /// <summary>
        /// Shows the result, hides the verify button and enables Save, marking the button state
        /// Indeterminate.
        /// </summary>
        private void PostVerifyMode()
        {
            
            matchControl.Visible = true;
            this.comments_textBox.Visible = false;
            this.commentsLabel.Visible = false;
            stoneNumbertextBox.Enabled = false;
            this.verifyButton.Visible = false;
            polaroidBtn.Enabled = false;
            polaroidBtn.Visible = false;
            this.chkUseGlobalDB.Visible = false;
            toolStripButton_Save.Enabled = true;
            newMode = false;
            toolStripButton_Save.CheckState = CheckState.Indeterminate;
          
        }

        /// <summary>
        /// Keeps the entered stock number, shows the notes field and immediately starts another
        /// verification with it.
        /// </summary>
        private void Holding_Mode()
        {
            matchControl.Visible = true;
            this.comments_textBox.Visible = true;
            this.commentsLabel.Visible = true;
            stoneNumbertextBox.Enabled = false;
            verifyButton.Visible = true;
            polaroidBtn.Enabled = false;
            polaroidBtn.Visible = false;
            this.chkUseGlobalDB.Visible = true;
            toolStripButton_Save.Enabled = false;
            newMode = false;
            toolStripButton_Save.CheckState = CheckState.Indeterminate;
            this.verifyButton.Text = "Verify with stone in scanner";
            this.verifyButton.Enabled = true;
            verifyButton.PerformClick();
        }

        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            if (ContextManager.CurrentUser == null)
            {
                MessageBox.Show("Please Login to Fendevo.", "Login!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Yes saves, and Save calls NewMode itself. No resets without saving. Cancel leaves
            // the result on screen. When already in new mode, nothing is reset.
            if (newMode == false)
            {
                DialogResult result;
                result = MessageBox.Show("Do you want to save the current Verification?", "Verify", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                    NewMode();
                if (result == DialogResult.Yes)
                    Save();
            }
            if (Config.LocationCode == "BDL1")
            {
                WeightTxt.Text = "";
            }
        }

        private void toolStripButton_Save_Click(object sender, EventArgs e)
        {
            if (ContextManager.CurrentUser == null)
            {
                MessageBox.Show("Please Login to Fendevo.", "Login!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Save();
        }

        private void Save()
        {
            MatchResults matchResults = ((MatchControl)matchControl).GetMatchResults();
            // A dialog with only an OK button returns OK, so this path always returns without
            // saving.
            if (matchResults == null)
            {
                if (MessageBox.Show("Cannot save an empty verify record. Please re-run verification and try again!", "Could Not Save!",
                    MessageBoxButtons.OK) == DialogResult.OK)
                    return;
            }
            bool success = true;
            
            if (success == true)
            {
                // The notes text is saved with the result even when the notes field is hidden.
                VerifyManager.SaveVerification(matchResults.stoneNumber, matchResults.diamondCode, gpRecord.LocationCode,
                                ContextManager.CurrentUser.LoginName, matchResults.score, matchResults.powerLevel,
                                matchResults.verifyResult, Environment.MachineName, this.comments_textBox.Text, matchResults.bitmap,matchResults.bitmap180);

                VerifyEvents.RaiseSaveCompleted();
            }
            NewMode();
            System.Windows.Forms.Application.DoEvents();
        }
        /// <summary>
        /// Enter moves to the weight field at "BDL1", starts verification at every location except
        /// "KEL1", and at "KEL1" reformats the number.
        /// </summary>
        private void stoneNumbertextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13 && Config.LocationCode == "BDL1")
            {
                WeightTxt.Focus();
                return;
            }
            if (e.KeyChar == (char)13 && Config.LocationCode != "KEL1")
            {
                 verifyButton.PerformClick();
                 return;
            }
            if (e.KeyChar == (char)13 && Config.LocationCode == "KEL1")
            {
                String str = stoneNumbertextBox.Text.Trim();
                if (str.Length < 4)
                    return;
                // The fourth character becomes a hyphen, e.g. "ABCX123" gives "ABC-123" and "ABCD"
                // gives "ABC-". Shorter input is left unchanged.
                String str2 = str.Substring(0, 3) + "-" + str.Substring(4, str.Length - 4);
                stoneNumbertextBox.Text = str2;
                return;
            }
        }

        /// <summary>
        /// At "BDL1", Enter in the weight field starts verification, completing the stock then
        /// weight entry order.
        /// </summary>
        private void WeightTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13 && Config.LocationCode == "BDL1")
            {
                verifyButton.PerformClick();
                return;
            }
        }


        /// <summary>
        /// Checking the option shows the ID type choice and renames the field to "Item ID:". The
        /// messages in verifyButton_Click use that label text.
        /// </summary>
        private void chkUseGlobalDB_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUseGlobalDB.Checked)
            {
                this.lblStoneIDtype.Visible = true;
                this.cmbStoneIDtype.Visible = true;
                this.lblStoneIDtype.Enabled = true;
                this.cmbStoneIDtype.Enabled = true;
                this.lblStockNumber.Text = "Item ID:";
                this.cmbStoneIDtype.Focus();
            }
            else
            {
                this.lblStoneIDtype.Visible = false;
                this.cmbStoneIDtype.Visible = false;
                this.lblStockNumber.Text = "Stock #:";
                this.stoneNumbertextBox.Focus();
            }

        }

        private void stoneNumbertextBox_TextChanged(object sender, EventArgs e)
        {
            // Input of 10 or more characters is converted by BarcodeHelper. Assigning Text raises
            // TextChanged again, so the handler reruns on the converted value.
            if ((sender as Control).Text.Trim().Length >= 10)
            {
                (sender as Control).Text = BarcodeHelper.getBarcode((sender as Control).Text.Trim());
            }
            if (Config.LocationCode == "AGA3")
            {
                Logging.LogMessage("############" + (sender as Control).Text.Trim());
                string barcodeFromAGA3 = (sender as Control).Text.Trim();
                // At "AGA3", text holding "!" and a "~" after its first character is cut at the
                // first "~", e.g. "AB!12~XYZ" gives "AB!12". The assignment triggers one more
                // pass, which finds no "~".
                if (barcodeFromAGA3.Contains("!") && barcodeFromAGA3.IndexOf("~") > 0)
                {
                    string removedBarcode = barcodeFromAGA3.Substring(0, barcodeFromAGA3.IndexOf("~"));

                    Logging.LogMessage("@@@@@@@@@@@@@" + removedBarcode);
                    (sender as Control).Text = removedBarcode;

                }

            }          

        }

        private void Verify_Right_Load(object sender, EventArgs e)
        {
            stoneNumbertextBox.Focus();
        }

        private void polaroidBtn_Click(object sender, EventArgs e)
        {
            // Opens the dialog without blocking, owned by this control, sharing the same device,
            // capture and camera managers.
            var polaroidDialog = new PolaroidDialog(m_CaptureManager, m_IsiDeviceManager, m_CameraManager);
            polaroidDialog.Show(this);
        }
    }
}
