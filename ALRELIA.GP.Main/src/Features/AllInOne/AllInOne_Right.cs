/*
 * Runs one stone through capture and save in a user control. The operator enters a stock number
 * and grading data, typed or imported. Start_btn_Click validates them and calls GPCapture for the
 * laser image, which may call Do_LP for light performance; Do_sec_New then takes the top photo.
 * The results stay in fields and picture boxes (LPResults, images, CaptureLaserPower,
 * CaptureLaserLevel, GPpictureBox, TPpictureBox) until Savebutton_Click passes them to DoSave.
 * After a successful capture Start stays disabled until Save or Clear resets the form through
 * ClearGUI and ClearGradingFields. Config.LocationCode shows or hides fields and changes what is
 * saved.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.Logic;

using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Logic.Helpers;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.gpIsiDevice;
using TIS.Imaging;

using System.Configuration;
using System.Threading;

using ALRELIA.GP.GPMATCH;
using ALRELIA.GP.Main.Dialogs;

namespace ALRELIA.GP.Main.Features.AllInOne
{
    public partial class AllInOne_Right : UserControl
    {
        #region Fields
        

        /// <summary>
        /// All managers come from the constructor and are only stored here. Instance calls go to
        /// m_IsiDeviceManager, m_CameraManager and m_LPManager; most device work goes through
        /// static IsiDeviceManager and AutoAlignManager members instead.
        /// </summary>
        private IsiDeviceManager m_IsiDeviceManager;
        private AutoAlignManager m_AutoAlignManager;
        private CameraManager m_CameraManager;
        private CaptureManager m_CaptureManager;
        private LPManager m_LPManager;
        /// <summary>
        /// The host's two imaging controls. Do_sec_New stops live video on both, makes the
        /// secondary one visible and leaves it streaming continuously, so the host sees that state
        /// change after every capture.
        /// </summary>
        private ICImagingControl m_controlSec, m_controlPri;
        /// <summary>
        /// Loaded once in the constructor and reused for every stone. Do_LP picks one for
        /// SCpictureBox by shape category. ClearGUI only detaches the image from the box, so these
        /// bitmaps survive a reset.
        /// </summary>
        private Bitmap ScRoundScale, ScFancyScale;

        /// <summary>
        /// Holds the nine raw light-performance frames. Start_btn_Click allocates it before calling
        /// GPCapture, Do_LP fills slots 0 to 8 and ClearGUI sets it back to null. Do_LP therefore
        /// depends on Start having allocated it first.
        /// </summary>
        private Bitmap[] images;
        /// <summary>
        /// Kept from the last Do_LP run until ClearGUI. Because ClearGUI resets it, a Save after a
        /// capture without light performance cannot save frames from an earlier stone.
        /// </summary>
        private LPData LPResults = null;

        /// <summary>
        /// Passed to DataManager.SaveRecord. In this class it is only assigned null, by GPCapture
        /// for some shape categories and by ClearGUI.
        /// </summary>
        private Image img180 = null;
        /// <summary>
        /// CaptureLaserPower is filled by reference by the Fendevo call. CaptureLaserLevel is read
        /// from Settings.PowerLevel right after a capture. Both are written with the record in
        /// DoSave, so they describe the last capture, not the current laser state.
        /// </summary>
        private int CaptureLaserPower;
        private int CaptureLaserLevel;
        /// <summary>
        /// Symmetry image built by Do_LP and shown in OSpictureBox; ClearGUI releases the
        /// reference.
        /// </summary>
        private Bitmap symImage=null;
        #endregion
        #region Constructors

        /// <summary>
        /// Stores the managers and cameras, builds the controls and then adjusts them from
        /// configuration. Several files are read here, so a missing image or a bad setting makes
        /// construction fail.
        /// </summary>
        public AllInOne_Right(IsiDeviceManager a_IsiDeviceManager,
                             AutoAlignManager a_AutoAlignManager,
                             CameraManager a_CameraManager,
                             CaptureManager a_CaptureManager,
                             LPManager a_LPManager,
                             ICImagingControl Seccontrol,
                             ICImagingControl Pricontrol)
        {
            m_IsiDeviceManager = a_IsiDeviceManager;
            m_AutoAlignManager = a_AutoAlignManager;
            m_CameraManager = a_CameraManager;
            m_CaptureManager = a_CaptureManager;
            m_LPManager = a_LPManager;
            m_controlSec = Seccontrol;
            m_controlPri = Pricontrol;
            ShapeCat = "";
            ShapeName = "";
            

            // Every control access below needs InitializeComponent to have run first.
            InitializeComponent();

            // Without Config.doImportdata, auto import is disabled and forced off and the Import
            // button is hidden, whatever Config.AutoImport says.
            checkBox_AutoImport.Enabled = Config.doImportdata;
            checkBox_AutoImport.Checked = Config.doImportdata ? Config.AutoImport : false;
            importButton.Visible = Config.doImportdata;
            // A missing key gives null, which Convert.ToBoolean turns into false. Any text other
            // than a boolean literal throws a FormatException out of the constructor.
            chkPrintLabel.Checked = Convert.ToBoolean(ConfigurationManager.AppSettings["PrintLabelDuringFendevoIn"]);

            // The designer's fixed shape strings are discarded. The list is rebuilt from
            // ShapeObject instances, which the casts in Start_btn_Click, importButton_Click and
            // DoSave rely on.
            shapeComboBox.Items.Clear();
            foreach (ShapeObject shape in DataManager.GetShapeObjects())
            {
                shapeComboBox.Items.Add(shape);
            }

            // we built the top window scale two version round and fancy
            // I draw image on the code than used FileStream to create them
            FileStream fs = new FileStream("images/LP/Round/Scintillation/Excellent.jpg", FileMode.Open, FileAccess.Read);
            // The paths are relative and resolve against the process working directory. Each
            // stream is closed as soon as BitmapManager.copyFromStream returns.
            ScRoundScale = BitmapManager.copyFromStream(fs);
            fs.Close();
            fs = new FileStream("images/LP/Fancy/Scintillation/Excellent.jpg", FileMode.Open, FileAccess.Read);
            ScFancyScale = BitmapManager.copyFromStream(fs);
            fs.Close();

            // Any location code containing KSL relabels the lab-grown box. The same test lets
            // import set that box from the imported data.
            if (Config.LocationCode.Contains("KSL"))
            {
                LG_checkBox.Text = "Lab Created";
            }
            // At FJD1 the Mine and Rough Wt boxes are relabelled and reused for color and clarity
            // text. Import, Save and DoSave all follow this reuse: RoughWeight is saved as 0 and
            // the two texts go to SaveColorClarity instead.
            if (Config.LocationCode == "FJD1")
            {
                lotNumLbl.Text = "Color";
                roughWtLbl.Text = "Clarity";
                txtRoughWeight.Visible = true;
                txtLotNumber.Visible = true;
                lotNumLbl.Visible = true;
                roughWtLbl.Visible = true;
            }
            // The length and width fields are shown only at LLG1. Do_sec_New still fills them from
            // the dimension file at other sites, where they stay hidden.
            if (Config.LocationCode == "LLG1")
            {
                Lengh_txt.Visible = true;
                Width_txt.Visible = true;
                label17.Visible = true;
                label18.Visible = true;
                label9.Visible = true;
                label16.Visible = true;
            }
            else
            {
                Lengh_txt.Visible = false;
                Width_txt.Visible = false;
                label17.Visible = false;
                label18.Visible = false;
                label9.Visible = false;
                label16.Visible = false;
            }

        }

        #endregion
        #region GP Capture

        #region Click Events
        /// <summary>
        /// Filled from the selected shape in Start_btn_Click and read by GPCapture and Do_LP. Start
        /// resets both at its beginning, so a validation failure leaves no category from the
        /// previous stone.
        /// </summary>
        private string ShapeCat = "";
        private string ShapeName = "";

        /// <summary>
        /// Optionally imports grading data, checks shape and weight, then captures the Fendevo
        /// image (with light performance if configured) and the top photo. After a capture, Start
        /// stays disabled until Save or Clear.
        /// </summary>
        private void Start_btn_Click(object sender, EventArgs e)
        {
            Settings.ShowProgressBar = false;
            // An image in the Fendevo box means an earlier capture is still shown. ClearGUI homes
            // the yaw axis and blocks for about 6.5 s.
            if (GPpictureBox.Image != null)
            {
                ClearGUI();
            }
            ShapeCat = "";
            ShapeName = "";
            // The laser is switched on before any validation, so it stays on even when a check
            // below returns early.
            if (!Settings.LaserOn)
                IsiDeviceManager.TurnLaserOn();

            //***** Get the import data before capture using the Stock# textbox *******
            if (checkBox_AutoImport.Checked)
            {
                // With auto import on, the stock number is the lookup key, so an empty one stops
                // the capture before any field is touched.
                if (stoneNumberTextBox.Text.Trim() == "")
                {
                    MessageBox.Show("Please enter \"Stock #\".\r\n\r\nIt is required if Auto Import is checked.", "Capture", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The fields are cleared before the lookup. When no record is found, the message
                // is shown and the code carries on with empty fields, so the shape check below
                // then stops the capture.
                ClearGradingFields();

                if (String.IsNullOrEmpty(stoneNumberTextBox.Text.Trim()))
                {
                    MessageBox.Show("Please enter \"Stock #\"");
                    return;
                }

                // The two Config flags choose the data source for ImportManager. A null result
                // means the stock number was not found.
                ImportData data = ImportManager.GetImportData(stoneNumberTextBox.Text.Trim(), Config.ImportDataUseODBC, Config.ImportDataUseAccess);

                if (data == null)
                {
                    MessageBox.Show("Grading Info not found.");
                }
                else
                {
                    // Only KSL sites take the lab-grown flag from the import; at other sites the
                    // box keeps the false value that ClearGradingFields gave it.
                    if (Config.LocationCode.Contains("KSL") ) 
                    {
                        if (data.LG)
                        {
                            LG_checkBox.Checked = true;
                        }
                        else
                        {
                            LG_checkBox.Checked = false;
                        }

                    }

                    // A shape matches only when both category and name are equal. The loop does
                    // not break, so the last match wins. With no match the index stays at -1 from
                    // ClearGradingFields.
                    if (data.shapeObject != null)
                    {
                        for (int i = 0; i < shapeComboBox.Items.Count; i++)
                        {
                            if (((ShapeObject)shapeComboBox.Items[i]).ShapeCatName == data.shapeObject.ShapeCatName &&
                                ((ShapeObject)shapeComboBox.Items[i]).ShapeName == data.shapeObject.ShapeName)
                            {
                                shapeComboBox.SelectedIndex = i;
                            }
                        }
                    }
                    else
                    {
                        shapeComboBox.SelectedItem = null;
                    }

                    // A zero value is shown as an empty box and any other value with two decimals,
                    // for example 1.5 becomes "1.50". An imported zero weight therefore fails the
                    // weight check below.
                    weightTextBox.Text = (data.weight == 0) ? "" : data.weight.ToString("0.00");
                    dimOneTextBox.Text = (data.dim1 == 0) ? "" : data.dim1.ToString("0.00");
                    dimTwoTextBox.Text = (data.dim2 == 0) ? "" : data.dim2.ToString("0.00");
                    depthTextBox.Text = (data.depth == 0) ? "" : data.depth.ToString("0.00");
                    txtLotNumber.Text = data.LotNumber;
                    txtRoughID.Text = data.RoughID;
                    txtRoughWeight.Text = (data.RoughWeight == 0) ? "" : data.RoughWeight.ToString("0.00");

                    txtReportNumber.Text = data.CertNo;
                    cmbReportLab.Text = data.ReportLab;

                    // These overwrite the lot and rough-weight texts set just above with color and
                    // clarity.
                    if (Config.LocationCode == "FJD1")
                    {
                        txtRoughWeight.Text = data.Clarity;
                        txtLotNumber.Text = data.Color;
                    }
                }
            }

            // This check comes after import, so a shape filled in by import counts.
            if (!(shapeComboBox.SelectedItem is ShapeObject))
            {
                MessageBox.Show("Shape is required.\r\nPlease select \"Shape\"!");
                shapeComboBox.Focus();
                return;
            }
            ShapeCat = (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName;
            ShapeName = (shapeComboBox.SelectedItem as ShapeObject).ShapeName;
            // A fresh array of nine slots for Do_LP, allocated on every Start before GPCapture
            // runs.
            images = new Bitmap[9];
            if (string.IsNullOrEmpty(weightTextBox.Text.Trim()))
            {
                MessageBox.Show("Weight is required.\r\nPlease select \"Weight\"!");
                weightTextBox.Focus();
                return;
            }
           
            // Capture, the top photo and the return to stream mode run unless the operator
            // cancels the invalid-character prompt.
            if (!isValidStoneNumber(stoneNumberTextBox.Text.Trim()))
            {
                // The invalid-character prompt is shown only when a label printer is configured.
                // Without a printer, invalid characters pass this check without a prompt.
                if (!String.IsNullOrEmpty(Settings.labelPrinter))
                {
                    if (MessageBox.Show("The system has detected invalid characters in the Stone Number. The Fendevo record can be saved, but a barcode cannot be produced. Do you wish to continue?",
                                        "Stone Number Warning",
                                        MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Warning) == DialogResult.Cancel)
                    {
                        stoneNumberTextBox.Focus();
                        return;
                    }
                }
            }
            {
                // Snap mode is set before GPCapture and switched back to stream mode only on the
                // success path below.
                m_CameraManager.SetCameraSnapMode();
                if (GPCapture())
                {
                    // Lets pending window messages, such as repaints of the new images, run before
                    // the modal top-photo dialogs open.
                    Application.DoEvents();
               
                    // The top photo runs only after a successful capture, and Start is disabled
                    // only then, so a failed capture lets the operator press Start again at once.
                    Do_sec_New();
                    m_CameraManager.SetCameraStreamMode();
                    Settings.ShowProgressBar = true;
                    Start_btn.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Returns true only when the Fendevo call returns an image. It first repeats the weight
        /// and stone-number checks, then captures, saves the simulant score, restores live-view
        /// laser power, may run light performance and finally shows the image. Every failure or
        /// exception leaves the result false.
        /// </summary>
        private bool GPCapture()
        {

            bool isSuccess = false;

            // double.Parse below needs a non-empty weight; a non-numeric weight throws there and
            // ends in the general catch.
            if (string.IsNullOrEmpty(weightTextBox.Text.Trim()))
            {
                MessageBox.Show("Weight is required.\r\nPlease select \"Weight\"!");
                weightTextBox.Focus();
                return isSuccess;
            }


          

            if (!isValidStoneNumber(stoneNumberTextBox.Text.Trim()))
            {

                if (!String.IsNullOrEmpty(Settings.labelPrinter))
                {
                    if (MessageBox.Show("The system has detected invalid characters in the Stone Number. The Fendevo record can be saved, but a barcode cannot be produced. Do you wish to continue?",
                                        "Stone Number Warning",
                                        MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Warning) == DialogResult.Cancel)
                    {
                        stoneNumberTextBox.Focus();
                        return isSuccess;
                    }
                }
            }
            // Stone numbers with characters that are not allowed in file names are rejected
            if (checkAvoidCharacter(stoneNumberTextBox.Text.Trim()))
            {
                MessageBox.Show("StoneNumber cannot have / \\ : * ? \" > < |",
                                        "Stone Number Warning",
                                        MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Warning);
                return isSuccess;
            }
           // Both are filled by reference by the Fendevo call. fileToSave ends up as the text of
           // lblSimulantMsg.
           string fileToSave = "";
            double simulantScore = 0;
            Logging.LogMessage("*** STARTING CAPTURE NEW FENDEVO *** Time: " + System.DateTime.Now.ToString());
            Logging.LogMessage("Stone Number: " + stoneNumberTextBox.Text.Trim());
            Logging.LogMessage("*************************************");
            Image CapturedGpImage=null;
            try
            {
                
                // Returns the Fendevo image and reports the simulant score, the text shown in
                // lblSimulantMsg and the laser power used. CaptureLaserPower and CaptureLaserLevel
                // are stored with the record on Save.
                CapturedGpImage = m_IsiDeviceManager.Fendevo(
                ShapeName,
                ShapeCat, ref simulantScore, ref fileToSave, ref CaptureLaserPower,double.Parse(weightTextBox.Text.Trim()));

              

                // A null image without an exception counts as failure, and no simulant record is
                // saved.
                if (CapturedGpImage != null)
                {
                    isSuccess = true;
                    // Read before the live-view power is restored, so the value stored with the
                    // record is the level in effect at capture.
                    CaptureLaserLevel = Settings.PowerLevel;
                    Logging.LogMessage("Save simulate Score, time: " + System.DateTime.Now.ToString());
                    // An empty stock number is saved as "N/A". It can be empty here because both
                    // character checks accept an empty string and auto import may be off.
                    DataManager.SaveSimulantRecord(
                        string.IsNullOrEmpty(stoneNumberTextBox.Text) ? "N/A" : stoneNumberTextBox.Text,
                        simulantScore);

                    // after capture we need to set the power to orginal value
                    IsiDeviceManager.SetLaserPower(Settings.LiveViewPowerLevel);

                    // Square, Round and Cushion categories, and any location code containing BBY,
                    // clear img180. Other categories turn the gimbal motor on when it is off.
                    if (IsiDeviceManager.isMotorSupported())
                    {
                        if ((ShapeCat == "Square") || (ShapeCat == "Round") ||
                            (ShapeCat == "Cushion") || Config.LocationCode.Contains("BBY") )
                        {
                            img180 = null;
                        }
                        else
                        {
                            if (Settings.GimbleMotorEnable == false)
                                IsiDeviceManager.EnableMotor(true);
                        }
                    }
                    // Light performance runs only when a motor is supported and
                    // Settings.DoLPAfterCapture is set. Otherwise LPResults stays null and DoSave
                    // skips the LP record.
                    if (IsiDeviceManager.isMotorSupported())
                    {
                        if (Settings.DoLPAfterCapture)
                        {
                            // for the syn capture we need app defalt wait
                            Application.DoEvents();
                            Do_LP();
                        }
                    }
                    if (CapturedGpImage != null)
                    {
                        GPpictureBox.Image = CapturedGpImage;
                        lblSimulantMsg.Text = fileToSave;
                    }

                }
            }
            catch (ScannerNotCalibratedException)
            {
                // A calibration failure gets its own dialog, and any other exception shows only
                // its message. In both cases the result stays false and Start_btn_Click skips the
                // top photo.
                MessageBox.Show(this, "Fendevo capture is not allowed unless the scanner has been calibrated.",
                    "Scanner", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
           return isSuccess;
            
        }
      


        #region Helper Methods

        /// <summary>
        /// Resets grading inputs and the lab-grown box. The stock number, the pictures and the
        /// checkboxes Mounted, Print Label and auto import are left alone.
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
            Lengh_txt.Text = "";
            Width_txt.Text = "";
            LG_checkBox.Checked = false;

            txtReportNumber.Text = "";
            cmbReportLab.Text = "";
        }
        #region Control Events

        /// <summary>
        /// Resets the capture result before a new stone. It homes the yaw axis, empties every
        /// picture box and drops the light-performance state. The sleeps block the UI thread, so
        /// the form does not respond while it runs.
        /// </summary>
        private void ClearGUI()
        {
            Thread.Sleep(500);
            // The short pause before the move and the long one after it keep the images on screen
            // until the yaw move has had time to finish.
            IsiDeviceManager.MoveToZeroPosition_Yaw();
            Thread.Sleep(6000);
            GPpictureBox.Image = null;
            LRpictureBox.Image = null;
            OSpictureBox.Image = null;
            SCpictureBox.Image = null;
            TPpictureBox.Image = null;
            HpictureBox.Image = null;
            // After this, images must be allocated again before Do_LP can run. Start_btn_Click
            // does that on every capture.
            images = null;

            LPResults = null;
            img180 = null;
            symImage = null;
            Lengh_txt.Text = "";
            Width_txt.Text = "";
            // Setting Image to null does not dispose the bitmaps. Forcing a collection and waiting
            // for finalizers lets the unreferenced capture bitmaps be released before the next
            // capture allocates new ones.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #region Helper Method

        /// <summary>
        /// Tests each character on its own against the allowed class and returns false at the first
        /// one that does not match. "AB-12.5" gives true, "AB#12" gives false at '#', and an empty
        /// string gives true because the loop never runs.
        /// </summary>
        private bool isValidStoneNumber(String stoneNumber)
        {
            String val;
            // Because the test is per character, the + quantifier has no effect. The class admits
            // '/', which checkAvoidCharacter rejects afterwards in GPCapture.
            String pattern = "[A-Za-z0-9-/./$/%/+// ]+"; // Characters allowed
            Regex regex = new Regex(pattern);
            int length = stoneNumber.Length;
            for (int i = 0; i < length; i++)
            {
                val = stoneNumber.Substring(i, 1);
                if (!regex.IsMatch(val))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Returns true when any of / \ : * ? " &gt; &lt; | occurs. An empty string gives false.
        /// </summary>
        private bool checkAvoidCharacter(String stoneNumber)
        {
            bool isAvoidCharacter=false;
            if ((stoneNumber.IndexOf("/") != -1)
                || (stoneNumber.IndexOf("\\") != -1)
                || (stoneNumber.IndexOf(":") != -1)
                || (stoneNumber.IndexOf("*") != -1)
                || (stoneNumber.IndexOf("?") != -1)
                || (stoneNumber.IndexOf("\"") != -1)
                || (stoneNumber.IndexOf(">") != -1)
                || (stoneNumber.IndexOf("<") != -1)
                || (stoneNumber.IndexOf("|") != -1) )
            {
                isAvoidCharacter=true; 
            }

            return isAvoidCharacter;
            
        }
        /// <summary>
        /// Turns box text into a decimal and maps unparsable text to 0, so "abc" and "" both give
        /// 0. Parsing follows the current culture, and only FormatException is caught, so a number
        /// too large for decimal still throws.
        /// </summary>
        private decimal normalizeEntry(string text)
        {
            decimal result;

            try
            {
                result = Convert.ToDecimal(text);
            }
            catch (FormatException)
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Maps a weight to a fixed size by half-open ranges [low, high). Weights below 0.18 or
        /// from 6.0 up give 0. Example for ROUND: 0.75 falls in [0.69, 0.80) and Convert.ToInt32
        /// rounds 655.056 to 655; 1.0 gives 716.
        /// </summary>
        private int GetCropBoxSize(double weight, string shapeCat)
        {
            int cropBoxSizes = 0;
            // ToUpper makes the match case-insensitive; a null category throws here.
            switch (shapeCat.ToUpper())
            {
                case "ROUND":
                    if (weight >= .18 && weight < .23)
                    {
                        cropBoxSizes = Convert.ToInt32(429.36448598130846);
                    }
                    else if (weight >= .23 && weight < .30)
                    {
                        cropBoxSizes = Convert.ToInt32(467.89719626168227);
                    }
                    else if (weight >= .30 && weight < .38)
                    {
                        cropBoxSizes = Convert.ToInt32(511.93457943925238);
                    }
                    else if (weight >= .38 && weight < .45)
                    {
                        cropBoxSizes = Convert.ToInt32(539.45794392523372);
                    }
                    else if (weight >= .45 && weight < .50)
                    {
                        cropBoxSizes = Convert.ToInt32(561.47663551401873);
                    }
                    else if (weight >= .50 && weight < .69)
                    {
                        cropBoxSizes = Convert.ToInt32(622.02803738317774);
                    }
                    else if (weight >= .69 && weight < .80)
                    {
                        cropBoxSizes = Convert.ToInt32(655.05607476635511);
                    }
                    else if (weight >= .80 && weight < .90)
                    {
                        cropBoxSizes = Convert.ToInt32(682.57943925233661);
                    }
                    else if (weight >= .90 && weight < .95)
                    {
                        cropBoxSizes = Convert.ToInt32(693.58878504672914);
                    }
                    else if (weight >= .95 && weight < 1)
                    {
                        cropBoxSizes = Convert.ToInt32(710.10280373831775);
                    }
                    else if (weight >= 1.0 && weight < 1.25)
                    {
                        cropBoxSizes = Convert.ToInt32(715.60747663551412);
                    }
                    else if (weight >= 1.25 && weight < 1.50)
                    {
                        cropBoxSizes = Convert.ToInt32(765.14953271028044);
                    }
                    else if (weight >= 1.50 && weight < 1.75)
                    {
                        cropBoxSizes = Convert.ToInt32(809.1869158878505);
                    }
                    else if (weight >= 1.75 && weight < 2.0)
                    {
                        cropBoxSizes = Convert.ToInt32(858.7289719626169);
                    }
                    else if (weight >= 2.0 && weight < 2.5)
                    {
                        cropBoxSizes = Convert.ToInt32(891.75700934579442);
                    }
                    else if (weight >= 2.5 && weight < 3.0)
                    {
                        cropBoxSizes = Convert.ToInt32(968.82242990654224);
                    }
                    else if (weight >= 3.0 && weight < 3.5)
                    {
                        cropBoxSizes = Convert.ToInt32(1034.8785046728974);
                    }
                    else if (weight >= 3.5 && weight < 4.0)
                    {
                        cropBoxSizes = Convert.ToInt32(1084.4205607476636);
                    }
                    else if (weight >= 4.0 && weight < 5.0)
                    {
                        cropBoxSizes = Convert.ToInt32(1122.9532710280373);
                    }
                    else if (weight >= 5.0 && weight < 6.0)
                    {
                        cropBoxSizes = Convert.ToInt32(1222.03738317757);
                    }
                    break;

                // The SQUARE case and the default case use the same ranges and values as ROUND, so
                // the category changes nothing in the result today.
                case "SQUARE":
                    if (weight >= .18 && weight < .23)
                    {
                        cropBoxSizes = Convert.ToInt32(429.36448598130846);
                    }
                    else if (weight >= .23 && weight < .30)
                    {
                        cropBoxSizes = Convert.ToInt32(467.89719626168227);
                    }
                    else if (weight >= .30 && weight < .38)
                    {
                        cropBoxSizes = Convert.ToInt32(511.93457943925238);
                    }
                    else if (weight >= .38 && weight < .45)
                    {
                        cropBoxSizes = Convert.ToInt32(539.45794392523372);
                    }
                    else if (weight >= .45 && weight < .50)
                    {
                        cropBoxSizes = Convert.ToInt32(561.47663551401873);
                    }
                    else if (weight >= .50 && weight < .69)
                    {
                        cropBoxSizes = Convert.ToInt32(622.02803738317774);
                    }
                    else if (weight >= .69 && weight < .80)
                    {
                        cropBoxSizes = Convert.ToInt32(655.05607476635511);
                    }
                    else if (weight >= .80 && weight < .90)
                    {
                        cropBoxSizes = Convert.ToInt32(682.57943925233661);
                    }
                    else if (weight >= .90 && weight < .95)
                    {
                        cropBoxSizes = Convert.ToInt32(693.58878504672914);
                    }
                    else if (weight >= .95 && weight < 1)
                    {
                        cropBoxSizes = Convert.ToInt32(710.10280373831775);
                    }
                    else if (weight >= 1.0 && weight < 1.25)
                    {
                        cropBoxSizes = Convert.ToInt32(715.60747663551412);
                    }
                    else if (weight >= 1.25 && weight < 1.50)
                    {
                        cropBoxSizes = Convert.ToInt32(765.14953271028044);
                    }
                    else if (weight >= 1.50 && weight < 1.75)
                    {
                        cropBoxSizes = Convert.ToInt32(809.1869158878505);
                    }
                    else if (weight >= 1.75 && weight < 2.0)
                    {
                        cropBoxSizes = Convert.ToInt32(858.7289719626169);
                    }
                    else if (weight >= 2.0 && weight < 2.5)
                    {
                        cropBoxSizes = Convert.ToInt32(891.75700934579442);
                    }
                    else if (weight >= 2.5 && weight < 3.0)
                    {
                        cropBoxSizes = Convert.ToInt32(968.82242990654224);
                    }
                    else if (weight >= 3.0 && weight < 3.5)
                    {
                        cropBoxSizes = Convert.ToInt32(1034.8785046728974);
                    }
                    else if (weight >= 3.5 && weight < 4.0)
                    {
                        cropBoxSizes = Convert.ToInt32(1084.4205607476636);
                    }
                    else if (weight >= 4.0 && weight < 5.0)
                    {
                        cropBoxSizes = Convert.ToInt32(1122.9532710280373);
                    }
                    else if (weight >= 5.0 && weight < 6.0)
                    {
                        cropBoxSizes = Convert.ToInt32(1222.03738317757);
                    }
                    break;
                default:
                    if (weight >= .18 && weight < .23)
                    {
                        cropBoxSizes = Convert.ToInt32(429.36448598130846);
                    }
                    else if (weight >= .23 && weight < .30)
                    {
                        cropBoxSizes = Convert.ToInt32(467.89719626168227);
                    }
                    else if (weight >= .30 && weight < .38)
                    {
                        cropBoxSizes = Convert.ToInt32(511.93457943925238);
                    }
                    else if (weight >= .38 && weight < .45)
                    {
                        cropBoxSizes = Convert.ToInt32(539.45794392523372);
                    }
                    else if (weight >= .45 && weight < .50)
                    {
                        cropBoxSizes = Convert.ToInt32(561.47663551401873);
                    }
                    else if (weight >= .50 && weight < .69)
                    {
                        cropBoxSizes = Convert.ToInt32(622.02803738317774);
                    }
                    else if (weight >= .69 && weight < .80)
                    {
                        cropBoxSizes = Convert.ToInt32(655.05607476635511);
                    }
                    else if (weight >= .80 && weight < .90)
                    {
                        cropBoxSizes = Convert.ToInt32(682.57943925233661);
                    }
                    else if (weight >= .90 && weight < .95)
                    {
                        cropBoxSizes = Convert.ToInt32(693.58878504672914);
                    }
                    else if (weight >= .95 && weight < 1)
                    {
                        cropBoxSizes = Convert.ToInt32(710.10280373831775);
                    }
                    else if (weight >= 1.0 && weight < 1.25)
                    {
                        cropBoxSizes = Convert.ToInt32(715.60747663551412);
                    }
                    else if (weight >= 1.25 && weight < 1.50)
                    {
                        cropBoxSizes = Convert.ToInt32(765.14953271028044);
                    }
                    else if (weight >= 1.50 && weight < 1.75)
                    {
                        cropBoxSizes = Convert.ToInt32(809.1869158878505);
                    }
                    else if (weight >= 1.75 && weight < 2.0)
                    {
                        cropBoxSizes = Convert.ToInt32(858.7289719626169);
                    }
                    else if (weight >= 2.0 && weight < 2.5)
                    {
                        cropBoxSizes = Convert.ToInt32(891.75700934579442);
                    }
                    else if (weight >= 2.5 && weight < 3.0)
                    {
                        cropBoxSizes = Convert.ToInt32(968.82242990654224);
                    }
                    else if (weight >= 3.0 && weight < 3.5)
                    {
                        cropBoxSizes = Convert.ToInt32(1034.8785046728974);
                    }
                    else if (weight >= 3.5 && weight < 4.0)
                    {
                        cropBoxSizes = Convert.ToInt32(1084.4205607476636);
                    }
                    else if (weight >= 4.0 && weight < 5.0)
                    {
                        cropBoxSizes = Convert.ToInt32(1122.9532710280373);
                    }
                    else if (weight >= 5.0 && weight < 6.0)
                    {
                        cropBoxSizes = Convert.ToInt32(1222.03738317757);
                    }
                    break;

            }
            // 0 means the weight fell outside every range.
            return cropBoxSizes;
        }
        /// <summary>
        /// Do Table photo capturing
        /// </summary>
        private void Do_sec_New()
        {
            // Cycles the motor off and on around switching the laser off, with 300 ms pauses,
            // before the top photo is taken with the secondary camera.
            IsiDeviceManager.EnableMotor(false);
            System.Threading.Thread.Sleep(300);
            IsiDeviceManager.TurnLaserOFF();

            System.Threading.Thread.Sleep(300);
            IsiDeviceManager.EnableMotor(true);

            // The old photo is deleted first, so the file read after cropping can only come from
            // this run.
            if (File.Exists(@"C:\\temp\\GPSecPhoto.bmp"))
            {
                File.Delete(@"C:\\temp\\GPSecPhoto.bmp");
            }
            // Both live streams are stopped before the modal LargeDisplay opens. The code below
            // only continues after that dialog is closed.
            if (m_controlPri.LiveVideoRunning)
                m_controlPri.LiveStop();
            if (m_controlSec.LiveVideoRunning)
                m_controlSec.LiveStop();

            // The second argument selects the mode of this dialog. ShowDialog blocks until the
            // operator closes it.
            LargeDisplay dialog = new LargeDisplay(Settings.SecondaryCameraName, 2);
            dialog.ShowDialog();
            //here we will open Extend Dialog
            //after it closed we will realive live video first
            //and then switch camera and switch zoom factor

            try
            {
                if (m_controlPri.LiveVideoRunning)
                    m_controlPri.LiveStop();
                if (m_controlSec.LiveVideoRunning)
                    m_controlSec.LiveStop();

                m_controlSec.Visible = true;
                m_controlPri.Visible = false;

                // Reconfigures the secondary control with a fixed format and frame rate. An error
                // from any of these calls, including LiveStart, is swallowed by the empty catch,
                // and the code below runs anyway.
                m_controlSec.Device = Settings.SecondaryCameraName;
                m_controlSec.VideoFormat = "RGB32 (2592x1944)";
                m_controlSec.DeviceFrameRate = 3.0f;
                m_controlSec.LiveDisplayDefault = false;
                m_controlSec.ScrollbarsEnabled = true;

                m_controlSec.LiveCaptureContinuous = true;
                // The zoom factor is PhotoIris divided by 10, so a setting of 15 gives 1.5. It is
                // set again below, after the scroll position.
                m_controlSec.LiveDisplayZoomFactor = Settings.PhotoIris / 10f;
                m_controlSec.LiveStart();
            }
            catch (Exception)
            {

            }

            m_controlSec.AutoScrollPosition = new Point(Settings.SecCameraScrollX, Settings.SecCameraScrollY);
            m_controlSec.LiveDisplayZoomFactor = Settings.PhotoIris / 10f;
            // Tells CameraManager the secondary camera is active. Savebutton_Click and
            // Clear_button_Click test for anything other than 1 to decide whether to reset the
            // pictures.
            m_CameraManager.SetCameraNo(2);
            // Releases the primary control's current image buffer before the secondary snap.
            m_controlPri.ImageActiveBuffer.Dispose();
            

            // LiveVideoRunning is false when LiveStart above failed silently. In that case no
            // photo is taken and only the message below is shown.
            if (m_controlSec.LiveVideoRunning)
            {
                m_controlSec.LiveStop();
                m_controlSec.LiveCaptureContinuous = false;


                m_controlSec.LiveStart();
               
                // With continuous capture off, MemorySnapImage takes one frame into
                // ImageActiveBuffer. The frame is cloned, so the crop dialog gets a bitmap of its
                // own.
                m_controlSec.MemorySnapImage();
                Bitmap srcImage = (Bitmap)m_controlSec.ImageActiveBuffer.Bitmap.Clone();

                // The crop dialog gets the snapped frame and the shape name. The code below
                // expects the cropped photo at C:\temp\GPSecPhoto.bmp once the dialog closes.
                SecPhotoCropping SecondaryPhotoCroppingForm = new SecPhotoCropping(srcImage, true, false);
                SecondaryPhotoCroppingForm.SetShape((shapeComboBox.SelectedItem as ShapeObject).ShapeName);
                SecondaryPhotoCroppingForm.StartPosition = FormStartPosition.CenterParent;
                SecondaryPhotoCroppingForm.ShowDialog();

                // If the photo file is absent, this constructor throws, and this method does not
                // catch it. Copying the stream into a new bitmap lets the file be closed and
                // deleted later.
                FileStream fs = new FileStream(@"C:\temp\GPSecPhoto.bmp", FileMode.Open, FileAccess.Read);
                TPpictureBox.Image = BitmapManager.copyFromStream(fs);
                fs.Close();

                //Determine LengthxWidth dimensions
                if (File.Exists(@"C:\temp\GP5_dimension.txt"))
                {
                    // Only the first line is read and it must be "a,b". The larger value becomes
                    // the length, so "6.48,6.52" gives length 6.52 and width 6.48. Values are
                    // parsed in the current culture, and non-numeric text throws.
                    string[] dim = File.ReadAllLines(@"C:\temp\GP5_dimension.txt");
                    if (dim.Length > 0)
                    {
                        string[] dim_values = dim[0].Trim().Split(',');
                        if (dim_values.Length == 2)
                        {
                            if (double.Parse(dim_values[0]) > double.Parse(dim_values[1]))
                            {
                                Lengh_txt.Text = dim_values[0].Trim();
                                Width_txt.Text = dim_values[1].Trim();
                            }
                            else
                            {
                                Lengh_txt.Text = dim_values[1].Trim();
                                Width_txt.Text = dim_values[0].Trim();
                            }
                        }
                    }
                }

                // Returns the secondary control to continuous live video, which is the state the
                // host sees after the capture.
                m_controlSec.LiveStop();
                m_controlSec.LiveCaptureContinuous = true;
                m_controlSec.LiveStart();
            }
            else
            {
                // Reached when the secondary live video failed to start.
                MessageBox.Show("Can not capture an Image with Extend display open. Please close the Extend windows and Try again");
            }

        }


        /// <summary>
        /// Redraws the image into a new 24-bit RGB bitmap of the same size, which drops any alpha
        /// channel. The Graphics object is disposed here; the caller owns the returned bitmap.
        /// </summary>
        private Bitmap ConvertTo24bpp(Image img)
        {
            var bmp32 = new Bitmap(img.Width, img.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb   );
            using (var gr = Graphics.FromImage(bmp32))
                gr.DrawImage(img, new Rectangle(0, 0, img.Width, img.Height));
            return bmp32;
        }

        /// <summary>
        /// Cuts a box 1.12 times the detected stone extent around the detected center. Example:
        /// center (1000, 800) with X range 400 and Y range 300 gives X = 1000 - 224 = 776, Y = 800
        /// - 168 = 632, and a 448 x 336 result.
        /// </summary>
        private Bitmap SecCrop(Bitmap b, EdgeDetect detector)        
        {
            Rectangle rect;
            rect = new Rectangle();

            System.Drawing.Point centerPoint=detector.GetDiamondCenter();
            //optet 12 percent bitmap
            rect.X = centerPoint.X - Convert.ToInt32((detector.Get_X_range() / 2) * 1.12);
            rect.Y = detector.GetDiamondCenter().Y - Convert.ToInt32((detector.Get_Y_range() / 2) * 1.12);

            rect.Width = Convert.ToInt32(detector.Get_X_range() * 1.12);
            rect.Height = Convert.ToInt32(detector.Get_Y_range() * 1.12);


            Bitmap clnBitmap = new Bitmap(rect.Width, rect.Height);

            using (Graphics g = Graphics.FromImage(clnBitmap))
            {
                g.DrawImage(b, new Rectangle(0, 0, clnBitmap.Width, clnBitmap.Height),
                    rect, GraphicsUnit.Pixel);
            }

            return clnBitmap;
        }

        #region LP

        /// <summary>
        /// Runs light performance with the morph-outline auto-align mode, fills images and the LR,
        /// OS and SC boxes, and puts the caller's auto-align mode back afterwards. GPCapture calls
        /// it only after a capture succeeded.
        /// </summary>
        private void Do_LP()
        {
            if (!(shapeComboBox.SelectedItem is ShapeObject))
            {
                MessageBox.Show("Shape is required.\r\nPlease select \"Shape\"!");
                shapeComboBox.Focus();
                return;
            }

            Logging.LogMessage("Now begin LP, Time:" + DateTime.Now.ToString());
            // The current mode is saved so that every exit path below can restore it.
            AutoAlignMode CurrentAutoAlignMode;
            CurrentAutoAlignMode = Settings.CurrentAutoAlignMode;
            if (CurrentAutoAlignMode == AutoAlignMode.MorphOutline)
            {
                AutoAlignManager.resetAAStep();
            }

            // Light performance always runs in MorphOutline mode with the current shape category,
            // whatever the operator had selected.
            AutoAlignManager.updateAutoAlignSettings(AutoAlignMode.MorphOutline, ShapeCat);

            #region File Location
            // The log folder is built as Log_Folder + "LP\" + date + "\" + stone and time + "\". A
            // stone "A123" captured at 14:05:09 gets a final folder named "A123 - 14-05-09".
            string date = DateTime.Now.ToString("yyyy MM dd");
            string folder = DateTime.Now.ToString("HH-mm-ss");
            string name = stoneNumberTextBox.Text.Trim() + " - " + folder;

            string LPLogFile = Settings.Log_Folder + "LP\\" + date + "\\" + name + "\\";
            #endregion
            Logging.LogMessage("*** STARTING NEW FENDEVO LP CAPTURE ***");
            Logging.LogMessage("Stone Number: " + stoneNumberTextBox.Text.Trim());
            Logging.LogMessage("****************************************");
            try
            {
                // The weight goes through normalizeEntry, so an unparsable weight is passed as 0.
                // The returned object is kept for DoSave.
                LPResults = m_LPManager.doLightPerofrmance(
                LPLogFile,
                0,
                0,
                false,
                ShapeCat,
                normalizeEntry(weightTextBox.Text));



                // Slots 0 to 8 need the array that Start_btn_Click allocated; after ClearGUI it is
                // null and these assignments would throw.
                images[0] = LPResults.getRawImage(0);
                images[1] = LPResults.getRawImage(1);
                images[2] = LPResults.getRawImage(2);
                images[3] = LPResults.getRawImage(3);
                images[4] = LPResults.getRawImage(4);
                images[5] = LPResults.getRawImage(5);
                images[6] = LPResults.getRawImage(6);
                images[7] = LPResults.getRawImage(7);
                images[8] = LPResults.getRawImage(8);


                // The LR composite is built from all nine frames. The symmetry image uses frame 0
                // only, with a separate builder for ROUND and for every other category.
                Image lRComposite = LPManager.getLRImageMT(images);
                LRpictureBox.Image = lRComposite;


                // The category test is case-insensitive; any category other than ROUND gets the
                // fancy scale below.
                if (ShapeCat.ToUpper() == "ROUND")
                {
                    symImage = LPManager.constructSymmetryImage(LPResults.getRawImage(0));
                }
                else
                {
                    symImage = LPManager.constructSymmetryImageSQ(LPResults.getRawImage(0));
                }
                OSpictureBox.Image = symImage;

                if (ShapeCat.ToUpper() == "ROUND")
                {
                    SCpictureBox.Image = ScRoundScale;
                }
                else
                {
                    SCpictureBox.Image = ScFancyScale;
                }

            }
            catch (Exception ex)
            {
                // A message containing "cancelled" returns quietly after restoring the mode. Any
                // other error is logged and shown, then the mode is restored once more below.
                AutoAlignManager.updateAutoAlignSettings(CurrentAutoAlignMode, ShapeCat);
                if (ex.Message.Contains("cancelled"))
                {
                    return;
                }
                Logging.LogException(ex);
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK);
            }
            // Normal completion restores the auto-align mode that was active before light
            // performance.
            AutoAlignManager.updateAutoAlignSettings(CurrentAutoAlignMode, ShapeCat);
        }
        #endregion

        #endregion

        #endregion
        #region File Save


        /// <summary>
        /// Checks the inputs and refuses a stock number that is already stored. DoSave then writes
        /// the data, a label is printed if asked for, and the form is reset for the next stone.
        /// When DoSave fails, the method returns with every field and picture kept, so the operator
        /// can retry.
        /// </summary>
        private void Savebutton_Click(object sender, EventArgs e)
        {
           
            #region Validation

            // When the gimbal motor is enabled, it is switched off and on with 100 ms pauses
            // before saving.
            if (Settings.GimbleMotorEnable == true)
            {
                IsiDeviceManager.EnableMotor(false);
                Thread.Sleep(100);
                IsiDeviceManager.EnableMotor(true);
                Thread.Sleep(100);
            }

            if (stoneNumberTextBox.Text.Trim() == "")
            {
                MessageBox.Show("Please enter \"Stock #\".", "Save", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The limit applies after trimming: 17 characters pass and 18 are refused.
            if (stoneNumberTextBox.Text.Trim().Length > 17)
            {
                MessageBox.Show("The Stone Number is too long, it can not longer than 17 characters", "Save", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!(shapeComboBox.SelectedItem is ShapeObject))
            {
                MessageBox.Show("Shape is required.\r\nPlease select \"Shape\"!");
                return;
            }

            decimal weight = normalizeEntry(weightTextBox.Text);
            decimal dim1 = normalizeEntry(dimOneTextBox.Text);
            decimal dim2 = normalizeEntry(dimTwoTextBox.Text);
            decimal depth = normalizeEntry(depthTextBox.Text);
            // At FJD1 the rough-weight box holds clarity text, so 0 is saved as the rough weight
            // and the text goes to SaveColorClarity in DoSave.
            decimal RoughWeight = 0;
            if (Config.LocationCode == "FJD1")
            {
                RoughWeight = 0;
            }
            else
            {
                RoughWeight = normalizeEntry(txtRoughWeight.Text);
            }

            // The existence check uses the trimmed stock number, and an existing record is never
            // overwritten here.
            if (DataManager.RecordExists(stoneNumberTextBox.Text.Trim()))
            {
                MessageBox.Show("Stock # " + stoneNumberTextBox.Text.Trim() + " already exists!" + Environment.NewLine +
                                "To update " + stoneNumberTextBox.Text.Trim() + ", please search for it using quick search box on the upper right corner.",
                                "Record Exists!",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return;
            }

            #endregion

            string ReportNumber = string.IsNullOrEmpty(txtReportNumber.Text) ? "" : txtReportNumber.Text;
            string ReportLab = string.IsNullOrEmpty(cmbReportLab.Text) ? "" : cmbReportLab.Text;

            // Label printing depends on the record that DoSave has just written, because the label
            // fields are read back from the database.
            if (DoSave(weight, dim1, dim2, depth, RoughWeight, ReportNumber, ReportLab))
            {
                if (chkPrintLabel.Checked)
                {
                    try
                    {
                        ALRELIA.GP.Main.Features.Repair.RepairCard printTicket;
                        // GN01 uses a fixed label template; every other site uses
                        // Config.CaptureDefaultLabel.
                        if (Config.LocationCode == "GN01")
                        {
                            printTicket = new ALRELIA.GP.Main.Features.Repair.RepairCard("GNGPSmall");
                        }
                        else
                        {
                            printTicket = new Repair.RepairCard(Config.CaptureDefaultLabel);
                        }

                        // The record is fetched again by trimmed stock number, so the label shows
                        // the stored values and DiamondCode, not the box texts. A print error is
                        // reported but does not undo the save.
                        GPRecord r = DataManager.GetGPRecord(stoneNumberTextBox.Text.Trim());
                        printTicket.GPID = r.DiamondCode;
                        printTicket.TicketNum = r.StoneNumber;
                        printTicket.ReportDate = System.DateTime.Now;
                        printTicket.Shape = r.ShapeName;
                        printTicket.Weight = r.Weight.ToString("0.00");
                        printTicket.GPimage = r.GpImage;

                        printTicket.Print("Caputre");
                        r = null;
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show("Error printing label" + Environment.NewLine + err.Message);
                    }
                }
            }
            else
            {
                return;
            }
            // With any camera number other than 1 (Do_sec_New sets 2), ClearGUI runs and the host
            // is asked to show the primary live view. With camera 1 the pictures stay until the
            // next Start clears them.
            if (m_CameraManager.CheckWhichCameraisEnable() != 1)
            {
                ClearGUI();

                Application.DoEvents();
                UIEvents.RaiseUIEvent("ShowPrimaryLiveView");
            }
            // The fields are cleared and Start is enabled again before listeners of SaveCompleted
            // are told that the save finished.
            ClearGradingFields();
            stoneNumberTextBox.Text = "";
            Start_btn.Enabled = true;
            AllInOneEvents.RaiseSaveCompleted();
        }
        #region Helper Methods

        /// <summary>
        /// Writes the Fendevo record first, then reads its DiamondCode back by stone number for
        /// the LP record, the top photo and the site-specific extras. Image files are written only
        /// after all database steps succeed. Any database error returns false.
        /// </summary>
        private bool DoSave(decimal weight, decimal dim1, decimal dim2, decimal depth, decimal RoughWeight, string ReportNumber, string ReportLab)
        {
           
            #region DataBase
            // Every database step runs in this one try block, so the first exception skips the
            // rest and the image files.
            try
            {
                
                #region Insert FendeVo Record

                Logging.LogMessage("*** STARTING SAVE FENDEVO ***");
                Logging.LogMessage("Stone Number: " + stoneNumberTextBox.Text.Trim());
                Logging.LogMessage("******************************");

                // GPpictureBox.Image is passed twice, once as Image and once cast to Bitmap. The
                // stock number goes in untrimmed, and the laser level and power come from the last
                // capture.
                DataManager.SaveRecord(ContextManager.CurrentUser,
                                       stoneNumberTextBox.Text,
                                       GPpictureBox.Image,
                                       img180,
                                       (shapeComboBox.SelectedItem as ShapeObject),
                                       (Bitmap)GPpictureBox.Image,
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
                                       "",
                                       Config.RegisterOnSave,
                                       ReportNumber,
                                       ReportLab,CaptureLaserLevel ,CaptureLaserPower);

                #endregion
                #region Insert LP Record

                Logging.LogMessage("*** STARTING SAVE LIGHT PERFORMANCE ***");
                Logging.LogMessage("Stone Number: " + stoneNumberTextBox.Text.Trim());
                Logging.LogMessage("***************************************");

                // DiamondCode is read back using the same untrimmed text that SaveRecord received.
                string diamondCode = DataManager.GetGPRecord(stoneNumberTextBox.Text).DiamondCode;
                string stonenumber = stoneNumberTextBox.Text;
                string shape = (shapeComboBox.SelectedItem as ShapeObject).ShapeName.Trim();
                string shapecat = (shapeComboBox.SelectedItem as ShapeObject).ShapeCatName.Trim();
                string reportnumber = txtReportNumber.Text;
                // SelectedItem is null when the lab text matches no list entry. The LP record can
                // then get a null lab while SaveRecord got the typed text.
                string reportlab = cmbReportLab.SelectedItem as string;
                string weights = weightTextBox.Text;
                string dimone = dimOneTextBox.Text;
                string dimtwo = dimTwoTextBox.Text;
                string depths = depthTextBox.Text;

                // LPResults is filled by Do_LP. When light performance did not run it is null and
                // the LP record is skipped.
                if (LPResults != null)
                {
                    LPResults.setStoneInfo(stonenumber, diamondCode, shape, shapecat, reportnumber, reportlab,
                                           weights, dimone, dimtwo, depths);
                    LPResults.setMounted(Mounted_check.Checked);
                    DataManager.saveLPData(LPResults);
                }

                // The top photo is saved only when a DiamondCode was returned. new
                // Bitmap(TPpictureBox.Image) needs a top photo to be present.
                if (diamondCode.Length > 0)
                {
                    DataManager.SaveSecPhoto(diamondCode, new Bitmap(TPpictureBox.Image));

                }

                // At MGL1 a copy of the capture image is also written to a network share, named by
                // stock number and DiamondCode.
                if (Config.LocationCode == "MGL1")
                {
                    GPpictureBox.Image.Save(@"\\fileserver.example\share\Fendevo\" + stoneNumberTextBox.Text + "--" + diamondCode + ".bmp", System.Drawing.Imaging.ImageFormat.Bmp);

                }
                // At FJD1 color and clarity are taken from the reused lot and rough-weight boxes.
                if (Config.LocationCode == "FJD1")
                {
                    DataManager.SaveColorClarity(diamondCode, txtLotNumber.Text.Trim(), txtRoughWeight.Text.Trim());
                }
                // The lab-grown flag is set by a separate update after the record exists; an
                // unchecked box changes nothing.
                if (LG_checkBox.Checked)
                {
                    DataManager.updateLabGrownFlag(stoneNumberTextBox.Text.Trim());

                }

                #endregion
            }
            catch (Exception exception)
            {
                Logging.LogException(exception);
                MessageBox.Show("Error encountered during Save!\r\n" + exception.Message);
                return false;
            }


            #endregion
            #region File Save

            // Files are written only with Config.SaveOnDisk, after every database step succeeded.
            // A file error here is not caught.
            if (Config.SaveOnDisk)
            {
                // GCS1 uses one folder per stone: stock "A123" is saved as ImgPath\A123\A123g.bmp,
                // created when missing.
                if (Config.LocationCode == "GCS1")
                {
                    string imgLocation = Config.ImgPath + "\\{0}\\";
                    imgLocation = string.Format(imgLocation, stoneNumberTextBox.Text.Trim());
                    if (!System.IO.Directory.Exists(imgLocation))
                    {
                        System.IO.Directory.CreateDirectory(imgLocation); 
                    }

                    string file = imgLocation + "{0}g.bmp";
                    file = string.Format(file, stoneNumberTextBox.Text.Trim());
                    Logging.LogMessage("Image path is " + file);
                    GPpictureBox.Image.Save(file, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                else
                {
                    // Other sites write ImgPath\<stock>.bmp with the untrimmed stock text and
                    // create ImgPath when it is missing.
                    if (!System.IO.Directory.Exists(Config.ImgPath))
                    {
                        System.IO.Directory.CreateDirectory(Config.ImgPath);
                    }
                    GPpictureBox.Image.Save(Config.ImgPath + "\\" + stoneNumberTextBox.Text + ".bmp", System.Drawing.Imaging.ImageFormat.Bmp);

                }
               
            }
            #endregion

            return true;
        }
        #endregion
        #endregion
        #region Non Capture

        #region Form Events


        #region Control Events

        /// <summary>
        /// Fills the grading fields from the import source for the current stock number, as Start
        /// does with auto import. Unlike Start, it stops once a lookup finds nothing.
        /// </summary>
        private void importButton_Click(object sender, EventArgs e)
        {
            // Clearing first means that a failed lookup, or an empty stock number, leaves the
            // fields empty.
            ClearGradingFields();

            if (String.IsNullOrEmpty(stoneNumberTextBox.Text.Trim()))
            {
                MessageBox.Show("Please enter \"Stock #\"");
                return;
            }

            ImportData data = ImportManager.GetImportData(stoneNumberTextBox.Text.Trim(), Config.ImportDataUseODBC, Config.ImportDataUseAccess);

            // A null result means no grading data for this stock number; the fields stay cleared.
            if (data == null)
            {
                MessageBox.Show("Grading Info not found.");
                return;
            }

            if (Config.LocationCode.Contains("KSL"))
            {
                if (data.LG)
                {
                    LG_checkBox.Checked = true;
                }
                else
                {
                    LG_checkBox.Checked = false;
                }

            }


            if (data.shapeObject != null)
            {
                // Both category and name must match. The last match wins, and with no match the
                // shape stays unselected.
                for (int i = 0; i < shapeComboBox.Items.Count; i++)
                {
                    if (((ShapeObject)shapeComboBox.Items[i]).ShapeCatName == data.shapeObject.ShapeCatName &&
                        ((ShapeObject)shapeComboBox.Items[i]).ShapeName == data.shapeObject.ShapeName)
                    {
                        shapeComboBox.SelectedIndex = i;
                    }
                }
            }
            else
            {
                shapeComboBox.SelectedItem = null;
            }

            weightTextBox.Text = (data.weight == 0) ? "" : data.weight.ToString("0.00");
            dimOneTextBox.Text = (data.dim1 == 0) ? "" : data.dim1.ToString("0.00");
            dimTwoTextBox.Text = (data.dim2 == 0) ? "" : data.dim2.ToString("0.00");
            depthTextBox.Text = (data.depth == 0) ? "" : data.depth.ToString("0.00");
            txtLotNumber.Text = data.LotNumber;
            txtRoughID.Text = data.RoughID;
            txtRoughWeight.Text = (data.RoughWeight == 0) ? "" : data.RoughWeight.ToString("0.00");

            txtReportNumber.Text = data.CertNo;
            cmbReportLab.Text = data.ReportLab;

            if (Config.LocationCode == "FJD1")
            {
                txtRoughWeight.Text = data.Clarity;
                txtLotNumber.Text = data.Color;
            }

        }


        /// <summary>
        /// Discards the current stone without saving. The stock number is cleared and Start enabled
        /// at once; the pictures are reset only when camera 1 is not the active one, and the
        /// grading fields are cleared in every case.
        /// </summary>
        private void Clear_button_Click(object sender, EventArgs e)
        {

            // When the gimbal motor is enabled, it is switched off and on with a 500 ms pause.
            if (Settings.GimbleMotorEnable == true)
            {
                IsiDeviceManager.EnableMotor(false);
                Thread.Sleep(500);
                IsiDeviceManager.EnableMotor(true);

            }
            stoneNumberTextBox.Text = "";
            Start_btn.Enabled = true;
            // With the secondary camera active, ClearGUI resets the pictures, the old top photo is
            // deleted and the host is asked for primary live view and a web server reset.
            if (m_CameraManager.CheckWhichCameraisEnable() != 1)
            {


                ClearGUI();
                if (File.Exists(@"C:\\temp\\GPSecPhoto.bmp"))
                {
                    File.Delete(@"C:\\temp\\GPSecPhoto.bmp");
                }
                UIEvents.RaiseUIEvent("ShowPrimaryLiveView");


                Application.DoEvents();

                UIEvents.RaiseUIEvent("ReSet WebServer");
                
            }
            
                // Runs whichever camera is active.
                ClearGradingFields();
            
            
        }

      

        #endregion


        #endregion


        /// <summary>
        /// Checking Mounted hides the length and width fields and empties them. Unchecking does not
        /// show them again; only the constructor's LLG1 rule makes them visible.
        /// </summary>
        private void Mounted_check_CheckedChanged(object sender, EventArgs e)
        {
            if (Mounted_check.Checked == true)
            {
                label9.Visible = false;
                label17.Visible = false;
                label16.Visible = false;
                label18.Visible = false;
                Lengh_txt.Visible = false;
                Lengh_txt.Text = "";
                Width_txt.Visible = false;
                Width_txt.Text = "";
            }
        }
        #endregion
        #region Key Press
        /// <summary>
        /// Text of 10 or more characters after trimming is replaced by BarcodeHelper.getBarcode's
        /// result. Setting Text raises this handler again unless the value is unchanged, so that
        /// result also passes through these rules.
        /// </summary>
        private void stoneNumberTextBox_TextChanged(object sender, EventArgs e)
        {
            if ((sender as Control).Text.Trim().Length >= 10)
            {
                (sender as Control).Text = BarcodeHelper.getBarcode((sender as Control).Text.Trim());
            }

            // At AGA3, text containing '!' and a '~' after the first character is cut before the
            // first '~'. "AB!12~XYZ" becomes "AB!12".
            if (Config.LocationCode == "AGA3")
            {
                Logging.LogMessage("############" + (sender as Control).Text.Trim());
                string st = (sender as Control).Text.Trim();
                if (st.Contains("!") && st.IndexOf("~") > 0)
                {
                    string newst = st.Substring(0, st.IndexOf("~"));
                    Logging.LogMessage("@@@@@@@@@@@@@" + newst);
                    (sender as Control).Text = newst;
                }
            }
        }
       /// <summary>
       /// Enter in the stock box starts a capture, as if Start were clicked, except at KEL1.
       /// </summary>
       private void findToolStripComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
           
            if (e.KeyChar == (char)Keys.Enter)
            {
                // PerformClick does nothing when Start is disabled after a capture, so Enter
                // cannot start a second capture before Save or Clear.
                if (Config.LocationCode != "KEL1")
                {
                    Start_btn.PerformClick();
                    return;
                }
                else
                {
                    // At KEL1, Enter only reformats: the character at index 3 is replaced by a
                    // hyphen, so "ABCX1234" becomes "ABC-1234". A second Enter leaves that text
                    // unchanged, and shorter text is left alone.
                    string st = stoneNumberTextBox.Text.Trim();
                    if (st.Length >= 4)
                    {
                        string newst = st.Substring(0, 3) + "-" + st.Substring(4, st.Length - 4);
                        stoneNumberTextBox.Text = newst;
                    }
                }
                
            }
        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
