/*
 * Runs the repair screen's two tabs. The take-in tab captures a Fendevo image of a stone, and for
 * some shapes a second 180 image and a light-performance pass; it then saves the record, prints a
 * label and can write the image to disk. The pick-up tab looks up a saved record by ticket and
 * verifies the stone in the scanner against it. Capture fills gpPictureBox, gpImg180, LPResults
 * and the laser fields, and DoSave reads them later, so a save always reflects the latest capture.
 * SetMode, NewMode, PostVerifyMode and Holding_Mode enable and disable buttons, which decides
 * which handler the user can reach next.
 */
using System;
using System.Windows.Forms;
using ALRELIA.GP.Main.Custom_Controls;
using ALRELIA.GP.Logic.Managers;
using System.IO;
using System.Drawing;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.Common;

namespace ALRELIA.GP.Main.Features.Repair
{
    public partial class Repair_Right : UserControl
    {
        /// <summary>
        /// Holds the last mode passed to SetMode; SetMode writes it after its switch.
        /// </summary>
        private CaptureMode _currentMode;
        /// <summary>
        /// Set true by NewMode and false by PostVerifyMode and Holding_Mode.
        /// </summary>
        private bool newMode = true;
        /// <summary>
        /// True when the latest capture ran light performance without an error; DoSave then stores
        /// LPResults. Each first-image capture resets it to false.
        /// </summary>
        private bool doLP = false;
        /// <summary>
        /// Filled by m_LPManager.doLightPerofrmance during capture; only DoSave reads it, and only
        /// when doLP is set.
        /// </summary>
        private LPData LPResults;
        /// <summary>
        /// ID from the last successful save, reused by Re-Print Label so a reprint carries the same
        /// ID as the first label.
        /// </summary>
        private string current_GPID = "";
        /// <summary>
        /// Second (180) image from the latest capture, or null for shapes that take one image;
        /// DoSave saves it next to the main image.
        /// </summary>
        Image gpImg180;
        /// <summary>
        /// Number of failed retail verifications that still prompt the user to turn the stone
        /// before a result is accepted; NewMode resets it to 3.
        /// </summary>
        int failure_shown_counter = 3;

        /// <summary>
        /// Managers handed in by the constructor; several calls below use static members of the
        /// same types instead.
        /// </summary>
        IsiDeviceManager m_IsiDeviceManager;
        AutoAlignManager m_AutoAlignManager;
        CameraManager m_CameraManager;
        CaptureManager m_CaptureManager;
        LPManager m_LPManager;

        /// <summary>
        /// Delegate the search control calls to pull the current image and grading values; it
        /// points to SearchCallback.
        /// </summary>
        SearchControl.SearchControlCallbackType SearchCallbackDelegate;
        ISearchControl searchControl;
        /// <summary>
        /// Record looked up on the pick-up tab. SaveRepairVerify reads its DiamondCode and
        /// LocationCode, and NewMode clears it.
        /// </summary>
        GPRecord gpRecord;
        /// <summary>
        /// Filled through Fendevo's ref parameter on each capture call and saved with the record.
        /// </summary>
        int CaptureLaserPower;
        /// <summary>
        /// Settings.PowerLevel as read right after the first Fendevo call, saved with the record.
        /// </summary>
        int CaptureLaserLevel;

        /// <summary>
        /// The two imaging controls are passed only to MatchControlwithSec, so they are used only
        /// when secondary photo verify mode is on.
        /// </summary>
        public Repair_Right(IsiDeviceManager a_IsiDeviceManager, AutoAlignManager a_AutoAlignManager, CameraManager a_CameraManager, CaptureManager a_CaptureManager, LPManager a_LPManager, TIS.Imaging.ICImagingControl Seccontrol, TIS.Imaging.ICImagingControl Pricontrol)
        {
            // The managers are stored before InitializeComponent because the designer builds
            // searchControl1 from these fields. With this order searchControl1 gets the managers
            // rather than nulls.
            m_AutoAlignManager = a_AutoAlignManager;
            m_CameraManager = a_CameraManager;
            m_IsiDeviceManager = a_IsiDeviceManager;
            m_CaptureManager = a_CaptureManager;
            m_LPManager = a_LPManager;

            InitializeComponent();

            // KSL sites only relabel the lab-grown check box; the flag is saved the same way.
            if (Config.LocationCode.Contains("KSL"))
            {
                LG_checkBox.Text = "Lab Created";
            }

            importButton.Visible = Config.doImportdata;
            checkBox_AutoSearch.Checked = Config.AutoSearch;

            // Clearing removes the designer's placeholder strings so that only ShapeObject entries
            // remain. The shape checks elsewhere test for ShapeObject, so a plain string item
            // would count as no shape.
            shapeComboBox.Items.Clear();

            foreach (ShapeObject so in DataManager.GetShapeObjects())
            {
                shapeComboBox.Items.Add(so);
            }


            // The search control gets the callback before first use, so at search time it can ask
            // this control for the image and the grading data.
            SearchCallbackDelegate = new SearchControl.SearchControlCallbackType(SearchCallback);
            searchControl = this.searchControl1;

            searchControl.Initialize(SearchCallbackDelegate);
            // Both branches place the control at the same spot on the pick-up tab; only its type
            // differs. Every later cast of matchControl tests this same setting, so the setting
            // must keep this value for the life of the control, or the casts throw
            // InvalidCastException.
            if (Settings.SecPhotoVerifyMode)
            {
                matchControl = new MatchControlwithSec(m_CaptureManager, m_IsiDeviceManager, m_CameraManager, m_AutoAlignManager, Seccontrol, Pricontrol);
                matchControl.AutoSize = true;
                matchControl.Location = new System.Drawing.Point(4, 102);
                matchControl.Name = "matchControl";
                matchControl.Size = new System.Drawing.Size(536, 378);
                matchControl.TabIndex = 9;
                tabPickUp.Controls.Add(matchControl);
            }
            else
            {
                matchControl = new MatchControl(m_CaptureManager, m_IsiDeviceManager, m_CameraManager, m_AutoAlignManager);
                matchControl.AutoSize = true;
                matchControl.Location = new System.Drawing.Point(4, 102);
                matchControl.Name = "matchControl";
                matchControl.Size = new System.Drawing.Size(536, 378);
                matchControl.TabIndex = 9;
                tabPickUp.Controls.Add(matchControl);
            }
            // Starts in NEW mode, which also cycles the gimbal motor when it is enabled.
            SetMode(CaptureMode.NEW);
            txtTicketNum.Focus();
        }

        /// <summary>
        /// KSL tickets are LocationCode + "00" + the last two digits of the year + hours into the
        /// year (DayOfYear*24+Hour) + seconds into the hour (Minute*60+Second), each of the last
        /// two as four digits. On day 45 at 13:07:30 the tail is "1093" then "0450". Hours reach at
        /// most 366*24+23 = 8807 and seconds at most 3599, so both always fit in four digits.
        /// </summary>
        private void SetTicketNum()
        {
            if (Config.LocationCode.Contains("KSL"))
            {
                DateTime now = DateTime.Now;
                txtTicketNum.Text =
                    Config.LocationCode +
                    "00" +
                    (now.Year).ToString().Substring(2, 2) +
                    (now.DayOfYear * 24 + now.Hour).ToString("0000") +
                    (now.Minute * 60 + now.Second).ToString("0000");

            }
            else
            {
                // Other sites get "R", then the year minus 1990, then DayOfYear+400 (always 401 to
                // 766, so three digits), then a two-digit hour and the four-digit seconds value.
                // Day 45 at 13:07:30 ends "445", "13", "0450".
                DateTime now = DateTime.Now;
                txtTicketNum.Text =
                "R" +
                (now.Year + 10 - 2000).ToString() +
                (now.DayOfYear + 400).ToString() +
                now.Hour.ToString("00") +
                (now.Minute * 60 + now.Second).ToString("0000");
            }
        }

        /// <summary>
        /// Returns the values the search control matches against. With no shape selected, both
        /// shape fields are "N/A". Blank or non-numeric measurements become 0 through
        /// normalizeEntry.
        /// </summary>
        private SearchControlCallbackParams SearchCallback()
        {
            string shapeCat = "N/A";
            string shapeName = "N/A";

            if (!(shapeComboBox.SelectedItem is ShapeObject))
            {
                shapeCat = "N/A";
                shapeName = "N/A";
            }
            else
            {
                shapeCat = (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName;
                shapeName = (shapeComboBox.SelectedItem as ShapeObject).ShapeName;
            }

            decimal weight = normalizeEntry(weightTextBox.Text);
            decimal dim1 = normalizeEntry(dimOneTextBox.Text);
            decimal dim2 = normalizeEntry(dimTwoTextBox.Text);
            decimal depth = normalizeEntry(depthTextBox.Text);
            // Searches started from this tab leave the stone number empty and use searching_type
            // 0.
            return new SearchControlCallbackParams()
            {
                gpImage = gpPictureBox.Image,
                ShapeName = shapeName,
                ShapeCat = shapeCat,
                Weight = weight,
                Dim1 = dim1,
                Dim2 = dim2,
                Depth = depth,
                stoneNumber = "",
                searching_type = 0
            };

        }

        /// <summary>
        /// Clears only the shape, weight, dimensions, depth and lot number. Rough ID, rough weight,
        /// report number, lab and the check boxes keep their values.
        /// </summary>
        private void ClearGradingFields()
        {
            shapeComboBox.SelectedIndex = -1;
            weightTextBox.Text = "";
            dimOneTextBox.Text = "";
            dimTwoTextBox.Text = "";
            depthTextBox.Text = "";
            txtLotNumber.Text = "";
        }

        /// <summary>
        /// Sets the buttons and fields for one capture stage and records the mode. NEW clears the
        /// form for a new stone; POST_CAPTURE turns on search and Save after a capture attempt.
        /// </summary>
        private void SetMode(CaptureMode captureMode)
        {
            switch (captureMode)
            {
                case CaptureMode.NEW:
                    // When the gimbal motor is enabled, it is switched off and back on with a
                    // one-second wait after each step. This runs on the UI thread, so entering NEW
                    // mode blocks the screen for about two seconds.
                    if (Settings.GimbleMotorEnable)
                    {
                        IsiDeviceManager.EnableMotor(false);
                        System.Threading.Thread.Sleep(500);
                        System.Threading.Thread.Sleep(500);
                        IsiDeviceManager.EnableMotor(true);
                        System.Threading.Thread.Sleep(500);
                        System.Threading.Thread.Sleep(500);
                    }
                    
                    // Clearing this ends any wait for a second image, so the next Capture starts a
                    // full capture.
                    m_capture_second_img = false;
                    toolStripButton_Capture.Text = "Capture";
                    toolStripButton_Capture.Enabled = true;

                    // Clear Controls
                    gpPictureBox.Image = null;

                    importButton.Enabled = true;
                    checkBox_AutoSearch.Enabled = true;
                    searchControl.Reset();
                    // Search stays disabled until a capture attempt reaches POST_CAPTURE.
                    searchControl.Enable(false);
                    toolStripButton_Capture.Enabled = true;
                    // Save stays disabled until POST_CAPTURE, so the Save button cannot run on a
                    // freshly cleared form.
                    toolStripButton_Save.Enabled = false;
                    toolStripButton_Printlabel.Visible = false;

                    txtTicketNum.Enabled = true;
                    txtTicketNum.Focus();
                    txtTicketNum.Text = "";

                    ClearGradingFields();
                    comments_textBox.Text = "";
                    comments_textBox.Enabled = true;

                    txtTicketNum.Focus();
                    /* verify tab */
                    if (Settings.SecPhotoVerifyMode)
                    {
                        ((MatchControlwithSec)matchControl).Reset();
                    }
                    else
                    {
                        ((MatchControl)matchControl).Reset();
                    }
                    break;
                // The capture handler reaches this at the end of an attempt whether or not an
                // image was produced, so Save is enabled in both cases.
                case CaptureMode.POST_CAPTURE:
                    m_capture_second_img = false;
                    toolStripButton_Capture.Text = "Capture";
                    checkBox_AutoSearch.Enabled = true;
                    searchControl.Enable(true);
                    toolStripButton_Capture.Enabled = true;
                    toolStripButton_Save.Enabled = true;
                    comments_textBox.Enabled = true;
                    txtTicketNum.Focus();
                    break;
            }
            _currentMode = captureMode;
        }

        private void toolStripButton_New_Click(object sender, EventArgs e)
        {
            SetMode(CaptureMode.NEW);
        }

        /// <summary>
        /// Parses with the current culture. Blank or non-numeric text throws FormatException and
        /// yields 0. OverflowException is not caught and passes to the caller.
        /// </summary>
        private decimal normalizeEntry(string text)
        {
            try
            {
                return System.Convert.ToDecimal(text);
            }
            catch (System.FormatException)
            {
                return 0.0M;
            }
        }

        /// <summary>
        /// The checks run in order: fill a blank ticket, check its length, check the shape, check
        /// for a duplicate, then call DoSave. Each failed check shows a message and returns without
        /// changing the mode.
        /// </summary>
        private void toolStripButton_Save_Click(object sender, EventArgs e)
        {

            if (txtTicketNum.Text.Trim() == "")
            {
                // A blank ticket gets the same time-based value as SetTicketNum's non-KSL branch
                // but without the leading "R", which makes it 11 characters.
                DateTime now = DateTime.Now;
                txtTicketNum.Text =
                    (now.Year + 10 - 2000).ToString() +
                    (now.DayOfYear + 400).ToString() +
                    now.Hour.ToString("00") +
                    (now.Minute * 60 + now.Second).ToString("0000");
            }

            // The text box accepts 30 characters, so this check is what limits a saved ticket to
            // 17.
            if (txtTicketNum.Text.Trim().Length > 17)
            {
                MessageBox.Show("The Ticket Number is too long, it can not longer than 17 characters", "Save", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (!(shapeComboBox.SelectedItem is ShapeObject))
            {
                MessageBox.Show("Shape is required.\r\nPlease select \"Shape\"!");
                return;
            }

            // Measurements that do not parse are saved as 0 rather than blocking the save.
            decimal weight = normalizeEntry(weightTextBox.Text);
            decimal dim1 = normalizeEntry(dimOneTextBox.Text);
            decimal dim2 = normalizeEntry(dimTwoTextBox.Text);
            decimal depth = normalizeEntry(depthTextBox.Text);
            decimal RoughWeight = normalizeEntry(txtRoughWeight.Text);

            // The lookup uses the trimmed ticket, so take-in never overwrites an existing record;
            // updates go through the search box named in the message.
            if (DataManager.RecordExists(txtTicketNum.Text.Trim()))
            {
                MessageBox.Show("Stock # " + txtTicketNum.Text.Trim() + " already exists!" + Environment.NewLine + "To update " + txtTicketNum.Text.Trim() + ", please search for it using quick search box on the upper right corner.", "Record Exists!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Only a DoSave that returns true clears the form and raises SaveCompleted. After a
            // failure the form keeps its data for another attempt.
            if (DoSave(weight, dim1, dim2, depth, RoughWeight))
            {
                SetMode(CaptureMode.NEW);
                RepairEvents.RaiseSaveCompleted();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// True while the control waits for the 180 image after the first image was taken. While it
        /// is set, Capture goes straight to second_image_button_Click and skips all validation.
        /// </summary>
        private bool m_capture_second_img;
        /// <summary>
        /// Takes the first Fendevo image, then optionally a 180 image and a light-performance run,
        /// then shows the result and may search. Early returns for failed validation, the
        /// reflections prompt, a null 180 image or a cancelled LP run leave the camera in snap mode
        /// and skip POST_CAPTURE.
        /// </summary>
        private void toolStripButton_Capture_Click(object sender, EventArgs e)
        {
            // Switches the live view to the primary camera when another camera is active, before
            // snap mode is set.
            if (m_CameraManager.CheckWhichCameraisEnable() != 1)
            {
                UIEvents.RaiseUIEvent("ShowPrimaryLiveView");
            }
            m_CameraManager.SetCameraSnapMode();

            if (!Settings.LaserOn)
            {
                IsiDeviceManager.TurnLaserOn();
            }
            // The camera and laser setup above runs before this check, so it also applies to the
            // second-image capture.
            if (m_capture_second_img == true)
            {
                second_image_button_Click();
                return;
            }

            // Clears the previous LP flag so that a capture without LP never saves an earlier
            // stone's LPResults.
            doLP = false;
            string simulant_flag = "";

            if (!(shapeComboBox.SelectedItem is ShapeObject))
            {
                MessageBox.Show("Shape is required.\r\nPlease select \"Shape\"!");
                shapeComboBox.Focus();
                return;
            }

            if (string.IsNullOrEmpty(weightTextBox.Text.Trim()))
            {
                MessageBox.Show("Weight is required.\r\nPlease select \"Weight\"!");
                weightTextBox.Focus();
                return;
            }

            // Each character is tested on its own. The user may continue past characters that fail
            // the test, because only barcode output depends on them.
            if (!isValidStoneNumber(txtTicketNum.Text.Trim()))
            {
                DialogResult result = MessageBox.Show("The system has detected invalid characters in the Stone Number. The Fendevo record can be saved, but a barcode cannot be produced. Do you wish to continue?", "Stone Number Warning", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning);

                if (result == DialogResult.Cancel)
                {
                    txtTicketNum.Focus();
                    return;
                }
            }
            // Any of the characters listed in the message stops the capture once the message is
            // closed.
            if (checkAvoidCharacter(txtTicketNum.Text.Trim()))
            {
                MessageBox.Show("StoneNumber cannot have / \\ : * ? \" > < |", "Stone Number Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                return;
            }

            // Clears the old image and search results, and DoEvents repaints before the long
            // scanner call blocks the UI thread.
            gpPictureBox.Image = null;
            searchControl.Reset();
            Application.DoEvents();
            double powerlevel = 0;
            Logging.LogMessage("*** STARTING NEW REPAIR CAPTURE FENDEVO ***");
            Logging.LogMessage("Stone Number: " + txtTicketNum.Text.Trim());
            Logging.LogMessage("********************************************");

            try
            {
                // "Step" is preset for Asscher and Emerald names and passed by ref, so Fendevo
                // may replace it. The final value is shown in lblSimulantMsg.
                if ((shapeComboBox.SelectedItem as ShapeObject).ShapeName.Contains("Asscher") || (shapeComboBox.SelectedItem as ShapeObject).ShapeName.Contains("Emerald"))
                {
                    simulant_flag = "Step";
                }

                // The weight passed the non-empty check, but double.Parse still throws on
                // non-numeric text. The general catch below reports it, and the method still ends
                // in POST_CAPTURE.
                Image img = m_IsiDeviceManager.Fendevo((shapeComboBox.SelectedItem as ShapeObject).ShapeName, (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName, ref powerlevel, ref simulant_flag, ref CaptureLaserPower, double.Parse(weightTextBox.Text.Trim()));
                // The image goes to the search control before the null check; the check below
                // guards only the simulant save and the spot analysis.
                searchControl.setImage_Zero((System.Drawing.Bitmap)img);
                System.Threading.Thread.Sleep(500);

                if (img != null)
                {
                    // The simulant record is written at capture time, before the Fendevo record
                    // is saved, and is keyed by the untrimmed ticket text.
                    DataManager.SaveSimulantRecord(txtTicketNum.Text, powerlevel);
                    // Runs spot analysis on the new image in order: rectangles, then shadows, then
                    // the insufficient-spots test, which depends on the two calls before it.
                    GPMATCH.GPMATCH.SourceItem temp_item = new GPMATCH.GPMATCH.SourceItem((System.Drawing.Bitmap)(img as System.Drawing.Bitmap));
                    temp_item.CalculateRects();
                    temp_item.CreateAllShadows(0);

                    if (temp_item.getInsufficientSpots())
                    {
                        DialogResult result = MessageBox.Show("The Fendevo produced fewer reflections than expected."+ Environment.NewLine + "By clicking \"OK\" system will let you to attempt to find a better position, where the stone will produce more reflections.  If this message persists, and the stone is aligned properly, click \"Cancel\" and save the Fendevo image.", "", MessageBoxButtons.OKCancel);
                        // OK abandons this capture so the stone can be moved and Capture pressed
                        // again; Cancel accepts the image and continues.
                        if (result == DialogResult.OK)
                        {
                            return;
                        }
                        temp_item.setInsufficientSpots(false);
                    }
                }

                // Read after the first Fendevo call, so the saved level is the setting's value at
                // that point.
                CaptureLaserLevel = Settings.PowerLevel;

                // Cleared so that a single-image capture never saves the 180 image of an earlier
                // stone.
                gpImg180 = null;
                if (IsiDeviceManager.isMotorSupported())
                {
                    // Square, Round and Cushion categories and any Emerald name take one image.
                    // Other shapes take a second image, with the camera device switched for that
                    // call and switched back afterwards.
                    if ((shapeComboBox.SelectedItem as ShapeObject).ShapeCatName == "Square" ||
                    (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName == "Round" ||
                    (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName == "Cushion" || (shapeComboBox.SelectedItem as ShapeObject).ShapeName.Contains("Emerald")
                    )
                        gpImg180 = null;
                    else
                    {
                        m_CameraManager.ChangeCameraDevice(false);
                        gpImg180 = m_IsiDeviceManager.Fendevo((shapeComboBox.SelectedItem as ShapeObject).ShapeName, (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName, ref powerlevel, ref simulant_flag, ref CaptureLaserPower, double.Parse(weightTextBox.Text.Trim()));
                        m_CameraManager.ChangeCameraDevice(true);
                        // A null 180 image leaves the control waiting for the second image, and
                        // the next Capture click goes to second_image_button_Click. Returning here
                        // also skips the POST_CAPTURE switch and stream mode at the end. The
                        // first image waits in the picture box, which Save stores and prints.
                        if (gpImg180 == null)
                        {
                            gpPictureBox.Image = img;
                            toolStripButton_Capture.Text = "Capture second Image";
                            m_capture_second_img = true;
                            return;
                        }
                        searchControl.setImage_180((System.Drawing.Bitmap)gpImg180);
                    }

                }


                if (img != null)
                {
                    // LP runs only on motorised scanners with DoLPAfterCapture set, and only when
                    // a first image exists.
                    if (IsiDeviceManager.isMotorSupported() && Settings.DoLPAfterCapture)
                    {
                        doLP = true;
                        if (doLP)
                        {
                            // The current auto-align mode is saved and restored after LP, which
                            // runs in TwoD_ThreeAxis. When the mode is already TwoD_ThreeAxis, its
                            // step is reset first.
                            AutoAlignMode temp_old_mode = Settings.CurrentAutoAlignMode;
                            if (temp_old_mode == AutoAlignMode.TwoD_ThreeAxis)
                            {
                                AutoAlignManager.resetAAStep();
                            }
                            AutoAlignManager.updateAutoAlignSettings(AutoAlignMode.TwoD_ThreeAxis, (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName);

                            // LP output goes to Log_Folder\LP\<yyyy MM dd>\<ticket> - <HH-mm-ss>\.
                            // For example, ticket "A12" captured at 13:07:30 uses the folder "A12
                            // - 13-07-30".
                            DateTime t = System.DateTime.Now;
                            string Filename_Time1 = t.ToString("yyyy MM dd");

                            DateTime t2 = System.DateTime.Now;
                            string Filename_Time2 = t2.ToString("HH-mm-ss");

                            string LP_Folder = txtTicketNum.Text.Trim() + " - " + Filename_Time2;
                            string FilePath = Settings.Log_Folder + "LP\\" + Filename_Time1 + "\\" + LP_Folder + "\\";

                            Logging.LogMessage("*** STARTING NEW FENDEVO LP CAPTURE ***");
                            Logging.LogMessage("Stone Number: " + txtTicketNum.Text.Trim());
                            Logging.LogMessage("****************************************");
                            // An error whose message contains "cancelled" ends the capture quietly
                            // after the align mode is restored, skipping the image display and
                            // POST_CAPTURE. Any other error shows a message, drops LP for this
                            // stone and lets the capture finish.
                            try
                            {
                                LPResults = m_LPManager.doLightPerofrmance(FilePath, 0, 0, false, (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName, normalizeEntry(weightTextBox.Text));
                            }
                            catch (Exception ex)
                            {
                                AutoAlignManager.updateAutoAlignSettings(temp_old_mode, (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName);
                                if (ex.Message.Contains("cancelled"))
                                {
                                    return;
                                }
                                doLP = false;
                                Logging.LogException(ex);
                                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK);
                            }
                            // Runs after both a success and a non-cancel failure, so the align
                            // mode is back to the saved one on every path that continues.
                            AutoAlignManager.updateAutoAlignSettings(temp_old_mode, (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName);

                        }
                    }
                    // The first image is shown only at this point, after LP. Save later stores and
                    // prints this picture box image.
                    gpPictureBox.Image = img;
                    lblSimulantMsg.Text = simulant_flag;
                    // Auto-search needs both the check box and an image.
                    if (checkBox_AutoSearch.Checked && gpPictureBox.Image != null)
                    {
                        searchControl.Search();
                    }
                }

            }
            catch (ScannerNotCalibratedException)
            {
                // A ScannerNotCalibratedException gets its own message, and other exceptions show
                // their text. Both fall through to POST_CAPTURE.
                MessageBox.Show(this, "Fendevo capture is not allowed unless the scanner has been calibrated.", "Scanner", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Scanner", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            // Stream mode is restored only on paths that reach this line.
            SetMode(CaptureMode.POST_CAPTURE);
            m_CameraManager.SetCameraStreamMode();
        }

        /// <summary>
        /// Matches each single character against the pattern on its own, so the number passes only
        /// if every character matches. An empty number passes, and the Regex is built anew on each
        /// call.
        /// </summary>
        private bool isValidStoneNumber(string stoneNumber)
        {
            string patternStr = "[A-Za-z0-9-/./$/%/+// ]+";
            Regex regex = new Regex(patternStr);

            for (int i = 0; i < stoneNumber.Length; i++)
            {
                string temStr = stoneNumber.Substring(i, 1);
                if(!regex.IsMatch(temStr))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Returns true if any of / \ : * ? " &gt; &lt; | appears anywhere in the text; an empty
        /// string returns false.
        /// </summary>
        private bool checkAvoidCharacter(string stoneNumber)
        {
            bool is_contain = false;
            if(stoneNumber.IndexOf("/")!=-1 || stoneNumber.IndexOf("\\")!=-1 || stoneNumber.IndexOf(":")!=-1 || stoneNumber.IndexOf("*")!=-1 || stoneNumber.IndexOf("?")!=-1 || stoneNumber.IndexOf("\"")!=-1 || stoneNumber.IndexOf(">")!=-1 ||stoneNumber.IndexOf("<")!=-1 ||stoneNumber.IndexOf("|")!=-1)
            {
                is_contain = true;
            }
            return is_contain;
        }
        /// <summary>
        /// Saves in three phases: the Fendevo record (plus LP data when doLP is set), then the
        /// label, then an optional copy on disk. Only a failure in the first phase returns false; a
        /// printing error is shown and the method still returns true. Errors while writing the disk
        /// copy are not caught here and pass up through the Save handler.
        /// </summary>
        private bool DoSave(decimal weight, decimal dim1, decimal dim2, decimal depth, decimal RoughWeight)
        {

            string GP_ID = "";

            try
            {
                Logging.LogMessage("*** STARTING SAVE REPAIR FENDEVO ***");
                Logging.LogMessage("Stone Number: " + txtTicketNum.Text.Trim());
                Logging.LogMessage("*************************************");
                // GP_ID is filled through ref and used below for the label. The images and laser
                // values all come from the last capture rather than from anything read at save
                // time.
                DataManager.SaveRepairRecord(
                    ContextManager.CurrentUser,
                    txtTicketNum.Text.Trim(),
                    gpPictureBox.Image,
                    gpImg180,
                    shapeComboBox.SelectedItem as ShapeObject,
                    (Bitmap)gpPictureBox.Image,
                    txtLotNumber.Text,
                    RoughWeight,
                    txtRoughID.Text,
                    weight,
                    dim1,
                    dim2,
                    depth,
                    Config.LocationCode,
                    IsiDeviceManager.GetScannerSerialNumber(),
                    IsiDeviceManager.GetFirmwareVersion(),
                    Environment.MachineName ?? "",
                    comments_textBox.Text,
                    ALRELIA.GP.Common.Config.RegisterOnSave,
                    ref GP_ID,
                    CaptureLaserLevel,
                    CaptureLaserPower
                );
                // LP data is saved only after the Fendevo record exists, because GP_ID is re-read
                // by ticket from that record's DiamondCode.
                if (doLP)
                {
                    Logging.LogMessage("*** STARTING SAVE LIGHT PERFORMANCE ***");
                    Logging.LogMessage("Stone Number: " + txtTicketNum.Text.Trim());
                    Logging.LogMessage("***************************************");
                    GP_ID = ALRELIA.GP.Logic.Managers.DataManager.GetGPRecord(txtTicketNum.Text.Trim()).DiamondCode;

                    string stone_number = txtTicketNum.Text.Trim();
                    string shape_name = (shapeComboBox.SelectedItem as ShapeObject).ShapeName.Trim();
                    string shape_catagory = (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName.Trim();
                    string report_number = txtReportNumber.Text;
                    string reporr_Lab = cmbReportLab.SelectedItem as string;
                    string stoneWeight = weightTextBox.Text;
                    string stoneDimension1 = dimOneTextBox.Text;
                    string stoneDimension2 = dimTwoTextBox.Text;
                    string stoneDepth = depthTextBox.Text;

                    // The LP data takes the grading fields as typed, while the Fendevo record
                    // above gets the parsed decimals.
                    this.LPResults.setStoneInfo(stone_number, GP_ID, shape_name, shape_catagory, report_number, reporr_Lab, stoneWeight, stoneDimension1, stoneDimension2, stoneDepth);
                    this.LPResults.setMounted(Mounted_check.Checked);
                    ALRELIA.GP.Logic.Managers.DataManager.saveLPData(this.LPResults);

                    // The lab-grown flag is written inside the LP branch, so only stones saved
                    // with LP data get it.
                    if (LG_checkBox.Checked==true)
                    {
                        ALRELIA.GP.Logic.Managers.DataManager.updateLabGrownFlag(txtTicketNum.Text.Trim());
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure in the record or LP save returns false, so the Save handler leaves
                // the form unchanged.
                MessageBox.Show("Error encountered during Save!\r\n" + ex.Message);
                return false;
            }


            try
            {
                RepairCard rc;
                // GN01 prints the GNGPSmall label; every other site prints the label named in
                // config.
                if (ALRELIA.GP.Common.Config.LocationCode == "GN01")
                {
                    rc = new RepairCard("GNGPSmall");
                }
                else
                {
                    rc = new RepairCard(ALRELIA.GP.Common.Config.CaptureDefaultLabel);
                }
                // Stored so that Re-Print Label repeats this ID.
                current_GPID = GP_ID;
                rc.GPID = GP_ID;
                rc.TicketNum = txtTicketNum.Text;
                rc.ReportDate = DateTime.Now;
                rc.Shape = ((ShapeObject)shapeComboBox.SelectedItem).ShapeName;
                // The weight is printed with two decimals from the parsed value: 1.5 prints as
                // "1.50", and unparseable text as "0.00".
                rc.Weight = weight.ToString("0.00");
                rc.GPimage = gpPictureBox.Image;
                rc.Print("Repair");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error printing label" + Environment.NewLine + ex.Message);
            }
            // The reprint button appears even when printing failed, so the label can be tried
            // again.
            toolStripButton_Printlabel.Visible = true;
            if (Config.SaveOnDisk)
            {
                // GCS1 writes <ImgPath>\<ticket>\<ticket>g.bmp in a per-ticket folder; other sites
                // write <ImgPath>\<ticket>.bmp. Ticket "A12" gives ...\A12\A12g.bmp or
                // ...\A12.bmp.
                if (ALRELIA.GP.Common.Config.LocationCode == "GCS1")
                {

                    string full_Img_folder = Config.ImgPath + @"\{0}\";
                    full_Img_folder = string.Format(full_Img_folder, txtTicketNum.Text.Trim());
                    if (!Directory.Exists(full_Img_folder))
                    {
                        Directory.CreateDirectory(full_Img_folder);
                    }
                    string full_Img = full_Img_folder + @"{0}g.bmp";
                    full_Img = string.Format(full_Img, txtTicketNum.Text.Trim());
                    Logging.LogMessage("Image path is " + full_Img);
                    gpPictureBox.Image.Save(full_Img, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                else
                {
                    if (!Directory.Exists(Config.ImgPath))
                    {
                        Directory.CreateDirectory(Config.ImgPath);
                    }
                    // This path uses the untrimmed ticket text, while the GCS1 path trims it.
                    gpPictureBox.Image.Save(Config.ImgPath + @"\" + txtTicketNum.Text + ".bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                }
            }

            return true;
        }

        /// <summary>
        /// Clears the grading fields first, so values the import does not supply stay blank instead
        /// of keeping the previous stone's. The lookup uses the trimmed ticket and the ODBC or
        /// Access choice from config.
        /// </summary>
        private void importButton_Click(object sender, EventArgs e)
        {
            try
            {
                ClearGradingFields();
                if (txtTicketNum.Text.Trim() == "")
                {
                    MessageBox.Show("Please enter \"Stock #\"");
                    return;
                }
                ImportData iData = ImportManager.GetImportData(txtTicketNum.Text.Trim(), Config.ImportDataUseODBC, Config.ImportDataUseAccess);

                if (iData == null)
                {
                    MessageBox.Show("Grading Info not found.");
                    return;
                }
                // Only KSL sites take the lab-grown flag from the import; other sites leave the
                // check box as it was.
                if ( Config.LocationCode.Contains("KSL"))
                {
                    if (iData.LG)
                    {
                        LG_checkBox.Checked = true;
                    }else
                    {
                        LG_checkBox.Checked = false;
                    }
                }
                shapeComboBox.SelectedItem = iData.shapeObject;
                // Zero values are shown blank, so Capture's required-weight check still applies to
                // a stone imported without a weight.
                weightTextBox.Text = (iData.weight == 0 ? "" : iData.weight.ToString("0.00"));
                dimOneTextBox.Text = (iData.dim1 == 0 ? "" : iData.dim1.ToString("0.00"));
                dimTwoTextBox.Text = (iData.dim2 == 0 ? "" : iData.dim2.ToString("0.00"));
                depthTextBox.Text = (iData.depth == 0 ? "" : iData.depth.ToString("0.00"));
                txtLotNumber.Text = iData.LotNumber;
                txtRoughID.Text = iData.RoughID;
                txtRoughWeight.Text = iData.RoughWeight == 0 ? "" : iData.RoughWeight.ToString("0.00");
                txtReportNumber.Text = iData.CertNo;
                cmbReportLab.Text = iData.ReportLab;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error importing item information:\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Always prints the GPLarge label, unlike DoSave's per-site choice. decimal.Parse throws
        /// on a blank or non-numeric weight, and the catch reports that as a print error. With no
        /// picture, it prints the SampleGP resource.
        /// </summary>
        private void toolStripButton_Printlabel_Click(object sender, EventArgs e)
        {
            try
            {
                RepairCard rc = new RepairCard("GPLarge");
                rc.GPID = current_GPID;
                rc.TicketNum = txtTicketNum.Text;
                rc.ReportDate = DateTime.Now;
                rc.Shape = ((ShapeObject)shapeComboBox.SelectedItem).ShapeName;
                rc.Weight = decimal.Parse(weightTextBox.Text).ToString("0.00");
                rc.GPimage = gpPictureBox.Image == null ? Properties.Resources.SampleGP : gpPictureBox.Image;
                rc.Print("Repair");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error printing label" + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Looks up the saved record, loads its stored images into the match control and the
        /// auto-align manager, and runs Verify. It then applies the retail retry rule before saving
        /// the result.
        /// </summary>
        private void verifyButton_Click(object sender, EventArgs e)
        {
            m_CameraManager.SetCameraSnapMode();
            // Live-view power is applied before the lookup, so the laser stays at this level even
            // when no record is found.
            Settings.PowerLevel = Settings.LiveViewPowerLevel;
            LaserManager.SetPowerLevel(Settings.PowerLevel);
            Logging.LogMessage("Laser Power Level initrilize to the one from configuration file: " + Settings.PowerLevel.ToString());

            if (!Settings.LaserOn)
            {
                IsiDeviceManager.TurnLaserOn();
            }
            if (stoneNumbertextBox.Text.Trim() == "")
            {
                MessageBox.Show("Please enter \"Ticket #\".", "Verify", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                stoneNumbertextBox.Focus();
                return;
            }
            gpRecord = DataManager.GetGPRecord(stoneNumbertextBox.Text.Trim());

            if (gpRecord == null)
            {
                MessageBox.Show("Fendevo with Ticket #: " + stoneNumbertextBox.Text.Trim() + " not found!");
                stoneNumbertextBox.Focus();
                return;
            }
            // RunningMode hides the results and disables the button while Verify runs on this
            // thread.
            RunningMode();
            if (Settings.SecPhotoVerifyMode)
            {
                ((MatchControlwithSec)matchControl).SetGPRecord(gpRecord);
            }
            else
            {
                ((MatchControl)matchControl).SetGPRecord(gpRecord);
            }

            // Source items are built from the stored image and its stored feature values. A second
            // item is built only when the record has a second image.
            GPMATCH.GPMATCH.SourceItem i_source = new GPMATCH.GPMATCH.SourceItem((Bitmap)gpRecord.GpImage, gpRecord.NbNeurons, gpRecord.DistinctRays, gpRecord.DistinctShadows, gpRecord.NbBlocks8, gpRecord.DistinctAngles);
            GPMATCH.GPMATCH.SourceItem i_source_second = null;

            if (gpRecord.GpImage2 != null)
            {
                i_source_second = new GPMATCH.GPMATCH.SourceItem((Bitmap)gpRecord.GpImage2, gpRecord.NbNeurons2, gpRecord.DistinctRays2, gpRecord.DistinctShadows2, gpRecord.NbBlocks82, gpRecord.DistinctAngles2);
            }

            AutoAlignManager.SetGPRecord(i_source, i_source_second, gpRecord.ShapeCatName);



            // Reset on every verify, so only Emerald shape names run with the zone shrunk.
            Config.shrink_the_zone = false;
            if (gpRecord.ShapeName.Contains("Emerald"))
            {
                Config.shrink_the_zone = true;
            }


            // Holds the live-view level set above; it is restored after a successful Verify. When
            // Verify returns false, the method returns before this restore and before stream mode
            // is set.
            int ori_powerlevel = Settings.PowerLevel;
            bool success = this.Verify();
            if (!success)
            {
                verifyButton.Text = "Verify with stone in scanner";
                verifyButton.Enabled = true;
                stoneNumbertextBox.Focus();
                return;

            }
            Settings.PowerLevel = ori_powerlevel;
            LaserManager.SetPowerLevel(Settings.PowerLevel);
            Logging.LogMessage("Laser Power Level reset to: " + Settings.PowerLevel.ToString());


            bool verify_result = false;

            if (Settings.SecPhotoVerifyMode)
            {
                verify_result = ((MatchControlwithSec)matchControl).pass;
            }
            else
            {
                verify_result = ((MatchControl)matchControl).pass;
            }
            // With RetailVerification on, a failed match prompts the user to turn the stone and
            // then holds. A counter of 3 shows the first message, 2 the second and 1 the third,
            // each followed by a decrement. The fourth failure, at 0, takes the else branch and is
            // saved like a pass. NewMode sets the counter back to 3.
            if (!verify_result && failure_shown_counter > 0 && Settings.RetailVerification)
            {
                if (failure_shown_counter == 3)
                {
                    MessageBox.Show("Prior to final identification, please rotate the gem or jewelry 180 degrees clockwise, and recapture the Fendevo");
                }
                if (failure_shown_counter == 2)
                {
                    MessageBox.Show("Prior to final identification, please rotate the gem or jewelry 90 degrees clockwise again, and recapture the Fendevo");
                }
                if (failure_shown_counter == 1)
                {
                    MessageBox.Show("Prior to final identification, please rotate the gem or jewelry 180 degrees clockwise again, and recapture the Fendevo");
                }
                failure_shown_counter--;
                if (Settings.SecPhotoVerifyMode)
                {
                    ((MatchControlwithSec)matchControl).set_empty_status();
                }
                else
                {
                    ((MatchControl)matchControl).set_empty_status();
                }
                // Holding keeps the verify button available and Save Verification Results
                // disabled, so the stone can be verified again after turning.
                Holding_Mode();
            }
            else
            {
                // A pass, a failure after the retries are used up, or any result with
                // RetailVerification off ends here. The result is saved at once and can be saved
                // again with the Save Verification Results button.
                if (Settings.SecPhotoVerifyMode)
                {
                    ((MatchControlwithSec)matchControl).enable_button();
                }
                else
                {
                    ((MatchControl)matchControl).enable_button();
                }


                PostVerifyMode();
                SaveRepairVerify();
            }
            m_CameraManager.SetCameraStreamMode();
        }

        /// <summary>
        /// Calls Verify on whichever match control type the constructor built.
        /// </summary>
        private bool Verify()
        {
            if (Settings.SecPhotoVerifyMode)
            {
                return ((MatchControlwithSec)matchControl).Verify();
            }
            else
            {
                return ((MatchControl)matchControl).Verify();
            }

        }

        private void newButton_Click(object sender, EventArgs e)
        {
            NewMode();
        }

        /// <summary>
        /// Returns the yaw axis to zero and clears the pick-up tab for the next ticket, including
        /// the retry counter and the loaded record.
        /// </summary>
        private void NewMode()
        {
            IsiDeviceManager.MoveToZeroPosition_Yaw();

            failure_shown_counter = 3;
            if (Settings.SecPhotoVerifyMode)
            {
                ((MatchControlwithSec)matchControl).Reset();
            }
            else
            {
                ((MatchControl)matchControl).Reset();
            }
            LG_checkBox.Checked = false;
            matchControl.Visible = false;
            comments_textBox.Text = "";
            comments_textBox.Visible = true;
            commentsLabel.Visible = false;
            stoneNumbertextBox.Enabled = true;
            stoneNumbertextBox.Text = "";
            stoneNumbertextBox.Focus();
            verifyButton.Visible = true;
            toolStripButton_Save.Enabled = false;
            newMode = true;
            toolStripButton_Save.CheckState = CheckState.Unchecked;

            gpRecord = null;
            verifyButton.Text = "Verify with stone in scanner";
            verifyButton.Enabled = true;
        }

        /// <summary>
        /// Enables both save buttons and hides the verify button, as the result is now final.
        /// </summary>
        private void PostVerifyMode()
        {
            matchControl.Visible = true;
            comments_textBox.Visible = true;
            commentsLabel.Visible = true;
            stoneNumbertextBox.Enabled = false;
            verifyButton.Visible = false;
            toolStripButton_Save.Enabled = true;

            toolStripButton2.Enabled = true;
            newMode = false;
            toolStripButton_Save.CheckState = CheckState.Indeterminate;
        }
        private void Holding_Mode()
        {
            matchControl.Visible = true;
            comments_textBox.Visible = true;
            commentsLabel.Visible = true;
            stoneNumbertextBox.Enabled = false;
            verifyButton.Visible = true;
            toolStripButton_Save.Enabled = false;

            toolStripButton2.Enabled = false;
            newMode = false;
            toolStripButton_Save.CheckState = CheckState.Indeterminate;

            verifyButton.Text = "Verify with stone in scanner";
            verifyButton.Enabled = true;
        }

        /// <summary>
        /// Reads the match control's results and stores them with the loaded record's DiamondCode
        /// and LocationCode and the current user. With no results it shows a message and returns
        /// without saving. It needs gpRecord to be set, as it is after a verify.
        /// </summary>
        private void SaveRepairVerify()
        {
            MatchResults matchResults;
            if (Settings.SecPhotoVerifyMode)
            {
                matchResults = ((MatchControlwithSec)matchControl).GetMatchResults();
            }
            else
            {
                matchResults = ((MatchControl)matchControl).GetMatchResults();
            }
            if (matchResults == null)
            {
                if (MessageBox.Show("Cannot save an empty verify record. Please re-run verification and try again!", "Could Not Save!", MessageBoxButtons.OK) == DialogResult.OK)
                {
                    return;
                }
            }

            VerifyManager.SaveVerification(
                matchResults.stoneNumber,
                gpRecord.DiamondCode,
                gpRecord.LocationCode,
                ContextManager.CurrentUser.LoginName,
                matchResults.score,
                matchResults.powerLevel,
                matchResults.verifyResult,
                Environment.MachineName ?? "",
                comments_textBox.Text,
                matchResults.bitmap,
                matchResults.bitmap180
            );
        }

        private void newToolStripButton_Click_1(object sender, EventArgs e)
        {
            NewMode();
        }

        private void btnGenrerateTicket_Click(object sender, EventArgs e)
        {
            SetTicketNum();
        }

        /// <summary>
        /// Text of ten or more characters is passed through BarcodeHelper.getBarcode. Assigning
        /// Text raises TextChanged again when the value changes, so the handler runs once more on
        /// the converted text.
        /// </summary>
        private void txtTicketNum_TextChanged(object sender, EventArgs e)
        {
            if ((sender as Control).Text.Trim().Length >= 10)
            {
                (sender as Control).Text = ALRELIA.GP.Logic.Helpers.BarcodeHelper.getBarcode((sender as Control).Text.Trim());
            }

            // At AGA3, a scan with a "!" and a "~" after the first character keeps only the part
            // before the first "~"; "12345!~77" becomes "12345!".
            if (Config.LocationCode == "AGA3")
            {
                ALRELIA.GP.gpConfig.Logging.LogMessage("############" + (sender as Control).Text.Trim());
                string temStockNum = (sender as Control).Text.Trim();
                if (temStockNum.Contains("!") && temStockNum.IndexOf("~") > 0)
                {
                    string stock_number = temStockNum.Substring(0, temStockNum.IndexOf("~"));
                    ALRELIA.GP.gpConfig.Logging.LogMessage("@@@@@@@@@@@@@" + stock_number);
                    (sender as Control).Text = stock_number;
                }

            }
        }

        /// <summary>
        /// Applies the same conversion as the take-in ticket box to the pick-up ticket.
        /// </summary>
        private void stoneNumbertextBox_TextChanged(object sender, EventArgs e)
        {
            if ((sender as Control).Text.Trim().Length >= 10)
            {
                (sender as Control).Text = ALRELIA.GP.Logic.Helpers.BarcodeHelper.getBarcode((sender as Control).Text.Trim());
            }

            if (Config.LocationCode == "AGA3")
            {
                ALRELIA.GP.gpConfig.Logging.LogMessage("############" + (sender as Control).Text.Trim());
                string temStockNum = (sender as Control).Text.Trim();
                if (temStockNum.Contains("!") && temStockNum.IndexOf("~") > 0)
                {
                    string stock_number = temStockNum.Substring(0, temStockNum.IndexOf("~"));
                    ALRELIA.GP.gpConfig.Logging.LogMessage("@@@@@@@@@@@@@" + stock_number);
                    (sender as Control).Text = stock_number;
                }

            }
        }


        /// <summary>
        /// At KEL1, Enter replaces the character at index 3 with "-", so "ABC1234" becomes
        /// "ABC-234". Text shorter than four characters is left alone.
        /// </summary>
        private void findToolStripComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (Config.LocationCode == "KEL1" && txtTicketNum.Text.Trim().Length >= 4)
                {
                    string num = txtTicketNum.Text.Trim();
                    string newnum = num.Substring(0, 3) + "-" + num.Substring(4, num.Length - 4);
                    txtTicketNum.Text = newnum;

                }

            }

        }

        /// <summary>
        /// Saves the verification again from the current results, then clears the tab for the next
        /// pickup.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            SaveRepairVerify();
            NewMode();
        }

        private void RunningMode()
        {
            matchControl.Visible = false;
            verifyButton.Text = "Verification in progress...";
            verifyButton.Enabled = false;
        }

        /// <summary>
        /// Retries the 180 image after the first capture came back without one. It first switches
        /// auto-align back to Settings.Original_auto_mode, and it keeps the power level in a local
        /// that is then discarded. A null image keeps the control waiting, so Capture can be
        /// pressed again.
        /// </summary>
        private void second_image_button_Click()
        {
            AutoAlignManager.updateAutoAlignSettings(Settings.Original_auto_mode, (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName);
            double powerlevel = 0;
            String simulant_flag = "";
            gpImg180 = m_IsiDeviceManager.Fendevo((shapeComboBox.SelectedItem as ShapeObject).ShapeName, (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName, ref powerlevel, ref simulant_flag, ref CaptureLaserPower, double.Parse(weightTextBox.Text.Trim()));
            if (gpImg180 == null)
            {
                toolStripButton_Capture.Text = "Capture second Image";
                m_capture_second_img = true;
                return;
            }
            searchControl.setImage_180((System.Drawing.Bitmap)gpImg180);
            // The first image stays in the picture box, which is the image Save stores and prints.
            lblSimulantMsg.Text = simulant_flag;
            // Waits one second on the UI thread before the optional search.
            System.Threading.Thread.Sleep(1000);
            if (checkBox_AutoSearch.Checked)
            {
                searchControl.Search();
            }

            // Only a successful second image reaches POST_CAPTURE; this path does not set stream
            // mode.
            SetMode(CaptureMode.POST_CAPTURE);
        }

        /// <summary>
        /// The constructor's Focus calls run before the control is visible, so focus is set on the
        /// ticket box again once it loads.
        /// </summary>
        private void Repair_Right_Load(object sender, EventArgs e)
        {
            txtTicketNum.Focus();
        }
    }
}
