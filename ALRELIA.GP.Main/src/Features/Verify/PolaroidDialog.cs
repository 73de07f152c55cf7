/*
 * Checks a stone against a Polaroid record that is fetched by registration ID from the database
 * picked in cmbDatabase. In scanner mode it captures the stone through the ISI device. In DB mode
 * it loads a stored record, either locally or through the web service. Both paths wrap images in
 * SourceItems and compute rects and shadows with the shape category's tolerance. They then score
 * through getMatchScore, which reports errors itself and returns -1. The scanner path may rescore
 * after laser adjustment and after deep-mining XY, recapturing through the camera. Results appear
 * in a message box and a non-modal CompareDialog owned by this form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TIS.Imaging;
using ALRELIA.GP.Common;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Logic.Managers.WS;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.GPMATCH.GPMATCH;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.Main.Dialogs;
using ALRELIA.GP.Web.SolreNo;
using System.Drawing.Imaging;

namespace ALRELIA.GP.Main.Features.Verify
{
    /// <summary>
    /// Dialog that checks a stone against a Polaroid record, either by capturing the stone now in
    /// the scanner or by comparing against a stored Fendevo record. The two modes are mutually
    /// exclusive and are switched by useDBChk.
    /// </summary>
    public class PolaroidDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button scannerVerifyBtn;
        private System.Windows.Forms.CheckBox useDBChk;
        private System.Windows.Forms.TextBox polaroidRegIDTxt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox stockNumTxt;
        private System.Windows.Forms.Button verifyDBBtn;
        private System.Windows.Forms.ComboBox cmbStoneIDtype;
        private System.Windows.Forms.Label lblStoneIDtype;
        private System.Windows.Forms.CheckBox chkUseGlobalDB;
        private System.Windows.Forms.ComboBox cmbDatabase;
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// Supplied by the constructor and used only by the scanner path: laser adjustment and
        /// deep-mining XY, the first capture, and recaptures.
        /// </summary>
        CaptureManager m_captureManager;
        IsiDeviceManager m_IsiDeviceManager;
        CameraManager m_CameraManager;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The initial enabled states match useDBChk unchecked: stock number, DB button, global-DB
        /// box and ID-type combo start disabled, so only the scanner path is live.
        /// </summary>
        private void InitializeComponent()
        {
            this.scannerVerifyBtn = new System.Windows.Forms.Button();
            this.useDBChk = new System.Windows.Forms.CheckBox();
            this.polaroidRegIDTxt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.stockNumTxt = new System.Windows.Forms.TextBox();
            this.verifyDBBtn = new System.Windows.Forms.Button();
            this.cmbStoneIDtype = new System.Windows.Forms.ComboBox();
            this.lblStoneIDtype = new System.Windows.Forms.Label();
            this.chkUseGlobalDB = new System.Windows.Forms.CheckBox();
            this.cmbDatabase = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // scannerVerifyBtn
            // 
            this.scannerVerifyBtn.Location = new System.Drawing.Point(257, 27);
            this.scannerVerifyBtn.Name = "scannerVerifyBtn";
            this.scannerVerifyBtn.Size = new System.Drawing.Size(162, 36);
            this.scannerVerifyBtn.TabIndex = 1;
            this.scannerVerifyBtn.Text = "Verify with Stone in Scanner";
            this.scannerVerifyBtn.UseVisualStyleBackColor = true;
            this.scannerVerifyBtn.Click += new System.EventHandler(this.scannerVerifyBtn_Click);
            // 
            // useDBChk
            // 
            this.useDBChk.AutoSize = true;
            this.useDBChk.Location = new System.Drawing.Point(49, 107);
            this.useDBChk.Name = "useDBChk";
            this.useDBChk.Size = new System.Drawing.Size(197, 17);
            this.useDBChk.TabIndex = 2;
            this.useDBChk.Text = "Verify with current Database Record";
            this.useDBChk.UseVisualStyleBackColor = true;
            this.useDBChk.CheckedChanged += new System.EventHandler(this.useDBChk_CheckedChanged);
            // 
            // polaroidRegIDTxt
            // 
            this.polaroidRegIDTxt.Location = new System.Drawing.Point(49, 43);
            this.polaroidRegIDTxt.Name = "polaroidRegIDTxt";
            this.polaroidRegIDTxt.Size = new System.Drawing.Size(175, 20);
            this.polaroidRegIDTxt.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(46, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Polaroid Registration ID:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(46, 127);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Stock #:";
            // 
            // stockNumTxt
            // 
            this.stockNumTxt.Enabled = false;
            this.stockNumTxt.Location = new System.Drawing.Point(49, 143);
            this.stockNumTxt.Name = "stockNumTxt";
            this.stockNumTxt.Size = new System.Drawing.Size(175, 20);
            this.stockNumTxt.TabIndex = 5;
            // 
            // verifyDBBtn
            // 
            this.verifyDBBtn.Enabled = false;
            this.verifyDBBtn.Location = new System.Drawing.Point(257, 134);
            this.verifyDBBtn.Name = "verifyDBBtn";
            this.verifyDBBtn.Size = new System.Drawing.Size(162, 36);
            this.verifyDBBtn.TabIndex = 7;
            this.verifyDBBtn.Text = "Verify with DB Record";
            this.verifyDBBtn.UseVisualStyleBackColor = true;
            this.verifyDBBtn.Click += new System.EventHandler(this.verifyDBBtn_Click);
            // 
            // cmbStoneIDtype
            // 
            this.cmbStoneIDtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStoneIDtype.Enabled = false;
            this.cmbStoneIDtype.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStoneIDtype.FormattingEnabled = true;
            this.cmbStoneIDtype.Items.AddRange(new object[] {
            "Fendevo ID",
            "ALRELIA Cert #"});
            this.cmbStoneIDtype.Location = new System.Drawing.Point(96, 186);
            this.cmbStoneIDtype.Name = "cmbStoneIDtype";
            this.cmbStoneIDtype.Size = new System.Drawing.Size(128, 21);
            this.cmbStoneIDtype.TabIndex = 53;
            // 
            // lblStoneIDtype
            // 
            this.lblStoneIDtype.AutoSize = true;
            this.lblStoneIDtype.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStoneIDtype.Location = new System.Drawing.Point(46, 189);
            this.lblStoneIDtype.Name = "lblStoneIDtype";
            this.lblStoneIDtype.Size = new System.Drawing.Size(44, 13);
            this.lblStoneIDtype.TabIndex = 52;
            this.lblStoneIDtype.Text = "ID type:";
            // 
            // chkUseGlobalDB
            // 
            this.chkUseGlobalDB.AutoSize = true;
            this.chkUseGlobalDB.BackColor = System.Drawing.Color.Transparent;
            this.chkUseGlobalDB.Enabled = false;
            this.chkUseGlobalDB.Location = new System.Drawing.Point(49, 169);
            this.chkUseGlobalDB.Name = "chkUseGlobalDB";
            this.chkUseGlobalDB.Size = new System.Drawing.Size(127, 17);
            this.chkUseGlobalDB.TabIndex = 51;
            this.chkUseGlobalDB.Text = "Use Global Database";
            this.chkUseGlobalDB.UseVisualStyleBackColor = true;
            this.chkUseGlobalDB.CheckedChanged += new System.EventHandler(this.chkUseGlobalDB_CheckedChanged);
            // 
            // cmbDatabase
            // 
            this.cmbDatabase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDatabase.FormattingEnabled = true;
            this.cmbDatabase.Items.AddRange(new object[] {
            "PolaroidGRS",
            "EuroGRS"});
            this.cmbDatabase.Location = new System.Drawing.Point(108, 69);
            this.cmbDatabase.Name = "cmbDatabase";
            this.cmbDatabase.Size = new System.Drawing.Size(116, 21);
            this.cmbDatabase.TabIndex = 55;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(46, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 54;
            this.label3.Text = "Database:";
            // 
            // PolaroidDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 229);
            this.Controls.Add(this.cmbDatabase);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbStoneIDtype);
            this.Controls.Add(this.lblStoneIDtype);
            this.Controls.Add(this.chkUseGlobalDB);
            this.Controls.Add(this.verifyDBBtn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.stockNumTxt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.polaroidRegIDTxt);
            this.Controls.Add(this.useDBChk);
            this.Controls.Add(this.scannerVerifyBtn);
            this.MaximizeBox = false;
            this.Name = "PolaroidDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Polaroid Verification";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Both combos are DropDownList, so selecting index 0 here keeps SelectedItem set when the
        /// click handlers call ToString on it.
        /// </summary>
        public PolaroidDialog(CaptureManager captureManager, IsiDeviceManager IsiDeviceManager,
            CameraManager a_CameraManager)
        {
            InitializeComponent();
            cmbStoneIDtype.SelectedIndex = 0;
            cmbDatabase.SelectedIndex = 0;
            m_captureManager = captureManager;
            m_IsiDeviceManager = IsiDeviceManager;
            m_CameraManager = a_CameraManager;
        }

        /// <summary>
        /// Unchecking disables the ID-type combo directly and clears the stock number.
        /// chkUseGlobalDB keeps its checked state while disabled, so ticking useDBChk again
        /// re-enables the combo through updatecmbStoneIDtype if the global box was left ticked.
        /// </summary>
        private void useDBChk_CheckedChanged(object sender, EventArgs e)
        {
            if (useDBChk.Checked)
            {
                scannerVerifyBtn.Enabled = false;
                verifyDBBtn.Enabled = true;
                stockNumTxt.Enabled = true;
                chkUseGlobalDB.Enabled = true;
                updatecmbStoneIDtype();
            }
            else
            {
                verifyDBBtn.Enabled = false;
                scannerVerifyBtn.Enabled = true;
                stockNumTxt.Enabled = false;
                chkUseGlobalDB.Enabled = false;
                cmbStoneIDtype.Enabled = false;
                stockNumTxt.Text = "";
            }

        }
        private void chkUseGlobalDB_CheckedChanged(object sender, EventArgs e)
        {
            updatecmbStoneIDtype();
        }

        /// <summary>
        /// The ID type is used only for the web-service lookup, so the combo is enabled exactly
        /// when chkUseGlobalDB is ticked.
        /// </summary>
        private void updatecmbStoneIDtype()
        {
            if (chkUseGlobalDB.Checked)
                cmbStoneIDtype.Enabled = true;
            else
                cmbStoneIDtype.Enabled = false;
        }

        private void scannerVerifyBtn_Click(object sender, EventArgs e)
        {
            //Polaroid: STONE MUST BE IN SCANNER!!!
            int matchValue = 0;
            // Trimmed, so an ID of only spaces counts as missing.
            string polaroidRegistrationID = polaroidRegIDTxt.Text.Trim();

            if (String.IsNullOrEmpty(polaroidRegistrationID))
            {
                MessageBox.Show("The Polaroid Registration ID is required for Verification. Please check the iput and try again.", "Information is Missing",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // A missing record ends the click before any capture happens.
            PolaroidData PolaroidRecord = DataManager.GetPolaroidInfo(polaroidRegistrationID, cmbDatabase.SelectedItem.ToString());  //database will be chosen by the user
            if (PolaroidRecord == null)
            {
                MessageBox.Show("Polaroid record with Registration ID: " + polaroidRegistrationID + " not found!", "Polaroid record not found", MessageBoxButtons.OK);
                return;
            }
            double Weight = 0;
            string SetShape = "";
            int SetIntCat = 0;

            //Polaroid
            Bitmap PolaroidImg = PolaroidRecord.PolaroidGPImg;
            // The Polaroid image is prepared once and serves as the reference for every score
            // below; it is handed to AutoAlignManager before the capture call.
            SourceItem PolaroidSI = new SourceItem(PolaroidImg);
            PolaroidSI.CalculateRects();
            PolaroidSI.CreateAllShadows(Config.getTolerance(PolaroidRecord.ShapeCat));
            AutoAlignManager.SetGPRecord(PolaroidSI, null, PolaroidRecord.ShapeCat);

            Bitmap GPImg;
            // The capture is driven by the Polaroid record's shape, category and weight. A null
            // image skips everything below with no message.
            System.Drawing.Image img = m_IsiDeviceManager.Fendevo(PolaroidRecord.Shape, PolaroidRecord.ShapeCat, ref Weight, ref SetShape, ref SetIntCat, double.Parse(PolaroidRecord.Weight.ToString())); //capture image
            if (img != null)
            {
                GPImg = (Bitmap)img;

                SourceItem NewRecordSI = new SourceItem(GPImg);
                NewRecordSI.CalculateRects();
                NewRecordSI.CreateAllShadows(Config.getTolerance(PolaroidRecord.ShapeCat));
                // With too few reflections, OK aborts so the operator can reposition and click
                // again; Cancel clears the flag and scores the sparse capture anyway.
                if (NewRecordSI.getInsufficientSpots())
                {
                    DialogResult dr = MessageBox.Show("The Fendevo produced fewer reflections than expected." + Environment.NewLine +

"By clicking \"OK\" system will let you to attempt to find a better position, where the stone will produce more reflections.  If this message persists, and the stone is aligned properly, click \"Cancel\" and save the Fendevo image.",
       "", MessageBoxButtons.OKCancel);
                    if (dr == DialogResult.OK)
                        return;
                    else
                        NewRecordSI.setInsufficientSpots(false);
                }

                // A result of -1 means getMatchScore already showed the error.
                matchValue = getMatchScore(NewRecordSI, PolaroidSI);
                if (matchValue == -1)
                    return;
                // All three conditions must hold: score below MinMatchPercentage, Polaroid spots
                // at least MinSpotsOriginal, and relative spot gap above MinSpotsDiff percent.
                // Example: 40 Polaroid spots against 28 new gives |40-28|/40 = 0.30, which
                // triggers when MinSpotsDiff is under 30. The && order means the division runs
                // only after the first two tests pass.
                if (matchValue < Settings.MinMatchPercentage && PolaroidSI.AvgNbBlocks8 >= Settings.MinSpotsOriginal
                    && (double)System.Math.Abs(PolaroidSI.AvgNbBlocks8 - NewRecordSI.AvgNbBlocks8) / PolaroidSI.AvgNbBlocks8 > Settings.MinSpotsDiff / 100.0)
                {
                    Logging.LogMessage("Laser Adjustment is Needed!");
                    Logging.LogMessage("Polaroid Record Number Spots: " + PolaroidSI.AvgNbBlocks8.ToString());
                    Logging.LogMessage("Match Score: " + matchValue.ToString() + " Number Spots: " 
                        + NewRecordSI.AvgNbBlocks8.ToString() + " Percentage Difference: " + 
                        ((double)System.Math.Abs(PolaroidSI.AvgNbBlocks8 - NewRecordSI.AvgNbBlocks8) / PolaroidSI.AvgNbBlocks8).ToString());

                    // A false result abandons verification. On success the stone is recaptured by
                    // the camera and rescored, and the insufficient-spots check is not repeated.
                    if (!m_captureManager.dolaserAdjustment(PolaroidSI.AvgNbBlocks8))
                        return;
                    else
                    {
                        GPImg = recaptureBMPImage();
                        NewRecordSI = new SourceItem(GPImg);
                        NewRecordSI.CalculateRects();
                        NewRecordSI.CreateAllShadows(Config.getTolerance(PolaroidRecord.ShapeCat));
                        matchValue = getMatchScore(NewRecordSI, PolaroidSI);
                        if (matchValue == -1)
                            return;
                    }

                }


                // This step is independent of the laser step and tests whatever score is current.
                // Example: 55 after adjustment, a non-Normal align mode and UseDesperateXY on
                // leads into deep mining.
                if (matchValue < 60 && Settings.CurrentAutoAlignMode != AutoAlignMode.Normal && Settings.UseDesperateXY)
                {
                    Logging.LogMessage("Deep Mining XY is needed! Score = " + matchValue.ToString());
                    if (!m_captureManager.doDeepMiningXY())
                        return;
                    else
                    {
                        GPImg = recaptureBMPImage();
                        NewRecordSI = new SourceItem(GPImg);
                        NewRecordSI.CalculateRects();
                        NewRecordSI.CreateAllShadows(Config.getTolerance(PolaroidRecord.ShapeCat));

                        // The score comes from CaptureManager.DeepMiningScore instead of
                        // getMatchScore, so the rebuilt NewRecordSI only feeds the spot count and
                        // the compare dialog.
                        matchValue = CaptureManager.DeepMiningScore;
                    }

                }


                // Reports whichever score survived the fallbacks, together with both spot counts.
                MessageBox.Show("Polaroid Stone# " + polaroidRegistrationID + ": Match Percentage = " + matchValue.ToString()
                    + Environment.NewLine + "Num Spots New = " + NewRecordSI.AvgNbBlocks8.ToString()
                    + Environment.NewLine + "Num Spots Polaroid = " + PolaroidSI.AvgNbBlocks8.ToString(),
                                               "Polaroid Verification", MessageBoxButtons.OK);

                // Shown non-modally with this form as owner, so the handler returns while the
                // dialog stays open.
                CompareDialog debugDialog = new CompareDialog(NewRecordSI, PolaroidSI, PolaroidRecord,
                                                               matchValue, false, true);
                debugDialog.Show(this);
            }
        }


        /// <summary>
        /// Compares a stored Fendevo record, with one or two images, against the Polaroid record
        /// and reports the better match.
        /// </summary>
        private void verifyDBBtn_Click(object sender, EventArgs e)
        {
            //Polaroid image and Fendevo
            int GPMatchValue1 = 0;
            int GPMatchValue2 = 0;
            string polaroidRegistrationID = polaroidRegIDTxt.Text.Trim();
            string stockID = stockNumTxt.Text.Trim();
            IDType it;
            // DB mode needs both IDs, unlike scanner mode, which needs only the registration ID.
            if (String.IsNullOrEmpty(stockID) || String.IsNullOrEmpty(polaroidRegistrationID))
            {
                MessageBox.Show("The Polaroid Registration ID and Stone ID are required for Verification. Please check the iput and try again.", "Information is Missing",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The Polaroid record is fetched before the stone record but checked after it, so both
            // lookups run even when the registration ID is unknown.
            PolaroidData PolaroidRecord = DataManager.GetPolaroidInfo(polaroidRegistrationID, cmbDatabase.SelectedItem.ToString());
            GPRecord NewRecord = null;
            //the global database is not available at this location code
            if (chkUseGlobalDB.Checked && Config.LocationCode != "FBI1")
            {
                // The item text decides the type: "ALRELIA Cert #" contains ALRELIA and maps to
                // AlreliaCertNumber, while "Fendevo ID" falls through to GempID.
                if(cmbStoneIDtype.SelectedItem.ToString().Contains("ALRELIA")) //parse info from combo box
                    it = IDType.AlreliaCertNumber;
                else
                    it = IDType.GempID;
                                                                       //use to select global db
                NewRecord = WSManager.GetGPRecord(stockID, it);
            }
            else
            {
                // Reached when the global box is unticked or the location code is FBI1; the stock
                // number is looked up with no ID type.
                NewRecord = DataManager.GetGPRecord(stockID);
            }
            if (PolaroidRecord == null)
            {
                MessageBox.Show("Polaroid record with Registration ID: " + polaroidRegistrationID + " not found!", "Polaroid record not found",
                                MessageBoxButtons.OK);
                return;
            }
            if (NewRecord == null)
            {
                MessageBox.Show("Fendevo record with Stock# " + stockID + " not found!", "Fendevo record not found", MessageBoxButtons.OK);
                return;
            }

            //Polaroid
            Bitmap PolaroidImg = PolaroidRecord.PolaroidGPImg;
            SourceItem PolaroidSI = new SourceItem(PolaroidImg);
            PolaroidSI.CalculateRects();
            PolaroidSI.CreateAllShadows(Config.getTolerance(PolaroidRecord.ShapeCat));
            
            //Fendevo
            SourceItem GPSourceItem1 = new SourceItem((Bitmap)NewRecord.GpImage, NewRecord.NbNeurons,NewRecord.DistinctRays,
                NewRecord.DistinctShadows,NewRecord.NbBlocks8,NewRecord.DistinctAngles);
            // The stored item is rebuilt from its saved neuron, ray, shadow, block and angle
            // counts, unlike the Polaroid item built from its image alone. Its tolerance is looked
            // up by ShapeCatName.
            GPSourceItem1.CalculateRects();
            GPSourceItem1.CreateAllShadows(Config.getTolerance(NewRecord.ShapeCatName));
            GPMatchValue1 = getMatchScore(GPSourceItem1, PolaroidSI);
            SourceItem GPSourceItem2 = null;
            // The second image is optional; without it GPMatchValue2 stays 0 and GPSourceItem2
            // stays null.
            if (NewRecord.GpImage2 != null)
            {
                GPSourceItem2 = new SourceItem((Bitmap)NewRecord.GpImage2, NewRecord.NbNeurons2, NewRecord.DistinctRays2,
                NewRecord.DistinctShadows2, NewRecord.NbBlocks82, NewRecord.DistinctAngles2);
                GPSourceItem2.CalculateRects();
                GPSourceItem2.CreateAllShadows(Config.getTolerance(NewRecord.ShapeCatName));
                GPMatchValue2 = getMatchScore(GPSourceItem2, PolaroidSI);
            }

            // Both scores are computed before this check, so an error on the first image still
            // lets the second comparison run and possibly show a second error.
            if (GPMatchValue1 == -1 || GPMatchValue2 == -1)
                return;

            // Ties go to the first image: 72 against 72 picks item 1, and 0 against 65 picks item
            // 2. With no second image, item 1 wins whenever its score is at least 0, so the null
            // item 2 is not chosen.
            SourceItem bestGPSourceItem = (GPMatchValue1 >= GPMatchValue2) ? GPSourceItem1 : GPSourceItem2;
            int bestGPMatchValue = (GPMatchValue1 >= GPMatchValue2) ? GPMatchValue1 : GPMatchValue2;

            MessageBox.Show("Polaroid Stone# " + polaroidRegistrationID + ": Match Percentage = " + bestGPMatchValue.ToString() 
                + Environment.NewLine + "Num Spots New = " + bestGPSourceItem.AvgNbBlocks8.ToString()
                + Environment.NewLine + "Num Spots Polaroid = " + PolaroidSI.AvgNbBlocks8.ToString(),
                                                                "Polaroid Verification", MessageBoxButtons.OK);

            // Same flags and non-modal display as the scanner path.
            CompareDialog debugDialog = new CompareDialog(bestGPSourceItem, PolaroidSI, PolaroidRecord,
                                                           bestGPMatchValue, false, true);
            debugDialog.Show(this);


        }

        /// <summary>
        /// The match list and shift are collected and then dropped; only match is returned. A
        /// return code of -1 is logged and shown here, so callers only test for -1 and return.
        /// </summary>
        private int getMatchScore(SourceItem srcItem, SourceItem polaroidItem)
        {
            List<Point> matches = new List<Point>();
            int match = 0;
            double shift = 0;
            int rc = ALRELIA.GP.GPMATCH.GPMATCH.Compare.GetOneToOneScore(srcItem, polaroidItem, ref matches, ref match,
                                                                   ref shift);
            if (rc == -1)
            {
                Logging.LogMessage("Image Process error encounter, stop the action");
                MessageBox.Show("Error encountered in Image Processing. Please try again.", Error.ErrorStr,
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            return match;
        }


        /// <summary>
        /// Unlike the first capture, this takes a raw camera frame and processes it at the raw
        /// level for Settings.PowerLevel, without the record's shape or weight.
        /// </summary>
        private Bitmap recaptureBMPImage()
        {
            Bitmap grayBmp = m_CameraManager.CaptureBMP();
            return BitmapManager._ISiProcessImage(grayBmp, LaserManager.RawPowerLevel(Settings.PowerLevel),
                                                  0);

        }


    }
}
