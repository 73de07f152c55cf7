/*
 * Drives the capture of one stone. The operator enters a stock number and grading data, typed or
 * imported from a lookup source, and the device manager takes two images. An optional light
 * performance (LP) run and a match search follow, and Save stores the record with optional LP
 * data, label, report and disk copy. SetMode switches between NEW, which clears everything and
 * disables Save, and POST_CAPTURE, which a completed capture reaches and which enables Save and
 * search. Capture writes img0, img180, doLP, LPResults and the laser values, and DoSave reads
 * them, so a save stores whatever the last capture produced. Much of the behaviour branches on
 * Config.LocationCode, from which fields are visible to how labels print and where images are
 * written.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Configuration;
using ALRELIA.GP.Main.Features.Repair;
using ALRELIA.GP.Logic;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic.Helpers;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Main.Properties;
using ALRELIA.GP.Common;
using ALRELIA.GP.Main.Controller;
using ALRELIA.GP.gpConfig;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.IO;
using System.Linq;

namespace ALRELIA.GP.Main.Features.Capture
{
    public partial class Capture_Right : UserControl
    {
        #region Member Variables
        CaptureMode _currentMode;
        /// <summary>
        /// Holds the LP results of the last capture. The LP run in capture replaces this object
        /// with its result. DoSave stamps it with the stone details and stores it, but only when
        /// doLP is true.
        /// </summary>
        private LPData LPResults = null;
        /// <summary>
        /// First captured image. Capture clears it at the start of each attempt, sets it, shows it
        /// in the picture box and hands it to the search control. DoSave passes it to the record
        /// save together with img180.
        /// </summary>
        private Image img0 = null;
        /// <summary>
        /// Second captured image, taken while the camera device is switched by
        /// ChangeCameraDevice(false). When it comes back null, the capture stops before Save is
        /// enabled.
        /// </summary>
        private Image img180 = null;
        private IsiDeviceManager m_IsiDeviceManager;
        private AutoAlignManager m_AutoAlignManager;
        private CameraManager m_CameraManager;
        private CaptureManager m_CaptureManager;
        private LPManager m_LPManager;
        private bool m_capture_second_img;
        /// <summary>
        /// Reset to false at the start of every capture and set true only when the LP run is
        /// started. A failed run sets it back to false. DoSave reads it to decide whether LP data
        /// is stored and a report may be produced.
        /// </summary>
        private bool doLP;
        /// <summary>
        /// Kept in a field and handed to the search control, which calls it to read the current
        /// image and grading values at the moment a search runs.
        /// </summary>
        private Custom_Controls.SearchControl.SearchControlCallbackType SearchCallbackDelegate;
        /// <summary>
        /// Interface view of searchControl1; every reset, image hand-off and search in this control
        /// goes through it.
        /// </summary>
        private Custom_Controls.ISearchControl searchControl;
        /// <summary>
        /// Laser power reported back by the capture calls through their ref parameter and stored
        /// with the record.
        /// </summary>
        private int CaptureLaserPower;
        /// <summary>
        /// Power level setting read after the first image and stored with the record.
        /// </summary>
        private int CaptureLaserLevel;
        #endregion

        #region Constructors

        /// <summary>
        /// Takes the device, alignment, camera, capture and LP managers and keeps them for the life
        /// of the control.
        /// </summary>
        public Capture_Right(IsiDeviceManager a_IsiDeviceManager, AutoAlignManager a_AutoAlignManager, CameraManager a_CameraManager, CaptureManager a_CaptureManager, LPManager a_LPManager)
        {
            m_AutoAlignManager = a_AutoAlignManager;
            m_CameraManager = a_CameraManager;
            m_IsiDeviceManager = a_IsiDeviceManager;
            m_CaptureManager = a_CaptureManager;
            m_LPManager = a_LPManager;


            // The manager fields are assigned first because InitializeComponent passes four of
            // them into the SearchControl constructor. Calling it earlier would hand that control
            // unset managers.
            InitializeComponent();
            // Setup continues without a user so the control works after a later login. Every
            // handler repeats the login check before acting.
            if (ContextManager.CurrentUser == null)
            {
                MessageBox.Show("Please Login to Fendevo.", "Login!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Gives LPResults a non-null starting value; an LP run in capture replaces it.
            LPResults = new LPData();

            // Auto import can only be switched on when import is enabled in config. Otherwise the
            // box is disabled and unchecked, and the manual Import button is hidden. Setting
            // Checked raises checkBox_AutoImport_CheckedChanged, which enables or disables the
            // grading group to match.
            this.checkBox_AutoImport.Enabled = Config.doImportdata;
            this.checkBox_AutoImport.Checked = Config.doImportdata ? Config.AutoImport : false;
            this.importButton.Visible = Config.doImportdata;

            this.checkBox_AutoSearch.Checked = Config.AutoSearch;

            // Convert.ToBoolean gives false for a missing setting. Setting Checked to true raises
            // chkPrintLabel_CheckedChanged, which writes the value back through gpConfig under the
            // same key name.
            this.chkPrintLabel.Checked = Convert.ToBoolean(ConfigurationManager.AppSettings["PrintLabelDuringFendevoIn"]);

            // At NY02 the six site radio buttons are shown, with NY02 preselected. Radio buttons
            // in the same panel form one group, so only one of them can be checked at a time.
            if (Config.LocationCode == "NY02")
            {
                this.radioButtonDVD.Visible = true;
                this.radioButtonNY.Visible = true;
                this.radioButtonSAK.Visible = true;
                this.radioButtonLUM.Visible = true;
                this.radioButtonNY.Checked = true;

                this.radioButtonGN02.Visible = true;
                this.radioButtonTP01.Visible = true;
            }
 

            // BBY1 and LN01 show the rough weight, rough ID and mine fields, which import fills
            // and Save passes on to DoSave.
            if (Config.LocationCode == "BBY1" || Config.LocationCode == "LN01")
            {
                this.roughWtLbl.Visible = true;
                this.txtRoughWeight.Visible = true;
                this.roughIDLbl.Visible = true;
                this.txtRoughID.Visible = true;
                this.lotNumLbl.Visible = true;
                this.txtLotNumber.Visible = true;
            }

            // Any location code containing KSL only gets the box renamed here. The KSL stock
            // number prefix checks in capture and import are what tick it.
            if (Config.LocationCode.Contains("KSL")) {
                this.LG_checkBox.Text = "Lab Created";
            }

            // Hidden for every site first, so the FJD1 block below is the only place that shows
            // it.
            this.RFID_Pop_Btn.Visible = false;

            // FJD1 reuses the lot number and rough weight boxes for color and clarity, and the
            // rough ID pair stays hidden. Because the rough weight box then holds clarity text,
            // Save passes a rough weight of 0 for this site. DoSave stores the two values with
            // SaveColorClarity instead.
            if (Config.LocationCode == "FJD1")
            {
                this.lotNumLbl.Text = "Color";
                this.roughWtLbl.Text = "Clarity";
                this.txtRoughWeight.Visible = true;
                this.txtLotNumber.Visible = true;
                this.lotNumLbl.Visible = true;
                this.roughWtLbl.Visible = true;
                this.RFID_Pop_Btn.Visible = true;
            }

            // Without motor support, the empty spacer label on the tool strip is collapsed to zero
            // width.
            if (!IsiDeviceManager.isMotorSupported()) { 
                toolStripLabel1.Width = 0;
            }

            // The designer's shape strings are discarded and replaced with ShapeObject entries.
            // Capture, import and SearchCallback all cast list items to ShapeObject, so every item
            // in this list must be one.
            shapeComboBox.Items.Clear();
            foreach (ShapeObject shapeObj in DataManager.GetShapeObjects())
            {
                shapeComboBox.Items.Add(shapeObj);
            }

            SearchCallbackDelegate = new Custom_Controls.SearchControl.SearchControlCallbackType(SearchCallback);
            searchControl = searchControl1;
            searchControl.Initialize(SearchCallbackDelegate);

            // Starts in NEW mode during construction. This also zooms the camera in, blocks for
            // half a second and raises the web-server reset event.
            this.SetMode(CaptureMode.NEW);

            // The ticket number button is shown only at OCC1 and DVT1.
            if (Config.LocationCode == "OCC1" || Config.LocationCode == "DVT1")
            {
                this.toolStripButton_GenerateTicketNo.Visible = true;
            }
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Builds the search parameters from what is on screen at the moment the search control
        /// asks. A missing shape sends N/A for both names, and any number that does not parse is
        /// sent as 0; for example, a weight box holding "abc" gives Weight 0. The stone number is
        /// always empty and the search type always 0.
        /// </summary>
        private Custom_Controls.SearchControlCallbackParams SearchCallback()
        {
            string shapeCatName = "N/A";
            string shapeName = "N/A";
            if (shapeComboBox.SelectedItem is ShapeObject)
            {
                shapeCatName = (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName;
                shapeName = (shapeComboBox.SelectedItem as ShapeObject).ShapeName;
            }
            else
            {
                shapeCatName = "N/A";
                shapeName = "N/A";
            }

            decimal weight = normalizeEntry(weightTextBox.Text);
            decimal dim1 = normalizeEntry(dimOneTextBox.Text);
            decimal dim2 = normalizeEntry(dimTwoTextBox.Text);
            decimal depth = normalizeEntry(depthTextBox.Text);


            return new Custom_Controls.SearchControlCallbackParams
            {
                gpImage = gpPictureBox.Image,
                ShapeName = shapeName,
                ShapeCat = shapeCatName,
                Weight = weight,
                Dim1 = dim1,
                Dim2 = dim2,
                Depth = depth,
                stoneNumber = "",
                searching_type = 0
            };
        }

        /// <summary>
        /// Empties the grading inputs, including the site-specific ones. Setting SelectedIndex to
        /// -1 clears the shape, so a capture that follows must get a shape from import or from the
        /// operator before it passes the shape check. The stock number, notes and lab-grown box are
        /// not touched.
        /// </summary>
        private void ClearGradingFields()
        {
            shapeComboBox.SelectedIndex = -1;
            weightTextBox.Text = "";
            dimOneTextBox.Text = "";
            dimTwoTextBox.Text = "";
            depthTextBox.Text = "";
            txtRoughID.Text = "";
            txtRoughWeight.Text = "";
            txtLotNumber.Text = "";
            txtReportNumber.Text = "";
            cmbReportLab.Text = "";

        }
        
        /// <summary>
        /// Switches between the two states of the capture flow. NEW starts a fresh stone: Save is
        /// disabled, the image, search results and every input are cleared, and the camera is
        /// zoomed in. POST_CAPTURE follows a completed capture and enables search and Save while
        /// keeping the entered data. Any other value is only recorded.
        /// </summary>
        private void SetMode(CaptureMode captureMode)
        {
            switch (captureMode)
            {
                case CaptureMode.NEW:
                    // Capture zooms out to 1.9 before imaging and this restores the closer view.
                    // The half-second sleep blocks the UI thread before the rest of the reset
                    // runs.
                    m_CameraManager.ZoomIn(5.9f);
                    System.Threading.Thread.Sleep(500);
                    m_capture_second_img = false;
                    toolStripButton_Capture.Text = "Capture";
                    toolStripButton_Capture.Enabled = true;
                    gpPictureBox.Image = null;
                    // With auto import on, the grading group stays disabled because capture fills
                    // those fields from the import source.
                    groupBox1.Enabled = !checkBox_AutoImport.Checked;
                    searchControl.Reset();
                    searchControl.Enable(false);
                    toolStripButton_Capture.Enabled = true;
                    toolStripButton_Save.Enabled = false;
                    LG_checkBox.Checked = false;
                    stoneNumberTextBox.Enabled = true;
                    stoneNumberTextBox.Text = "";
                    ClearGradingFields();
                    comments_textBox.Text = "";
                    comments_textBox.Enabled = true;
                    lblSimulantMsg.Text = "";
                    txtReportNumber.Text = "";
                    cmbReportLab.Text = "";
                    Mounted_check.Checked = false;
                    this.stoneNumberTextBox.Focus();
                    // Forces a full collection and waits for pending finalizers, so resources held
                    // by unreferenced images from the previous stone are freed before the next
                    // capture.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();

                    // Raised on every return to NEW, including the one in the constructor and the
                    // one after each successful save.
                    UIEvents.RaiseUIEvent("ReSet WebServer");

                    break;
                // Unlike NEW, this leaves the image, grading fields and stock number in place so
                // that Save can store them.
                case CaptureMode.POST_CAPTURE:
                    m_capture_second_img = false;
                    toolStripButton_Capture.Text = "Capture";
                    searchControl.Enable(true);
                    toolStripButton_Capture.Enabled = true;
                    toolStripButton_Save.Enabled = true;
                    comments_textBox.Enabled = true;
                    this.stoneNumberTextBox.Focus();
                    break;
                default:
                    break;
            }

            _currentMode = captureMode;
        }

        
        /// <summary>
        /// Discards the current stone and returns to NEW after the same login check that every
        /// handler makes.
        /// </summary>
        private void toolStripButton_New_Click(object sender, EventArgs e)
        {
            if (ContextManager.CurrentUser == null) 
            {
                MessageBox.Show("Please Login to Fendevo.", "Login!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            SetMode(CaptureMode.NEW);
        }

        /// <summary>
        /// Turns a box's text into a decimal for saving and searching. Convert.ToDecimal follows
        /// the current culture: "1.25" gives 1.25, while an empty box or "abc" throws
        /// FormatException, which is turned into 0. A number too large for decimal throws
        /// OverflowException, which is not caught here. The six-character limit on the grading
        /// boxes keeps typed entries small.
        /// </summary>
        private decimal normalizeEntry(string text)
        {
            try
            {
                return Convert.ToDecimal(text);
            }
            catch (FormatException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Validates the stock number and shape, refuses stock numbers that already exist, then
        /// calls DoSave. Only after a successful save does it add the NY02 comment, print a label
        /// if asked, reset to NEW and raise the save-completed event. A failed save leaves the
        /// screen as it is, so the operator can try again.
        /// </summary>
        private void toolStripButton_Save_Click(object sender, EventArgs e)
        {
            if (ContextManager.CurrentUser == null)
            {
                MessageBox.Show("Please Login to Fendevo.", "Login!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (stoneNumberTextBox.Text.Trim() == "")
            {
                MessageBox.Show("Please enter \"Stock #\".", "Save", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The checks run in order and the first failure returns. Length is measured after
            // trimming. At NY02 the limit is 9 characters, elsewhere 17; for example, "ABC1234567"
            // (10 characters) is refused at NY02 but passes at other sites.
            if (stoneNumberTextBox.Text.Trim().Length > 9 && Config.LocationCode == "NY02")
            {
                MessageBox.Show("The Stone Number is too long, it can not longer than 9 characters", "Save", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (stoneNumberTextBox.Text.Trim().Length > 17)
            {
                MessageBox.Show("The Stone Number is too long, it can not longer than 17 characters", "Save", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (stoneNumberTextBox.Text.Trim().Contains("'"))
            {
                MessageBox.Show("It can not save because the Stone Number has Invalid Character '", "Save", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (shapeComboBox.SelectedItem is ShapeObject == false)
            {
                MessageBox.Show("Shape is required.\r\nPlease select \"Shape\"!");
                return;
            }

            decimal weight = normalizeEntry(weightTextBox.Text);
            decimal dim1 = normalizeEntry(dimOneTextBox.Text);
            decimal dim2 = normalizeEntry(dimTwoTextBox.Text);
            decimal depth = normalizeEntry(depthTextBox.Text);
            // At FJD1 the rough weight box holds clarity text, so 0 is passed instead of parsing
            // it.
            decimal roughweight;

            if (Config.LocationCode == "FJD1")
            {
                roughweight = 0;
            }
            else
            {
                roughweight = normalizeEntry(txtRoughWeight.Text);
            }

            // An existing stock number is never overwritten from this screen; the operator is told
            // to find it through search instead.
            if (DataManager.RecordExists(stoneNumberTextBox.Text.Trim()))
            {
                MessageBox.Show("Stock # " + stoneNumberTextBox.Text.Trim() + " already exists!" + Environment.NewLine + "To update " + stoneNumberTextBox.Text.Trim() + ", please search for it using quick search box on the upper right corner.", "Record Exists!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                string ReportNumber = string.IsNullOrEmpty(txtReportNumber.Text) ? "" : txtReportNumber.Text;
                string ReportLab = string.IsNullOrEmpty(cmbReportLab.Text) ? "" : cmbReportLab.Text;

                if (DoSave(weight, dim1, dim2, depth, roughweight, ReportNumber, ReportLab))
                {
                    // The notes are stored a second time as a comment only at NY02, with a
                    // motor-supported device and non-blank notes.
                    if (Config.LocationCode == "NY02" && IsiDeviceManager.isMotorSupported() && comments_textBox.Text.Trim().Length > 0)
                    {
                        DataManager.AddG9LVcomment(stoneNumberTextBox.Text.Trim(), comments_textBox.Text.Trim());
                    }

                    // The label is filled from the record read back after saving, so it carries
                    // the code the save assigned rather than anything typed on screen. GN01 uses a
                    // fixed label name and other sites the configured default; BEL1 and FJD1 have
                    // their own print calls. A print failure is shown, but it does not undo the
                    // save or stop the reset below.
                    if (chkPrintLabel.Checked)
                    {
                        try
                        {
                            RepairCard card;
                            if (Config.LocationCode == "GN01")
                            {
                                card = new RepairCard("GNGPSmall");
                            }
                            else{
                                card = new RepairCard(Config.CaptureDefaultLabel);
                            }
                            
                            GPRecord gpRecord = DataManager.GetGPRecord(stoneNumberTextBox.Text.Trim());
                            card.GPID = gpRecord.DiamondCode;
                            card.TicketNum = gpRecord.StoneNumber;
                            card.ReportDate = DateTime.Now;
                            card.Shape = gpRecord.ShapeName;
                            card.Weight = gpRecord.Weight.ToString("0.00");
                            card.GPimage = gpRecord.GpImage;
                            if (Config.LocationCode == "BEL1")
                            {
                                card.Print();
                            }
                            else if (Config.LocationCode == "FJD1")
                            {
                                card.PrintDFJD1();
                            }
                            else
                            {
                                card.Print("Caputre");
                            }
                            gpRecord = null;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error printing label" + Environment.NewLine + ex.Message);
                        }
                    }

                    // The reset happens before the save-completed event is raised, so listeners
                    // see the control already cleared.
                    SetMode(CaptureMode.NEW);
                    CaptureEvents.RaiseSaveCompleted();
                }
            }
        }

        private void GenerateGNReport(GPRecord gpRecord)
        {
            LPData retLPData = DataManager.getLPData(gpRecord.DiamondCode);

            Bitmap[] nineImgs = new Bitmap[17];        
            for (int i = 0; i < 9; i++) {
                nineImgs[i] = retLPData.getRawImage(i);
            }
            if (!System.IO.Directory.Exists(@"C:\Fendevo\Bmp\" + gpRecord.StoneNumber + @"\"))
            {
                System.IO.Directory.CreateDirectory(@"C:\Fendevo\Bmp\" + gpRecord.StoneNumber + @"\");
            }

            Bitmap[] overlayImgs = LPManager.getAllOverlayImagesMT(nineImgs, @"C:\Fendevo\Bmp\" + gpRecord.StoneNumber + @"\");
            
            for (int i = 0; i < overlayImgs.Length; i++)
            {
                nineImgs[i + 9] = overlayImgs[i];
            }

            LPManager.GenerateGlowGIF(nineImgs, gpRecord.StoneNumber);
            Dictionary<string , string> keyValuePairs = new Dictionary<string, string>();
            keyValuePairs.Add("Date", DateTime.Now.ToString("MMMM dd, yyyy"));
            keyValuePairs.Add("Fendevo_ID", gpRecord.DiamondCode);
            keyValuePairs.Add("Weight", gpRecord.Weight.ToString("0.00") + " carat(s)");
            keyValuePairs.Add("Shape", gpRecord.ShapeName);
            keyValuePairs.Add("Light Return", retLPData.LightReturnScale);
            if (gpRecord.ShapeName.Contains("Round"))
            {
                keyValuePairs.Add("Measurements", gpRecord.Dimension1.ToString("0.00") + "-" + gpRecord.Dimension2.ToString("0.00") + "x" + gpRecord.Depth.ToString("0.00") + "mm");
            }
            else
            {
                keyValuePairs.Add("Measurements", gpRecord.Dimension1.ToString("0.00") + "x" + gpRecord.Dimension2.ToString("0.00") + "x" + gpRecord.Depth.ToString("0.00") + "mm");
            }

            if ((!string.IsNullOrEmpty(gpRecord.ReportLab)))
            {
                keyValuePairs.Add("Reference_No", gpRecord.ReportLab + " " + gpRecord.CertNo);
            }
            else
            {
                keyValuePairs.Add("Reference_No", gpRecord.StoneNumber);
            }
              

                MemoryStream memory = new MemoryStream();

                iTextSharp.text.Image gpImage = iTextSharp.text.Image.GetInstance(gpRecord.GpImage, System.Drawing.Imaging.ImageFormat.Bmp);

                Bitmap cutImage = (Bitmap)Image.FromFile(@"C:\Fendevo\Bmp\" + gpRecord.StoneNumber + @"\" + gpRecord.StoneNumber + ".bmp");

                iTextSharp.text.Image overlayImage = iTextSharp.text.Image.GetInstance(cutImage, System.Drawing.Imaging.ImageFormat.Bmp);

                Bitmap thumnImag;
                using (Bitmap stillImage = new Bitmap(@"\\files01.example\Shares\360GPStills\" + gpRecord.StoneNumber + ".jpg"))
                {
                    thumnImag = new Bitmap(stillImage);
                }
                iTextSharp.text.Image voteImage = iTextSharp.text.Image.GetInstance(thumnImag, System.Drawing.Imaging.ImageFormat.Bmp);

            string strPath = "";
            switch (retLPData.LightReturnScale.ToUpper()) {
                case "EXCELLENT":
                    strPath = @"C:\Fendevo 5\Images\light-performance-guage-excellent.bmp";
                    break;
                case "VERY GOOD":
                    strPath = @"C:\Fendevo 5\Images\light-performance-guage-very-good.bmp";
                    break;
                case "GOOD":
                    strPath = @"C:\Fendevo 5\Images\light-performance-guage-good.bmp";
                    break;
                case "FAIR":
                    strPath = @"C:\Fendevo 5\Images\light-performance-guage-fair.bmp";
                    break; 
                }
                Bitmap bitmap;
                using (Bitmap gaugeImage = new Bitmap(strPath))
                {
                    bitmap = new Bitmap(gaugeImage);
                }
                iTextSharp.text.Image lpImg = iTextSharp.text.Image.GetInstance(bitmap, System.Drawing.Imaging.ImageFormat.Bmp);



                iTextSharp.text.Image EXLegend;
                iTextSharp.text.Image VGLegend;
                iTextSharp.text.Image GLegend;
                iTextSharp.text.Image FLegend;

                if (gpRecord.ShapeName.ToLower().Contains("round"))
                {
                    Bitmap bitmapEX;
                    using (Bitmap scaleImage = new Bitmap(@"C:\Fendevo 5\Images\Round Scale\EX.bmp"))
                    {
                        bitmapEX = new Bitmap(scaleImage);
                    }
                    EXLegend = iTextSharp.text.Image.GetInstance(bitmapEX, System.Drawing.Imaging.ImageFormat.Bmp);

                    Bitmap bitmapVG;
                    using (Bitmap scaleImage = new Bitmap(@"C:\Fendevo 5\Images\Round Scale\VG.bmp"))
                    {
                        bitmapVG = new Bitmap(scaleImage);
                    }
                    VGLegend = iTextSharp.text.Image.GetInstance(bitmapVG, System.Drawing.Imaging.ImageFormat.Bmp);

                    Bitmap bitmapG;
                    using (Bitmap scaleImage = new Bitmap(@"C:\Fendevo 5\Images\Round Scale\G.bmp"))
                    {
                        bitmapG = new Bitmap(scaleImage);
                    }
                    GLegend = iTextSharp.text.Image.GetInstance(bitmapG, System.Drawing.Imaging.ImageFormat.Bmp);

                    Bitmap bitmapF;
                    using (Bitmap scaleImage = new Bitmap(@"C:\Fendevo 5\Images\Round Scale\F.bmp"))
                    {
                        bitmapF = new Bitmap(scaleImage);
                    }
                    FLegend = iTextSharp.text.Image.GetInstance(bitmapF, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                else if (gpRecord.ShapeName.ToLower().Contains("princess"))
                {
                    Bitmap bitmapEX;
                    using (Bitmap scaleImage = new Bitmap(@"C:\Fendevo 5\Images\Princess Scale\EX.bmp"))
                    {
                        bitmapEX = new Bitmap(scaleImage);
                    }
                    EXLegend = iTextSharp.text.Image.GetInstance(bitmapEX, System.Drawing.Imaging.ImageFormat.Bmp);

                    Bitmap bitmapVG;
                    using (Bitmap scaleImage = new Bitmap(@"C:\Fendevo 5\Images\Princess Scale\VG.bmp"))
                    {
                        bitmapVG = new Bitmap(scaleImage);
                    }
                    VGLegend = iTextSharp.text.Image.GetInstance(bitmapVG, System.Drawing.Imaging.ImageFormat.Bmp);

                    Bitmap bitmapG;
                    using (Bitmap scaleImage = new Bitmap(@"C:\Fendevo 5\Images\Princess Scale\G.bmp"))
                    {
                        bitmapG = new Bitmap(scaleImage);
                    }
                    GLegend = iTextSharp.text.Image.GetInstance(bitmapG, System.Drawing.Imaging.ImageFormat.Bmp);

                    Bitmap bitmapF;
                    using (Bitmap scaleImage = new Bitmap(@"C:\Fendevo 5\Images\Princess Scale\F.bmp"))
                    {
                        bitmapF = new Bitmap(scaleImage);
                    }
                    FLegend = iTextSharp.text.Image.GetInstance(bitmapF, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                else if (gpRecord.ShapeName.ToLower().Contains("emerald") || gpRecord.ShapeName.ToLower().Contains("asscher"))
                {
                    Bitmap bitmapEX;
                    using (Bitmap scaleImage = new Bitmap(@"C:\Fendevo 5\Images\EM AS Scale\EX.bmp"))
                    {
                        bitmapEX = new Bitmap(scaleImage);
                    }
                    EXLegend = iTextSharp.text.Image.GetInstance(bitmapEX, System.Drawing.Imaging.ImageFormat.Bmp);

                    Bitmap bitmapVG;
                    using (Bitmap scaleImage = new Bitmap(@"C:\Fendevo 5\Images\EM AS Scale\VG.bmp"))
                    {
                        bitmapVG = new Bitmap(scaleImage);
                    }
                    VGLegend = iTextSharp.text.Image.GetInstance(bitmapVG, System.Drawing.Imaging.ImageFormat.Bmp);

                    Bitmap bitmapG;
                    using (Bitmap scaleImage = new Bitmap(@"C:\Fendevo 5\Images\EM AS Scale\G.bmp"))
                    {
                        bitmapG = new Bitmap(scaleImage);
                    }
                    GLegend = iTextSharp.text.Image.GetInstance(bitmapG, System.Drawing.Imaging.ImageFormat.Bmp);

                    Bitmap bitmapF;
                    using (Bitmap scaleImage = new Bitmap(@"C:\Fendevo 5\Images\EM AS Scale\F.bmp"))
                    {
                        bitmapF = new Bitmap(scaleImage);
                    }
                    FLegend = iTextSharp.text.Image.GetInstance(bitmapF, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                else if (gpRecord.ShapeName.ToLower().Contains("cushion"))
                {
                    Bitmap bitmapEX;
                    using (Bitmap scaleImage = new Bitmap(@"C:\Fendevo 5\Images\Cushion Scale\EX.bmp"))
                    {
                        bitmapEX = new Bitmap(scaleImage);
                    }
                    EXLegend = iTextSharp.text.Image.GetInstance(bitmapEX, System.Drawing.Imaging.ImageFormat.Bmp);

                    Bitmap bitmapVG;
                    using (Bitmap scaleImage = new Bitmap(@"C:\Fendevo 5\Images\Cushion Scale\VG.bmp"))
                    {
                        bitmapVG = new Bitmap(scaleImage);
                    }
                    VGLegend = iTextSharp.text.Image.GetInstance(bitmapVG, System.Drawing.Imaging.ImageFormat.Bmp);

                    Bitmap bitmapG;
                    using (Bitmap scaleImage = new Bitmap(@"C:\Fendevo 5\Images\Cushion Scale\G.bmp"))
                    {
                        bitmapG = new Bitmap(scaleImage);
                    }
                    GLegend = iTextSharp.text.Image.GetInstance(bitmapG, System.Drawing.Imaging.ImageFormat.Bmp);

                    Bitmap bitmapF;
                    using (Bitmap scaleImage = new Bitmap(@"C:\Fendevo 5\Images\Cushion Scale\F.bmp"))
                    {
                        bitmapF = new Bitmap(scaleImage);
                    }
                    FLegend = iTextSharp.text.Image.GetInstance(bitmapF, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                else
                {
                    Bitmap bitmapEX;
                    using (Bitmap scaleImage = new Bitmap(@"C:\Fendevo 5\Images\Other Scale\EX.bmp"))
                    {
                        bitmapEX = new Bitmap(scaleImage);
                    }
                    EXLegend = iTextSharp.text.Image.GetInstance(bitmapEX, System.Drawing.Imaging.ImageFormat.Bmp);

                    Bitmap bitmapVG;
                    using (Bitmap scaleImage = new Bitmap(@"C:\Fendevo 5\Images\Other Scale\VG.bmp"))
                    {
                        bitmapVG = new Bitmap(scaleImage);
                    }
                    VGLegend = iTextSharp.text.Image.GetInstance(bitmapVG, System.Drawing.Imaging.ImageFormat.Bmp);

                    Bitmap bitmapG;
                    using (Bitmap scaleImage = new Bitmap(@"C:\Fendevo 5\Images\Other Scale\G.bmp"))
                    {
                        bitmapG = new Bitmap(scaleImage);
                    }
                    GLegend = iTextSharp.text.Image.GetInstance(bitmapG, System.Drawing.Imaging.ImageFormat.Bmp);

                    Bitmap bitmapF;
                    using (Bitmap scaleImage = new Bitmap(@"C:\Fendevo 5\Images\Other Scale\F.bmp"))
                    {
                        bitmapF = new Bitmap(scaleImage);
                    }
                    FLegend = iTextSharp.text.Image.GetInstance(bitmapF, System.Drawing.Imaging.ImageFormat.Bmp);
                }

                iTextSharp.text.Image zxMatrix;

                zxMatrix = iTextSharp.text.Image.GetInstance(new FileStream("images/QR_sample.PNG", FileMode.Open, FileAccess.Read, FileShare.Read));

                Common.PDFWriter.CreatePDFCert_GNBlueCert(
                "images/Fendevo Certificate of Identification - GN form.pdf",
                memory,
                keyValuePairs,
                gpImage,
                voteImage,
                overlayImage,
                lpImg,
                EXLegend,
                VGLegend,
                GLegend,
                FLegend,
                zxMatrix);

                byte[] bytes = memory.ToArray();

                string PDFPath = @"\\files01.example\Shares\FendeVoCertificates\" + gpRecord.StoneNumber + "-" + gpRecord.DiamondCode + ".pdf";

                if (System.IO.File.Exists(PDFPath))
                {
                    System.IO.File.Delete(PDFPath);
                }


                FileStream fs = new FileStream(PDFPath, FileMode.Create, FileAccess.ReadWrite);
                fs.Write(bytes, 0, bytes.Length);
                fs.Close();
           

        }

        /// <summary>
        /// Runs one full capture: checks, optional import, two images, optional LP, optional
        /// search, then POST_CAPTURE and, if configured, an automatic save. Returns before the end
        /// do not change the mode, so Save keeps whatever enabled state it already had.
        /// </summary>
        private void toolStripButton_Capture_Click(object sender, EventArgs e)
        {
            if (ContextManager.CurrentUser == null)
            {
                MessageBox.Show("Please Login to Fendevo.", "Login!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Zooms out before imaging; SetMode(NEW) zooms back in to 5.9.
            m_CameraManager.ZoomOut(1.9f);
            string shapeName = "", shapeCatName = "";

            // At KSL sites, a stock number starting with G-, G1-, G2- or G3- marks the stone lab
            // grown; for example, "G2-1001" ticks the box. If the box was ticked by hand without
            // such a prefix and the configured company email subject contains LabGrown, the
            // operator must confirm, and No cancels the capture.
            if (Config.LocationCode.Contains("KSL"))
            {
                bool isLG = false;
                if (stoneNumberTextBox.Text.Trim().IndexOf("G-") == 0)
                {
                    this.LG_checkBox.Checked = true;
                    isLG = true;

                }
                if (stoneNumberTextBox.Text.Trim().IndexOf("G1-") == 0)
                {
                    this.LG_checkBox.Checked = true;
                    isLG = true;
                }
                if (stoneNumberTextBox.Text.Trim().IndexOf("G2-") == 0)
                {
                    this.LG_checkBox.Checked = true;
                    isLG = true;
                }
                if (stoneNumberTextBox.Text.Trim().IndexOf("G3-") == 0)
                {
                    this.LG_checkBox.Checked = true;
                    isLG = true;
                }

                if(Config.CompanyEmailSubject.Contains("LabGrown") && (!isLG) && this.LG_checkBox.Checked )
                {
                   DialogResult resultLG = MessageBox.Show("This stone will be Fendevoed as a Lab Grown Diamond.    \n Do you want to continue?                              ", "Lab Grown Warning                                                                            ", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign,false);
                    if (resultLG == DialogResult.No) {
                        return;
                    }
                }
                
            }
            // Turns the laser on only when the settings report it as off.
            if (!gpConfig.Settings.LaserOn)
            {
                IsiDeviceManager.TurnLaserOn();
            }
           
            // From here on the camera is in snap mode. It returns to stream mode only at the end
            // of a capture that reaches POST_CAPTURE.
            m_CameraManager.SetCameraSnapMode();
            gpPictureBox.Image = null;
            searchControl.Reset();
            doLP = false;
            // With auto import, a stock number is mandatory. The grading fields are cleared first,
            // so a lookup that finds nothing leaves the shape empty, and the shape check below
            // then stops the capture.
            if (this.checkBox_AutoImport.Checked)
            {
                if (this.stoneNumberTextBox.Text.Trim() == "")
                {
                    MessageBox.Show("Please enter \"Stock #\".\r\n\r\nIt is required if Auto Import is checked.", "Capture", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ClearGradingFields();
                // At NY02 the import source's lab-grown status can tick the box; it never unticks
                // it here.
                if (Config.LocationCode == "NY02" && ALRELIA.GP.Logic.Managers.ImportManager.CheckLGStatus(this.stoneNumberTextBox.Text.Trim()))
                {
                    this.LG_checkBox.Checked = true;
                }

                if (string.IsNullOrEmpty(this.stoneNumberTextBox.Text.Trim()))
                {
                    MessageBox.Show("Please enter \"Stock #\"");
                    return;
                }

                ImportData importData = ALRELIA.GP.Logic.Managers.ImportManager.GetImportData(this.stoneNumberTextBox.Text.Trim(), Config.ImportDataUseODBC, Config.ImportDataUseAccess);
                if (importData == null)
                {
                    MessageBox.Show("Grading Info not found.");
                }
                else
                {
                    // At KSL and GN01 sites the imported flag overrides the box in both
                    // directions, including a tick set above from the stock number prefix.
                    if (Config.LocationCode.Contains("KSL"))
                    {
                        if (importData.LG)
                        {
                            this.LG_checkBox.Checked = true;
              
                        }
                        else {
                            this.LG_checkBox.Checked = false;
                        }
                    }
                    if (Config.LocationCode.Contains("GN01"))
                    {
                        if (importData.LG)
                        {
                            this.LG_checkBox.Checked = true;

                        }
                        else
                        {
                            this.LG_checkBox.Checked = false;
                        }
                    }

                    // Selects the entry whose category and name both match. If several match, the
                    // last one wins; if none does, the shape stays cleared.
                    if (importData.shapeObject != null)
                    {
                        for (int i = 0; i < shapeComboBox.Items.Count; i++)
                        {
                            if ((shapeComboBox.Items[i] as ShapeObject).ShapeCatName == importData.shapeObject.ShapeCatName &&
                                (shapeComboBox.Items[i] as ShapeObject).ShapeName == importData.shapeObject.ShapeName)
                            {
                                shapeComboBox.SelectedIndex = i;
                            }
                        }
                    }
                    else
                    {
                        shapeComboBox.SelectedItem = null;
                    }

                    // Zero values are shown as empty boxes and others with two decimals; for
                    // example, 1.5 becomes "1.50".
                    weightTextBox.Text = importData.weight == 0 ? "" : importData.weight.ToString("0.00");
                    dimOneTextBox.Text = importData.dim1 == 0 ? "" : importData.dim1.ToString("0.00");
                    dimTwoTextBox.Text = importData.dim2 == 0 ? "" : importData.dim2.ToString("0.00");
                    depthTextBox.Text = importData.depth == 0 ? "" : importData.depth.ToString("0.00");

                    txtLotNumber.Text = importData.LotNumber;
                    txtRoughID.Text = importData.RoughID;
                    txtRoughWeight.Text = importData.RoughWeight == 0 ? "" : importData.RoughWeight.ToString("0.00");
                    txtReportNumber.Text = importData.CertNo;
                    cmbReportLab.Text = importData.ReportLab;

                    // FJD1 puts clarity and color into the relabeled boxes, replacing the rough
                    // weight and lot number just written.
                    if (Config.LocationCode == "FJD1")
                    {
                        txtRoughWeight.Text = importData.Clarity;
                        txtLotNumber.Text = importData.Color;
                    }
                }
            }

            if (shapeComboBox.SelectedItem is ShapeObject == false)
            {
                MessageBox.Show("Shape is required.\r\nPlease select \"Shape\"!");
                shapeComboBox.Focus();
                return;
            }
            shapeName = (shapeComboBox.SelectedItem as ShapeObject).ShapeName;
            shapeCatName = (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName;

            // Only emptiness is checked here. A weight that is not a number makes Double.Parse
            // throw inside the try below, and the outer catch shows its message.
            if (string.IsNullOrEmpty(weightTextBox.Text.Trim()))
            {
                MessageBox.Show("Weight is required.\r\nPlease select \"Weight\"!");
                weightTextBox.Focus();
                return;
            }

            // Characters outside the allowed set matter only when a label printer is configured:
            // then the operator may cancel, otherwise capture goes on without a prompt.
            if (!this.isValidStoneNumber(this.stoneNumberTextBox.Text.Trim()))
            {

                if (!string.IsNullOrEmpty(gpConfig.Settings.labelPrinter))
                {
                    if (DialogResult.Cancel == MessageBox.Show("The system has detected invalid characters in the Stone Number. The Fendevo record can be saved, but a barcode cannot be produced. Do you wish to continue?", "Stone Number Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                    {
                        this.stoneNumberTextBox.Focus();
                        return;
                    }
                }

            }
 
            // The stock number is later used in folder and file names, in the LP log path and in
            // the image saves in DoSave. These are characters that Windows paths do not accept.
            if (this.checkAvoidCharacter(this.stoneNumberTextBox.Text.Trim()))
            {
                MessageBox.Show("StoneNumber cannot have / \\ : * ? \" > < |", "Stone Number Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                return;
            }

            string error = "";
            double centering = 0;


            Logging.LogMessage("*** STARTING CAPTURE NEW FENDEVO *** Time: " + DateTime.Now.ToString());
            Logging.LogMessage("Stone Number: " + stoneNumberTextBox.Text.Trim());
            Logging.LogMessage("*************************************");

            try
            {
                img0 = null;//garbage image

                // The device manager returns the first image and reports centering, a message and
                // the laser power through its ref arguments. The second call overwrites them, and
                // its message is the one shown in the red label.
                img0 = m_IsiDeviceManager.Fendevo(shapeName, shapeCatName, ref centering, ref error, ref CaptureLaserPower, Double.Parse(weightTextBox.Text.Trim()));

                Logging.LogMessage("Now Fendevo is got, time:" + DateTime.Now.ToString());

                // Handed to the search control before the null check, so a null image is passed on
                // as null.
                searchControl.setImage_Zero((Bitmap)img0);


                // If the first image is null nothing further happens: no second image, no mode
                // change, and the camera stays in snap mode.
                if (img0 != null)
                {
                    Logging.LogMessage("Process image check if spots number is enough, time:" + DateTime.Now.ToString());

                    // The image is analysed for its reflection spots. When too few are found, OK
                    // abandons this capture so the stone can be repositioned and captured again,
                    // and Cancel accepts the image.
                    ALRELIA.GP.GPMATCH.GPMATCH.SourceItem siX = new ALRELIA.GP.GPMATCH.GPMATCH.SourceItem((Bitmap)img0);
                    siX.CalculateRects();
                    siX.CreateAllShadows(0);

                    if (siX.getInsufficientSpots())
                    {
                        DialogResult result = MessageBox.Show("The Fendevo produced fewer reflections than expected." + Environment.NewLine + "By clicking \"OK\" system will let you to attempt to find a better position, where the stone will produce more reflections.  If this message persists, and the stone is aligned properly, click \"Cancel\" and save the Fendevo image.", "", MessageBoxButtons.OKCancel);
                        if (result == DialogResult.OK)
                        {
                            return;
                        }
                        else
                        {
                            siX.setInsufficientSpots(false);
                        }
                    }

                    // This is read after the first image only. CaptureLaserPower is passed by ref
                    // to both Fendevo calls, so the second call's value is the one saved.
                    CaptureLaserLevel = ALRELIA.GP.gpConfig.Settings.PowerLevel;

                    Logging.LogMessage("Save simulate Score, time: " + DateTime.Now.ToString());
                    // Stores the centering value against the stock number, or N/A when the box is
                    // empty. This runs before the second image, so it is stored even when that
                    // image fails.
                    DataManager.SaveSimulantRecord((stoneNumberTextBox.Text == "" ? "N/A" : stoneNumberTextBox.Text), centering);
                    // Laser power drops to the live-view level between the two captures.
                    IsiDeviceManager.SetLaserPower(gpConfig.Settings.LiveViewPowerLevel);

                    img180 = null;//garbage image
                    // The second image is taken with the camera device switched by
                    // ChangeCameraDevice(false), and the device is switched back right after.
                    m_CameraManager.ChangeCameraDevice(false);


                    img180 = m_IsiDeviceManager.Fendevo((shapeComboBox.SelectedItem as ShapeObject).ShapeName, (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName, ref centering, ref error, ref CaptureLaserPower, Double.Parse(weightTextBox.Text.Trim()));
                    m_CameraManager.ChangeCameraDevice(true);

                    // A null second image ends the capture without a mode change. img0 is kept but
                    // not shown, because the picture box was cleared above.
                    if (img180 == null)
                    {
                        return;
                    }

                    searchControl.setImage_180((Bitmap)img180);

                    

                    // The first image, not the second, is what the picture box shows and what
                    // DoSave writes to disk.
                    gpPictureBox.Image = img0;
                    if (img0 != null)
                    {
                        // LP runs only with a motor-supported device and DoLPAfterCapture on. The
                        // auto align mode is forced to the legacy algorithm for the run and
                        // restored afterwards; when it was already legacy, its step is reset
                        // first.
                        if (IsiDeviceManager.isMotorSupported() && gpConfig.Settings.DoLPAfterCapture) {
                            doLP = true;
                            if (doLP)
                            {
                                Logging.LogMessage("Now begin LP, Time:" + DateTime.Now.ToString());
                                gpConfig.AutoAlignMode prevAAMode = ALRELIA.GP.gpConfig.Settings.CurrentAutoAlignMode;
                                if (prevAAMode == gpConfig.AutoAlignMode.Legacy_Algorithm)
                                {
                                    AutoAlignManager.resetAAStep();
                                }
                                AutoAlignManager.updateAutoAlignSettings(gpConfig.AutoAlignMode.Legacy_Algorithm, (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName);

                                string timedate = DateTime.Now.ToString("yyyy MM dd");
                                string time = DateTime.Now.ToString("HH-mm-ss");
                                string day_time = stoneNumberTextBox.Text.Trim() + " - " + time;

                                // For example, stock number A12 captured at 14:05:09 logs under
                                // Log_Folder, then LP, a folder named from the date as "yyyy MM
                                // dd", and a folder "A12 - 14-05-09".
                                string full_path = gpConfig.Settings.Log_Folder + "LP\\" + timedate + "\\" + day_time + "\\";

                                Logging.LogMessage("*** STARTING NEW FENDEVO LP CAPTURE ***");
                                Logging.LogMessage("Stone Number: " + stoneNumberTextBox.Text.Trim());
                                Logging.LogMessage("****************************************");
                                try
                                {
                                    LPResults = m_LPManager.doLightPerofrmance(full_path, 0, 0, false, (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName, normalizeEntry(weightTextBox.Text));
                                }
                                catch (Exception x)
                                {
                                    AutoAlignManager.updateAutoAlignSettings(prevAAMode, (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName);
                                    // A cancelled LP returns before SetMode(POST_CAPTURE), so Save
                                    // stays disabled and the camera stays in snap mode. Other
                                    // failures are logged and shown, and the capture continues
                                    // without LP data.
                                    if (x.Message.Contains("cancelled")) {
                                        return;
                                    }
                                    doLP = false;
                                    Logging.LogException(x);
                                    MessageBox.Show(x.Message, "", MessageBoxButtons.OK);
                                }
                                AutoAlignManager.updateAutoAlignSettings(prevAAMode, (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName);
                            }
                        }

                        // Shows the message from the second capture call under the picture.
                        lblSimulantMsg.Text = error;

                        // Search failures are swallowed, so they cannot stop the move and save
                        // steps that follow.
                        try
                        {
                            if (checkBox_AutoSearch.Checked)
                            {
                                searchControl.Search();
                            }
                        }
                        catch (Exception) { 
                        }
                    }

                    // img180 is never null at this point, so this always runs: the yaw axis
                    // returns to zero while the UI thread sleeps one second before the move and
                    // six seconds after it.
                    if (img180 != null) {
                        
                        Thread.Sleep(1000);

                        IsiDeviceManager.MoveToZeroPosition_Yaw();

                        Thread.Sleep(6000);
                    }

                    // Only now do Save and search become available and the camera return to stream
                    // mode.
                    SetMode(CaptureMode.POST_CAPTURE);
                    m_CameraManager.SetCameraStreamMode();

                    // With auto save, and always at FJD1, pending messages are processed first so
                    // the new state is drawn. Save then runs through its own click handler with
                    // its full validation, including the duplicate check.
                    if(Config.AutoSaveOnCapture || Config.LocationCode == "FJD1"  ) {
                        Application.DoEvents();

                        if (gpPictureBox.Image != null) {

                            toolStripButton_Save.PerformClick();
                        }
                    }
                }
            }
            catch (ScannerNotCalibratedException)
            {
                // Calibration failures get their own message; any other exception, including a
                // weight that does not parse, shows its text. Neither changes the mode.
                MessageBox.Show(this, "Fendevo capture is not allowed unless the scanner has been calibrated.", "Scanner", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        /// <summary>
        /// Manual grading entry is disabled whenever auto import is on, since capture overwrites
        /// those fields.
        /// </summary>
        private void checkBox_AutoImport_CheckedChanged(object sender, EventArgs e)
        {
            groupBox1.Enabled = !checkBox_AutoImport.Checked;
        }

        /// <summary>
        /// Saves the record with both images, then optionally the LP data, the lab-grown flag and
        /// an image file on disk. If anything inside the try fails, it logs the error, shows it and
        /// returns false; the record itself may already be stored by then. The on-disk copy comes
        /// after the try, so its exceptions are not caught here.
        /// </summary>
        private bool DoSave(decimal weight, decimal dim1, decimal dim2, decimal depth, decimal RoughWeight, string ReportNumber, string ReportLab)
        {
            try
            {
                Logging.LogMessage("*** STARTING SAVE FENDEVO ***");
                Logging.LogMessage("Stone Number: " + stoneNumberTextBox.Text.Trim());
                Logging.LogMessage("******************************");

                
                // The laser level and power from the last capture are stored with the record,
                // along with the scanner serial number, firmware version and machine name.
                DataManager.SaveRecord(
                ContextManager.CurrentUser,
                stoneNumberTextBox.Text,
                img0,
                img180,
                shapeComboBox.SelectedItem as ShapeObject,
                gpPictureBox.Image as Bitmap,
                txtLotNumber.Text.Trim(),
                RoughWeight,
                txtRoughID.Text.Trim(),
                weight,
                dim1,
                dim2,
                depth,
                Config.LocationCode,
                IsiDeviceManager.GetScannerSerialNumber(),
                IsiDeviceManager.GetFirmwareVersion(),
                System.Environment.MachineName ?? "",
                comments_textBox.Text,
                Config.RegisterOnSave,
                ReportNumber,
                ReportLab,
                CaptureLaserLevel,
                CaptureLaserPower);

                // LP data is saved only when the last capture's LP run succeeded. The record is
                // read back to get the diamond code the save assigned, and that code ties the LP
                // data to it.
                if (doLP)
                {
                    Logging.LogMessage("*** STARTING SAVE LIGHT PERFORMANCE ***");
                    Logging.LogMessage("Stone Number: " + stoneNumberTextBox.Text.Trim());
                    Logging.LogMessage("***************************************");
                    //determine gprec diamondcode
                    GPRecord GPRec = DataManager.GetGPRecord(stoneNumberTextBox.Text);

                    //now set stone info
                    string diamondCode = GPRec.DiamondCode;
                    string stoneNumber = stoneNumberTextBox.Text;
                    string shapeName = (shapeComboBox.SelectedItem as ShapeObject).ShapeName.Trim();
                    string shapeCatName = (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName.Trim();
                    string cert = txtReportNumber.Text;
                    // Unlike the ReportLab argument, which uses the combo text, this takes the
                    // selected list entry, so text typed in rather than picked from the list gives
                    // null.
                    string reportLab = cmbReportLab.SelectedItem as string;
                    string weights = weightTextBox.Text;
                    string dimOne = dimOneTextBox.Text;
                    string dimTwo = dimTwoTextBox.Text;
                    string depths = depthTextBox.Text;


                    LPResults.setStoneInfo(stoneNumber, diamondCode, shapeName, shapeCatName, cert, reportLab, weights, dimOne, dimTwo, depths);

                    LPResults.setMounted(Mounted_check.Checked);

                    DataManager.saveLPData(LPResults);


                    // MGL1 also writes the shown image to a site share, named from the stock
                    // number, two dashes and the diamond code.
                    if(Config.LocationCode=="MGL1")
                    {
                      gpPictureBox.Image.Save(@"\\fs.example\mgl\Fendevo\" + this.stoneNumberTextBox.Text + @"--" + diamondCode + ".bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                    }

                    // FJD1's color and clarity are stored only on this LP path, keyed by the
                    // diamond code.
                    if (Config.LocationCode == "FJD1")
                    {
                        DataManager.SaveColorClarity(diamondCode, txtLotNumber.Text.Trim(), txtRoughWeight.Text.Trim());
                    }

                    // bool.Parse accepts only true or false, in any case. Any other value throws
                    // into the catch below, which reports the save as failed even though the
                    // record and LP data were already written.
                    bool autoGenerate = bool.Parse(AdminSettingsController.GetItem("AutoGenerateLPReport").Value);

                    if (autoGenerate)
                    {
                        CheckGenertaeLPReport(GPRec);
                    }

                }

                // The lab-grown flag is set after the record exists, looked up by the trimmed
                // stock number.
                if (LG_checkBox.Checked)
                {
                    DataManager.updateLabGrownFlag(stoneNumberTextBox.Text.Trim());
                }



            }
            catch (Exception x)
            {
                Logging.LogException(x);
                MessageBox.Show("Error encountered during Save!\r\n" + x.Message);
                return false;
            }
            // At GCS1, stock number A12 is written to ImgPath\A12\A12g.bmp, with the folder
            // created if needed; other sites write ImgPath\A12.bmp.
            if (Config.SaveOnDisk)
            {
                if (Config.LocationCode == "GCS1")
                {
                    string img_path = Config.ImgPath + "\\{0}\\";
                    img_path = string.Format(img_path, stoneNumberTextBox.Text.Trim());
                    if (!Directory.Exists(img_path))
                    {
                        Directory.CreateDirectory(img_path);
                    }

                    string img_name = img_path + "{0}g.bmp";
                    img_name = string.Format(img_name, stoneNumberTextBox.Text.Trim());

                    Logging.LogMessage("Image path is " + img_name);

                    gpPictureBox.Image.Save(img_name, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                else
                {
                    if (!Directory.Exists(Config.ImgPath))
                    {
                        Directory.CreateDirectory(Config.ImgPath);
                    }
                    gpPictureBox.Image.Save(Config.ImgPath + "\\" + this.stoneNumberTextBox.Text + ".bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                }
            }
            return true;
        }

        /// <summary>
        /// Fills the grading fields from the import source for the current stock number without
        /// capturing. Unlike the capture path, there is no GN01 lab-grown handling and no NY02
        /// status check.
        /// </summary>
        private void importButton_Click(object sender, EventArgs e)
        {
            if (ContextManager.CurrentUser == null)
            {
                MessageBox.Show("Please Login to Fendevo.", "Login!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Cleared before the stock number check, so pressing Import with an empty box still
            // wipes the fields.
            ClearGradingFields();
            if (string.IsNullOrEmpty(this.stoneNumberTextBox.Text.Trim()))
            {
                MessageBox.Show("Please enter \"Stock #\"");
                return;
            }

            ImportData importData = ALRELIA.GP.Logic.Managers.ImportManager.GetImportData(this.stoneNumberTextBox.Text.Trim(), Config.ImportDataUseODBC, Config.ImportDataUseAccess);
            if (importData == null)
            {
                MessageBox.Show("Grading Info not found.");
                weightTextBox.Text = "";
                dimOneTextBox.Text = "";
                dimTwoTextBox.Text = "";
                depthTextBox.Text = "";
                txtLotNumber.Text = "";
                txtRoughID.Text = "";
                txtRoughWeight.Text = "";
                txtReportNumber.Text = "";
                cmbReportLab.Text = "";
                return;
            }
            else
            {
                // At KSL sites the prefix check runs first, but the imported flag then overrides
                // it either way. A "G-" stock number whose import says not lab grown ends
                // unticked.
                if (Config.LocationCode.Contains("KSL"))
                {
                    if (stoneNumberTextBox.Text.Trim().IndexOf("G-") == 0)
                    {
                        this.LG_checkBox.Checked = true;
                    }
                    if (stoneNumberTextBox.Text.Trim().IndexOf("G1-") == 0)
                    {
                        this.LG_checkBox.Checked = true;
                    }
                    if (stoneNumberTextBox.Text.Trim().IndexOf("G2-") == 0)
                    {
                        this.LG_checkBox.Checked = true;
                    }
                    if (stoneNumberTextBox.Text.Trim().IndexOf("G3-") == 0)
                    {
                        this.LG_checkBox.Checked = true;
                    }
                    if (importData.LG == true)
                    {
                        this.LG_checkBox.Checked = true;

                    }
                    else
                    {
                        this.LG_checkBox.Checked = false;
                    }


                }
                if (importData.shapeObject != null)
                {
                    for (int i = 0; i < shapeComboBox.Items.Count; i++)
                    {
                        if ((shapeComboBox.Items[i] as ShapeObject).ShapeCatName == importData.shapeObject.ShapeCatName &&
                            (shapeComboBox.Items[i] as ShapeObject).ShapeName == importData.shapeObject.ShapeName)
                        {
                            shapeComboBox.SelectedIndex = i;
                        }
                    }
                }
                else
                {
                    shapeComboBox.SelectedItem = null;
                }

                weightTextBox.Text = importData.weight == 0 ? "" : importData.weight.ToString("0.00");
                dimOneTextBox.Text = importData.dim1 == 0 ? "" : importData.dim1.ToString("0.00");
                dimTwoTextBox.Text = importData.dim2 == 0 ? "" : importData.dim2.ToString("0.00");
                depthTextBox.Text = importData.depth == 0 ? "" : importData.depth.ToString("0.00");
                txtLotNumber.Text = importData.LotNumber;
                txtRoughID.Text = importData.RoughID;
                txtRoughWeight.Text = importData.RoughWeight == 0 ? "" : importData.RoughWeight.ToString("0.00");
                txtReportNumber.Text = importData.CertNo;
                cmbReportLab.Text = importData.ReportLab;


                if (Config.LocationCode == "FJD1")
                {
                    txtRoughWeight.Text = importData.Clarity;
                    txtLotNumber.Text = importData.Color;
                }

               
            }
        }

        /// <summary>
        /// Puts the cursor in the stock box when the control first loads; SetMode also does this on
        /// every reset.
        /// </summary>
        private void Capture_Right_Load(object sender, EventArgs e)
        {
            this.stoneNumberTextBox.Focus();
        }

        private void stoneNumberTextBox_TextChanged(object sender, EventArgs e)
        {
            // Ten or more characters are treated as a barcode and rewritten by BarcodeHelper.
            // Assigning Text can raise this handler again with the rewritten value.
            if ((sender as Control).Text.Trim().Length >= 10)
            {
                (sender as Control).Text = BarcodeHelper.getBarcode((sender as Control).Text.Trim()); //Use BarcodeHelper to verify correct barcode format.
            }

            /* Parsing an RFID read with special characters that look like
             * !123456789-0123456789~
             * Only the part before "~" is kept as the stock number
             */
            if (Config.LocationCode == "AGA3")
            {
                Logging.LogMessage("############" + (sender as Control).Text.Trim());
                string tempstr = (sender as Control).Text.Trim();
                // For example, "!123456789-0123456789~" becomes "!123456789-0123456789", and the
                // leading ! is kept. A ~ at index 0 does not qualify, and the rewritten text has
                // no ~ left to trigger it again.
                if (tempstr.Contains("!") && tempstr.IndexOf("~") > 0)
                {
                    string truncstr = tempstr.Substring(0, tempstr.IndexOf("~"));
                    Logging.LogMessage("@@@@@@@@@@@@@" + truncstr);
                    (sender as Control).Text = truncstr;
                }
            }

        }

        /// <summary>
        /// Enter (character 13) in the stock box starts a capture when auto import is on, except at
        /// KEL1. At KEL1 Enter only reformats the text, whatever the auto import setting.
        /// </summary>
        private void stoneNumbertextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13 && checkBox_AutoImport.Checked && Config.LocationCode != "KEL1")
            {
                toolStripButton_Capture.PerformClick();

            }else if (e.KeyChar == 13 && Config.LocationCode == "KEL1")
            {
                // Keeps the first three characters, adds a dash, then takes everything from index
                // 4, so the fourth character is replaced. "ABCX123" becomes "ABC-123", pressing
                // Enter again leaves it the same, and text shorter than 4 characters is left
                // alone.
                string VendorName = stoneNumberTextBox.Text.Trim();
                if (VendorName.Length >= 4)
                {
                    string nameMFG = VendorName.Substring(0, 3)+ "-" + VendorName.Substring(4, VendorName.Length-4);
                    stoneNumberTextBox.Text = nameMFG;
                }
            }
        }

        private void toolStripButton_second_img_Click()
        {
            AutoAlignManager.updateAutoAlignSettings(gpConfig.Settings.Original_auto_mode, (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName);
            double centering = 0;
            string error = "";
            m_CameraManager.ChangeCameraDevice(false);
            img180 = m_IsiDeviceManager.Fendevo((shapeComboBox.SelectedItem as ShapeObject).ShapeName, (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName, ref centering, ref error, ref CaptureLaserPower, Double.Parse(weightTextBox.Text.Trim()));
            m_CameraManager.ChangeCameraDevice(true);

            if (img180 == null)
            {
                toolStripButton_Capture.Text = "Capture second Image";
                m_capture_second_img = true;
                return;
            }

            searchControl.setImage_180((Bitmap)img180);

            gpPictureBox.Image = img180;
            lblSimulantMsg.Text = error;
            Thread.Sleep(1000);
            if (checkBox_AutoSearch.Checked)
            {
                searchControl.Search();
            }
            SetMode(CaptureMode.POST_CAPTURE);


        }

        /// <summary>
        /// Tests each character on its own against the character class, and the first one outside
        /// it makes the result false. Letters, digits and spaces pass. An empty string is valid
        /// because the loop never runs.
        /// </summary>
        private bool isValidStoneNumber(string stoneNumber)
        {

            string stockNum = null;
            string sPattern = "[A-Za-z0-9-/./$/%/+// ]+";
            Regex r = new Regex(sPattern);

            for (int i = 0; i < stoneNumber.Length; i++)
            {
                stockNum = stoneNumber.Substring(i, 1);
                if (!r.IsMatch(stockNum))
                {
                    return false;
                }
            }

            return true;

        }

        /// <summary>
        /// True when any of the nine characters / \ : * ? " &gt; &lt; | is present, the set that
        /// Windows does not allow in file names.
        /// </summary>
        private bool checkAvoidCharacter(string stoneNumber)
        {
            bool flag = false;
            if (stoneNumber.IndexOf("/") != -1 || stoneNumber.IndexOf("\\") != -1 || stoneNumber.IndexOf(":") != -1 || stoneNumber.IndexOf("*") != -1 || stoneNumber.IndexOf("?") != -1 || stoneNumber.IndexOf("\"") != -1 || stoneNumber.IndexOf(">") != -1 || stoneNumber.IndexOf("<") != -1 || stoneNumber.IndexOf("|") != -1)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Persists the print-label choice through gpConfig under the key name the constructor
        /// reads at startup.
        /// </summary>
        private void chkPrintLabel_CheckedChanged(object sender, EventArgs e)
        {
            gpConfig.Settings.SaveConfig("PrintLabelDuringFendevoIn", this.chkPrintLabel.Checked.ToString()); 
        }

        /// <summary>
        /// Puts the first non-blank line of the RFID list file, trimmed, into the stock box, which
        /// runs the TextChanged normalisation. A file with only blank lines leaves the box
        /// unchanged.
        /// </summary>
        private void RFID_Pop_Btn_Click(object sender, EventArgs e)
        {
            string[] readFile = File.ReadAllLines(@"C:\Temp\RFIDCurrentList.txt");
        for (int i = 0; i < readFile.Length; i++)
        {
            if (readFile[i].Trim().Length > 0)
            {
                this.stoneNumberTextBox.Text = readFile[i].Trim();
                return;
            }
        }
        }


        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {

            if (radioButtonNY.Checked)
            {
                Config.LocationCode = "NY02";
                txtLotNumber.Visible = false;
                lotNumLbl.Visible = false;
                return;
            }
            if (radioButtonSAK.Checked)
            {
                Config.LocationCode = "SAK1";
                txtLotNumber.Visible = false;
                lotNumLbl.Visible = false;
                return;
            }
            if (radioButtonLUM.Checked) {
                Config.LocationCode = "LUM1";
                txtLotNumber.Visible = false;
                lotNumLbl.Visible = false;
                return;
            }
            if (radioButtonDVD.Checked) {

                Config.LocationCode = "RDD";
                txtLotNumber.Visible = true;
                lotNumLbl.Visible = true;
                lotNumLbl.Text = "Lot";
                return;
            }
            if (radioButtonGN02.Checked) {

                Config.LocationCode = "GN02";
                txtLotNumber.Visible = false;
                lotNumLbl.Visible = false;
                return;
            }
            if (radioButtonTP01.Checked)
            {
                Config.LocationCode = "TP01";
                txtLotNumber.Visible = true;
                lotNumLbl.Visible = true;

                return;
            }

        }

        private void radioButtonTP01_CheckedChanged(object sender, EventArgs e)
        {
            Config.LocationCode = "TP01";
        }

        /// <summary>
        /// Fills the stock box with a time-based ticket number.
        /// </summary>
        private void toolStripButton_GenerateTicketNo_Click(object sender, EventArgs e)
        {
            SetTicketNum();
        }

        private void SetTicketNum()
        {

            if (Config.LocationCode.Contains("KSL"))
            {
                DateTime now = DateTime.Now;
                // Location code, "00", two-digit year, hours since the start of the year, then
                // seconds past the hour. On day 45 at 13:07:30 that is 45*24+13 = 1093 and 7*60+30
                // = 450, giving "KSL1" + "00" + yy + "1093" + "0450" for location KSL1. The hour
                // count peaks at 366*24+23 = 8807, so that part stays four digits.
                stoneNumberTextBox.Text = Config.LocationCode + "00" + now.Year.ToString().Substring(2, 2) + (now.DayOfYear*24+now.Hour).ToString("0000") + (now.Minute * 60 + now.Second).ToString("0000");
            }
            else
            {
                DateTime now = DateTime.Now;
                // "R", the year minus 1990, day of year plus 400, two-digit hour, then four-digit
                // seconds past the hour. On day 45 at 13:07:30 the tail is "445" + "13" + "0450".
                // Day plus 400 runs from 401 to 766, so it is always three digits.
                stoneNumberTextBox.Text = "R" + ((now.Year) + 10 - 2000) + ((now.DayOfYear) + 400) + now.Hour.ToString("00") + ((now.Minute * 60 + now.Second)).ToString("0000");
            }
        }

        /// <summary>
        /// Builds the LP report images for a just-saved stone from its stored LP data and prints
        /// one of two report layouts, chosen by an admin setting. Only some shapes qualify.
        /// </summary>
        private void CheckGenertaeLPReport(GPRecord newLPGRPR)
        {
            try
            {
                LPData retLPData = DataManager.getLPData(newLPGRPR.DiamondCode);

                // && binds tighter than ||, so this reads as (not Round, not Square and not
                // Cushion) or the name contains Asscher. An Asscher name is refused even in an
                // allowed category, and every other category is refused.
                if (newLPGRPR.ShapeCatName != "Round" && newLPGRPR.ShapeCatName != "Square" && newLPGRPR.ShapeCatName != "Cushion" || newLPGRPR.ShapeName.Contains("Asscher"))
                {
                    MessageBox.Show("No Light Performance grading ability for this kind of shape of stone");
                    return;
                }
                // Slots 0 to 8 take the nine raw images and slots 9 to 16 eight overlay images.
                // nineImgs copies the first nine references for the overlay call, and fendevoImage
                // is a separate copy of raw image 0 for the symmetry image.
                Bitmap[] images = new Bitmap[17];
                Bitmap[] nineImgs = new Bitmap[9];

                //1) Get 9 raw images
                Bitmap fendevoImage = new Bitmap(retLPData.getRawImage(0));

                images[0] = retLPData.getRawImage(0);
                images[1] = retLPData.getRawImage(1);
                images[2] = retLPData.getRawImage(2);
                images[3] = retLPData.getRawImage(3);
                images[4] = retLPData.getRawImage(4);
                images[5] = retLPData.getRawImage(5);
                images[6] = retLPData.getRawImage(6);
                images[7] = retLPData.getRawImage(7);
                images[8] = retLPData.getRawImage(8);

                for (int i = 0; i < nineImgs.Length; i++) {
                    nineImgs[i] = images[i];
                }

                // Only the first eight overlay images are used, filling slots 9 to 16.
                Bitmap[] overlayImgs = LPManager.getAllOverlayImagesMT(nineImgs, null);

                images[9] = overlayImgs[0];
                images[10] = overlayImgs[1];
                images[11] = overlayImgs[2];
                images[12] = overlayImgs[3];
                images[13] = overlayImgs[4];
                images[14] = overlayImgs[5];
                images[15] = overlayImgs[6];
                images[16] = overlayImgs[7];


                //2) Whiten spots
                Bitmap[] cutImgs =  images;

                Bitmap[] whitenImages = new Bitmap[9];

                Thread[] whitenSpotsThread = new Thread[9];

                // Nine threads each brighten raw image i, shrink it to a 67 by 67 thumbnail and
                // whiten its spots, each writing only its own slot of whitenImages. currI gives
                // each lambda its own copy of the index, since a for loop variable captured
                // directly would be shared by all of them.
                for (int i = 0; i < 9; i++)
                {
                    int currI = i;
                    whitenSpotsThread[currI] = new Thread(() =>
                    {
                        whitenImages[currI] = LPManager.whitenSpots(new Bitmap(LPManager.brightenSpots(retLPData.getRawImage(currI),1).GetThumbnailImage(67, 67, null, IntPtr.Zero)));                 
                    });
                    whitenSpotsThread[currI].Start(); 
                }

                //3) Construct symmetry image

                Bitmap symmetryImg = null;

                // The symmetry image is built on the calling thread while the whitening threads
                // run.
                symmetryImg = LPManager.constructSymmetryImage(fendevoImage);

                //Wait for whiten spots thread
                for (int i = 0; i < 9; i++)
                {
                    int currI = i;
                    // All nine threads are joined before the arrays are used, so every whitened
                    // slot is filled by the time a report is printed.
                    whitenSpotsThread[currI].Join();
                    Logging.LogMessage("Joining Whiten Spots Thread {" + currI + "}.");
                }


                // Like the setting in DoSave, this must parse as true or false; otherwise the
                // catch below logs the error and no report is produced.
                bool verAlt = bool.Parse(AdminSettingsController.GetItem("PrintLPOnePageReport").Value);

                if (verAlt)
                {
                    LPReportController.printLPPDFCert(retLPData, cutImgs, whitenImages, symmetryImg); //Generate LP report
                }
                else
                {
                    LPReportController.printdefaultLPCert(retLPData, cutImgs, whitenImages, symmetryImg);
                }


            }
            catch (Exception ex) {
                // Errors are only logged: no message is shown, and the save that called this still
                // counts as successful.
                Logging.LogException(ex);
            }
        }




        #endregion
    }
}
