/*
 * Drives the main window of a laser and two-camera instrument. Load seeds configuration and web
 * services, then either runs the unattended queue jobs for a GCALAS user or shows the login, and
 * next wires the status, calibration and UI events. It then calls MainForm_Activated, which
 * creates the five shared managers and detects the device; when detection succeeds, it starts
 * primary live video and goes on to alignment, calibration and laser setup. After startup,
 * UIEvents actions enter UIEvents_OnUIEevent, which creates features on first use, caches them in
 * fields and swaps their left and right controls into the spine and right panel, while choosing
 * which imaging control runs live. Shared state includes CurrentFeature, videoLoaded, the web
 * server and the manager instances handed to every feature and dialog. Closing stops web services,
 * motor and laser, disposes the server and, unless a restart is under way, ends processes under a
 * fixed name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Helpers;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Logic.Managers.WS;
using ALRELIA.GP.Main.Controller;
using ALRELIA.GP.Main.Dialogs;
using ALRELIA.GP.Main.Features;
using ALRELIA.GP.Main.Features.AllInOne;
using ALRELIA.GP.Main.Features.Capture;
using ALRELIA.GP.Main.Features.Generic;
using ALRELIA.GP.Main.Features.Inventory;
using ALRELIA.GP.Main.Features.Light_performance;
using ALRELIA.GP.Main.Features.Administration;
using ALRELIA.GP.Main.Features.Search;
using ALRELIA.GP.Main.Features.SecondaryCamera;
using ALRELIA.GP.Main.Features.Repair;
using ALRELIA.GP.Main.Features.Report_stolen;
using ALRELIA.GP.Main.Features.Verify;
using ALRELIA.GP.Main.Features.Wizard;
using ALRELIA.GP.Main.Properties;
using TIS.Imaging;
using ALRELIA.GP.Main.Custom_Controls;
using ALRELIA.GP.Web.SolreNo.Interfaces;
using Config = ALRELIA.GP.Common.Config;
using LPManager = ALRELIA.GP.gpIsiDevice.LPManager;

namespace ALRELIA.GP.Main
{
	/// <summary>
	/// Main window of the operator program. It owns the two imaging controls, creates the device
	/// managers once, and swaps feature panels in response to UIEvents actions. Setup order
	/// matters: Load shows the login, then MainForm_Activated does the device setup, then the align
	/// mode is applied.
	/// </summary>
	public class MainForm : Form
	{
		public static string testvar = "";
		
		/// <summary>
		/// Crop rectangle shared by both ImageAvailable handlers. Each handler writes X, Y, Width
		/// and Height before drawing, so no value from the other handler's frame carries into a
		/// crop.
		/// </summary>
		private Rectangle rec = new Rectangle();
		private int PadpanelWidth = 200;
		private int PadpanelHeight = 200;

		private Point GimbleCurrentLocation = new Point();

		private Point XYCurrentLocation = new Point();
		private DateTime LastPadMoveDate = DateTime.Now;

		/// <summary>
		/// Holds the feature whose controls fill the left spine and the right panel. It is null
		/// before the first switch, after LaserSleep and after ReSet WebServer. The dispatcher
		/// compares it by reference with the chosen feature, so picking the cached instance already
		/// shown never rebuilds the panels.
		/// </summary>
		private IFeature CurrentFeature;
		/// <summary>
		/// One cache field per feature. The dispatcher creates each on first request and reuses it
		/// afterwards, so switching away and back keeps the same instance and its state. ReSet
		/// Verify replaces verifyFeature, UpdateAdminFeature clears administrationFeature, and
		/// startup may fill Light_performanceFeature before any request.
		/// </summary>
		private IFeature Light_performanceFeature;
		private IFeature captureFeature;
		private IFeature AllInOneFeature;
		private IFeature verifyFeature;
		private IFeature inventoryFeature;
		private IFeature searchFeature;
		private IFeature administrationFeature;
		private IFeature RepairFeature;
		private IFeature Report_stolenFeature;
		private IFeature GenericFeature;
		private IFeature RegistrationFeature;
		private IFeature WizardFeature;
		/// <summary>
		/// The field has the same name as its type, so in (SecondaryCamera)SecondaryCamera the
		/// first name binds to the type and the second to this field. Only the SecCamera action
		/// sets it. Other actions test it for null before stopping its stream.
		/// </summary>
		private IFeature SecondaryCamera;


		/// <summary>
		/// The five managers are made once in MainForm_Activated, in the order camera, auto-align,
		/// capture, device, LP. The same instances go to every feature, dialog and wizard opened
		/// from this form, so state kept in them is shared across all of those.
		/// </summary>
		private CaptureManager m_CaptureManager;
		private CameraManager m_CameraManager;
		private AutoAlignManager m_AutoAlignManager;
		private IsiDeviceManager m_IsiDeviceManager;
		private LPManager m_LPManager;

		/// <summary>
		/// Written by PrimaryOnTimedEvent and SecondaryOnTimedEvent. It is true after their
		/// LiveStart returned, and false after any exception from the imaging control's settings or
		/// start.
		/// </summary>
		private bool timerflag;
		/// <summary>
		/// Created on port 8080 only after device detection, so it stays null in agent mode. ReSet
		/// WebServer rebuilds it only when it already exists, and FormClosing disconnects, disposes
		/// and clears it.
		/// </summary>
		private WebServer server;
		/// <summary>
		/// Latest frame buffer taken by the ImageAvailable handlers. Both handlers store into this
		/// one field, and each frame replaces the value.
		/// </summary>
		private ImageBuffer CurrentBuffer;       
		/// <summary>
		/// Receives a new 2048 x 1450 bitmap for every frame in the ImageAvailable handlers,
		/// holding the cropped region. Each new bitmap replaces the previous one.
		/// </summary>
		private Bitmap output;
		private Bitmap helpoutput;
		private bool AligningActive;
		private bool isXYplatesActive = false;
      
		/// <summary>
		/// True only after a device was detected and the primary live view started. It gates motor
		/// control and the motor and laser shutdown on close.
		/// </summary>
		private bool videoLoaded;
		/// <summary>
		/// Guards the one-time part of MainForm_Activated. It turns true before device detection
		/// starts, so a failed detection or agent mode is not retried by a later call.
		/// </summary>
		private bool formActivated = false;

		public int mtrTRSteps = 0;
		public int mtrTLSteps = 0;
		public int mtrBLSteps = 0;
		public int mtrBRSteps = 0;

		private int ZoominCount = 0;
		/// <summary>
		/// Ten times the display zoom factor, as the zoom buttons set it.
		/// </summary>
		private float ZoomFactor = 0;

		private static System.Windows.Forms.MethodInvoker ba;

		/// <summary>
		/// Dispose frees it only when it is not null. InitializeComponent in this class does not
		/// assign it, so that null check decides whether anything runs there.
		/// </summary>
		private IContainer components;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem exitToolStripMenuItem;
		private ToolStripMenuItem helpToolStripMenuItem;
		private ToolStripMenuItem gPlookHelpToolStripMenuItem;
		private ToolStripComboBox findToolStripComboBox;
		private ToolStripMenuItem loginAsToolStripMenuItem;
		private ToolStripButton findButton;
		private ToolStripContainer toolStripContainer1;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel toolStripStatusLabel2;
		/// <summary>
		/// Public, unlike the other status labels, so code outside this form can write the user
		/// text. Inside the form, ChangeLogin_Click and UpdateStatusBar both set it.
		/// </summary>
		public  ToolStripStatusLabel login_toolStripStatusLabel;
		private ToolStripButton ChangeLogin;
		private ToolStripStatusLabel toolStripStatusLabel5;
		private ToolStripStatusLabel provider_toolStripStatusLabel;
		private ToolStripStatusLabel toolStripStatusLabel3;
		private ToolStripStatusLabel version_toolStripStatusLabel;
		private ToolStripStatusLabel toolStripStatusLabel7;
		private ToolStripStatusLabel connectedStatusLabel;
		private SplitContainer splitContainer1;
		private LeftSpine leftSpine1;
		private ToolStripMenuItem actionsToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem aboutFendevoToolStripMenuItem;
		private ToolStripMenuItem fendevoRegistrationWebsiteToolStripMenuItem;
		private ToolStripMenuItem reportLostStolenDiamondToolStripMenuItem;
		private ToolStripMenuItem onlineUserManualPDFToolStripMenuItem;
		private ToolStripMenuItem CheckSoftwareUpdate;
		private ToolStripMenuItem GNReportGenerationMenuItem;
		private SplitContainer splitContainer2;
		private Panel rightPanel;
		private Panel panel1;
		private GroupBox groupMode;
		private PictureBox pictureBox1;
		private Label lblWakeupLaser;
		private Label label00;
		private RadioButton radManual;
		private RadioButton radAuto;
		private ToolStripStatusLabel SerialNumberLable;
		private RadioButton radOffset;
		private RadioButton radCenter;
		private CheckBox check_OverWrite;
		private Label lbl_ZeroPosition;
		private ToolStripMenuItem toolsToolStripMenuItem;
		private ToolStripMenuItem fendevoMotorControlToolStripMenuItem;
		private ToolStripMenuItem fendevoUpdateHistoryToolStripMenuItem;
	    private ToolStripButton findButton2;
		private ToolStripComboBox toolStripCustomSearch;
		
		private ToolStripMenuItem toolStripMenuItem2;
		/// <summary>
		/// Primary live view control. CameraManager and IsiDeviceManager receive it at
		/// construction, and most start paths here open it as Y16 (2592x1944) at 15 fps.
		/// LoadCameraLiveView and the hidden camera buttons can also open the secondary camera
		/// through this control.
		/// </summary>
		private ICImagingControl icImagingControl1;
		private ToolStripMenuItem secondaryCameraControlToolStripMenuItem;
		private Button ExtandPrimView;
		/// <summary>
		/// Sits in the same panel, at the same size, as icImagingControl1. The code shows one of
		/// the two at a time by flipping Visible on both. Depending on the path, it is opened
		/// either as Y16 at 15 fps or as RGB32 at 3 fps.
		/// </summary>
		private ICImagingControl icImagingControl2;
		private Button SecViewZoomOuBtn;
		private Button SecViewZoomInBtn;  
		private ToolStripMenuItem rFIDAppToolStripMenuItem;
		private ToolStripMenuItem fendevoVerificationHistoryToolStripMenuItem;
		private ToolStripMenuItem dailyHistoryCheckingToolToolStripMenuItem;
		private ToolStripMenuItem GenerateLPReport;
		private ToolStripMenuItem GenerateBatchBlueScintImage;
		private ToolStripMenuItem ExportLightPerformaceReport;
		private ToolStripMenuItem GenerateGNLightPerformanceCert;
		private ToolStripMenuItem GenerateRDILightPerformanceCert;
		private ToolStripMenuItem FendevoAdminSetting;
		private ToolStripMenuItem CompairFendevo;
		private GroupBox groupBox1;
		private TextBox GimbleStepTextBox;
		private Button PitchPosibutton;
		private Button RollPosibutton;
		private Button RollNegbutton;
		private Button PitchNegbutton;
		private Button button1;
		private TextBox txtRedBoxY;
		private TextBox txtRedBoxX;
		private TextBox txtZoomFactor;
		private TextBox txtY;
		private TextBox txtX;
		private Button button3;
		private Button button4;
		private TextBox txtSecY;
		private TextBox txtSecX;
		private Button button2;
		private TextBox txtYEnd;
		private TextBox txtXEnd;
		private TextBox txtYStart;
		private TextBox txtXStart;
		private Button btnLAsterOnOff;
		private GroupBox groupBox2;
		private GroupBox groupBox3;

		public MainForm()
		{
			// Set before InitializeComponent, so AutoScaleMode.Font, with the designed 6 x 13
			// dimensions, scales the whole layout to the icon title font when layout resumes.
			this.Font = SystemFonts.IconTitleFont;

			InitializeComponent();
			// The font scales the two boxes of the menu bar; Mono leaves their items at the designed
			// size, lays them out by it and draws each box over the Find button on its right.
			findToolStripComboBox.Size = findToolStripComboBox.ComboBox.Size;
			toolStripCustomSearch.Size = toolStripCustomSearch.ComboBox.Size;

			// The Shell.Application COM object exists only on Windows. The late-bound MinimizeAll
			// call, which minimizes the open windows, therefore runs only on NT platforms;
			// elsewhere the form starts without it.
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
			Type t = Type.GetTypeFromProgID("Shell.Application");
			object o = Activator.CreateInstance(t);
			t.InvokeMember("MinimizeAll", BindingFlags.InvokeMethod, null, o, null);
			}
		}

		/// <summary>
		/// Wired to Load. The steps run in a fixed order: configuration and web services, then the
		/// unattended run or the login, event wiring, overlay and sink setup, showing the form,
		/// location menu items, device setup, align mode, and settings seeding.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{
			try
			{
			    // Runs before any Config read below. An exception here or from the web service
			    // start goes to the outer catch.
			    Logic.Managers.ConfigManager.Initialize();
				// Start is skipped for the two listed codes. The matching Stop in
				// MainForm_FormClosing skips only FBI1.
				if(Config.LocationCode !="FBI1" && Config.LocationCode != "VRAI22") WSManager.Start();
                try
                {
                    // When the Windows user name contains GCALAS, the form runs unattended. It
                    // downloads records, works through the Blue scintillation queue and closes
                    // without a login. Both jobs catch and mail their own errors, so this catch
                    // sees only what escapes them.
                    if (Environment.UserName.ToUpper().Contains("GCALAS"))
                    {
                        // The download finishes before the queue job starts. Both run
                        // synchronously on the UI thread, and both run before the form is shown.
                        DownloadGPRecords();
                        ProccessBlueSCQueue();
                        // Close followed by return ends the unattended run without showing a login
                        // or touching the device.
                        this.Close();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error occured while processing Queue." + ex.Message + ex.StackTrace);
                    this.Close();
                    return;
                }
				// The dialog is modal and shown before any event wiring. No UIEvents action
				// reaches this form until a user has logged in or the form has closed.
				LoginForm frm = new LoginForm();
				DialogResult dres = frm.ShowDialog();
				if (dres != DialogResult.OK)
				{
					// Close inside Load does not leave this method, so it returns here. After a
					// caught error, the statements below this try block still run.
					this.Close();
					return;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error loading Fendevo Application");
				this.Close();
			}

			// The designer already checks radAuto, so this raises CheckedChanged only if another
			// mode was selected.
			radAuto.Checked = true;

			// Fills the status bar once the login has returned OK. MainForm_Activated refreshes it
			// again after detection, and each GPEvents status change refreshes it through Invoke.
			UpdateStatusBar();

			// Subscriptions begin only after login. Status, calibration and laser events raised
			// before this point do not reach this form.
			GPEvents.OnStatusChanged += MainForm_OnStatusChanged;
			GPEvents.Calibrated += MainForm_Calibrated;
		    GPEvents.LaserWarning += MainForm_WarnLaser;

            // From here on, UIEvents.RaiseUIEvent calls reach UIEvents_OnUIEevent, including the
            // UpdateAlignMode and Administration requests this form raises itself.
            UIEvents.OnUIEevent += UIEvents_OnUIEevent;

			// The primary control starts with no overlay path. EnableOverlayBitmapAtPath later
			// switches the Device path on for Zoom In, and off for Automatic, Offset, Centered and
			// Zoom Out.
			icImagingControl1.OverlayBitmapPosition = PathPositions.None;
            // Set the default OverlayBitmap colors
            setOverlayBitmapColorModes(OverlayColorModes.BestFit);

			// The primary control gets a frame handler sink for RGB32 frames before
			// MainForm_Activated first starts its live video.
			FrameHandlerSink handlerSink = new FrameHandlerSink(false, new FrameType("RGB32"));
			icImagingControl1.Sink = handlerSink;

			// The form is shown before MainForm_Activated so it is on screen while device
			// detection and its message boxes run.
			Show();

			// GN01 report summery button visible on tools menu.
			if (Config.LocationCode == "GN01")
			    GenerateGNLightPerformanceCert.Visible = true;

		    // Like the GN01 item above, the designer hides these items. Only the listed location
		    // codes show them; every other code leaves them hidden.
		    if (Config.LocationCode == "RDN1" || Config.LocationCode == "RDN2")
                GenerateRDILightPerformanceCert.Visible = true;

		    if (Config.LocationCode == "NY02" || Config.LocationCode == "OCC1")
                CompairFendevo.Visible = true;

		    // GNCertificateGeneration & GU Report Generation only visible at Global location
		    if (Config.LocationCode != "NY02")
		    {
			    // Every code except NY02 hides these seven items. At NY02 they keep the designer
			    // setting, which leaves them visible.
			    GNReportGenerationMenuItem.Visible = false;
			    GenerateLPReport.Visible = false;
				fendevoUpdateHistoryToolStripMenuItem.Visible = false;
				secondaryCameraControlToolStripMenuItem.Visible = false;
		        rFIDAppToolStripMenuItem.Visible = false;
		    	fendevoVerificationHistoryToolStripMenuItem.Visible = false;
				dailyHistoryCheckingToolToolStripMenuItem.Visible = false;
			}

		    // NY02 and GCS1 show the two batch items that the designer hides. NY02 therefore sees
		    // both these and the seven items above.
		    if (Config.LocationCode == "NY02" || Config.LocationCode == "GCS1")
		    {
		      GenerateBatchBlueScintImage.Visible = true;
              ExportLightPerformaceReport.Visible = true;
		    }
            
              // MainForm_Activated may switch the radios to Manual, so UpdateAlignMode must follow
              // it to apply that choice. Settings seeding comes last.
              MainForm_Activated();
              UpdateAlignMode();
              // Runs even after an agent-mode or failed-detection return, because those returns
              // leave only MainForm_Activated, not Load.
              CheckCreatingSettings();
		}

		/// <summary>
		/// Called from a worker thread, Invoke blocks until the UI thread has taken and run the
		/// empty call, so the caller waits for the UI thread to become free. Called on the UI
		/// thread, it runs at once.
		/// </summary>
		public void tagAdd(string sTag)
		{
			// Queues an empty delegate on the UI thread and blocks the caller until it has run.
			this.Invoke(new MethodInvoker(() => { }));
		}

		private void UpdateStatusBar()
		{
			// Any failure, such as a null CurrentUser before login, stops the update at that
			// point. The exception is swallowed, and later labels keep their old text.
			try
			{
				login_toolStripStatusLabel.Text = "User: " + ContextManager.CurrentUser.LoginName;
				leftSpine1.toolStripButton_LogIn.Text = "Logout";
				provider_toolStripStatusLabel.Text = DataManager.GetProviderTitle();
				version_toolStripStatusLabel.Text = Application.ProductVersion;
				// Calibration is read through a static call, so it does not need
				// m_IsiDeviceManager. Calibrated shows Ready with the isi16 icon; otherwise the
				// label shows Not Calibrated with the Error image. Either replaces the designer's
				// "Status: Ready".
				if (IsiDeviceManager.IsiCalibrated())
				{
					connectedStatusLabel.Text = "Ready";
					connectedStatusLabel.Image = Resources.isi16;
				}
				else
				{
					connectedStatusLabel.Text = "Not Calibrated";
					connectedStatusLabel.Image = Resources.Error;
				}
				SerialNumberLable.Text = "Device Serial Number: " + ScannerManager.ScannerSerialNumber;
			}
			catch (Exception ex)
			{
			
			}
		}

		private void gPlookHelpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// On .NET Framework, Process.Start with a web address opens it through the shell
				// in the default browser. Any failure is shown in a message box instead of being
				// thrown.
				Process.Start(@"http://register.vendor.example/docs/GP6 quick start guide.pdf");
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error: " + ex.Message);
			}
		}

        private void HelpTestingCode(object sender, EventArgs e)
        {
            string helptextfilepath = "";
            if (helptextfilepath.Length > 0)
            {
                string[] SNList = File.ReadAllLines(helptextfilepath);
                String strData = "StoneNumber,LightReturn,Scintillation,OpticalSymmetry\n";
                foreach (String s in SNList)
                {
                    GPRecord gp = DataManager.GetGPRecord(s);
                    if (gp != null)
                    {
                        ALRELIA.GP.gpIsiDevice.LPData lpdata = DataManager.getLPData(gp.DiamondCode);
                        strData += s + ",";
                        strData += lpdata.getTotalNumSpots() + ",";
                        strData += lpdata.getTotalBrightness() + ",";
                        strData += lpdata.getRotationalSymScore() + Environment.NewLine;
                    }
                }

                StreamWriter sw = new StreamWriter(@"\\fileserver.example\Data\Reports\LP_Data_10072766.csv", true);
                sw.WriteLine(strData);
                sw.Close();	
            }
        }

		/// <summary>
		/// Handles GPEvents.OnStatusChanged. The status bar refresh goes through Invoke, which
		/// waits until the UI thread has run it. The right panel refresh below then runs on the
		/// calling thread.
		/// </summary>
		private void MainForm_OnStatusChanged(object sender, EventArgs e)
		{
			// Update Status bar
			this.Invoke(new MethodInvoker(UpdateStatusBar));

			// Update RightPanel
			if (CurrentFeature != null)
			{
				// Only Capture and Verify get their right control refetched on a status change.
				// Other features keep theirs until the next switch.
				if ((CurrentFeature == captureFeature || CurrentFeature == verifyFeature))
				{
					// Clear detaches the old right control without disposing it, so the feature
					// may hand back the same control or a new one from GetRightControl.
					rightPanel.Controls.Clear();
					rightPanel.Controls.Add(CurrentFeature.GetRightControl());
					rightPanel.Controls[0].Dock = DockStyle.Fill;
					rightPanel.Controls[0].Focus();
				}
			}
		}

		/// <summary>
		/// Handles GPEvents.Calibrated. Each event opens a new modeless WizardPopUp when
		/// ShowWizardPopUp is set, so several calibrations in a row can leave several pop-ups open.
		/// </summary>
		private void MainForm_Calibrated(object sender, EventArgs e)
		{
			if (gpConfig.Settings.ShowWizardPopUp)
			{
				new WizardPopUp().Show();
			}
		}

        private void MainForm_WarnLaser(object sender, EventArgs e)
        {
        }

		/// <summary>
		/// Central dispatcher for UIEvents actions. Feature actions pick newFeature and fall
		/// through to the swap at the end. Wizard, Login, UpdateAlignMode, live view and ReSet
		/// actions return early or leave the shown feature alone.
		/// </summary>
		private void UIEvents_OnUIEevent(object sender, UIEventArgs e)
		{
		    // Stays null for LaserSleep and ReSet WebServer. The swap at the end treats a null
		    // target as showing nothing, or returns at once when CurrentFeature is null too.
		    IFeature newFeature = null;
			// Without a logged-in user, every action except Login is refused.
			if (ContextManager.CurrentUser == null && e.Action != "Login")
			{
				MessageBox.Show("Please Login to Fendevo.", "Login!", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// Cases match the exact, case-sensitive action string. Any other name, including a
			// misspelt one, falls to default and shows the Generic feature.
			switch (e.Action)
			{
				case "AllInOne":
					// Features are created on first use and cached. Switching back reuses the same
					// instance and whatever state it holds.
					if (AllInOneFeature == null)
					{
						// AllInOne, Verify and Repair are the features that get both imaging
						// controls, passed secondary first and primary second. The other features
						// get only managers.
						AllInOneFeature = new AllInOne(m_AutoAlignManager, m_CameraManager, m_CaptureManager, m_IsiDeviceManager, m_LPManager, icImagingControl2, icImagingControl1);
					}
					// Panel2 holds the live view panel and the gimbal, zoom, laser and stage
					// buttons, so false puts them beside the feature. Inventory and SecCamera
					// collapse it instead.
					splitContainer2.Panel2Collapsed = false;
					newFeature = AllInOneFeature;

					// When CheckWhichCameraisEnable returns 2 or 3 and the second control is not
					// live, the SecondaryCamera feature's stream, if created, is stopped and icImagingControl2
					// is started. The same block is repeated in each feature case.
					if (m_CameraManager.CheckWhichCameraisEnable() == 3 || m_CameraManager.CheckWhichCameraisEnable() == 2)
					{
						if (!icImagingControl2.LiveVideoRunning)
						{
							// Reached only when the second control is not already live. A
							// SecondaryCamera feature that was never opened has nothing to stop,
							// so the null check skips it.
							if (SecondaryCamera != null) ((SecondaryCamera) SecondaryCamera).StopStreamming();
							icImagingControl2.Visible = true;
							icImagingControl1.Visible = false;
							// Device is assigned before VideoFormat and DeviceFrameRate because
							// the values they accept depend on the opened device. LiveStart comes
							// last.
							icImagingControl2.Device = gpConfig.Settings.SecondaryCameraName;
							// With LiveDisplayDefault false, the control uses its own zoom factor
							// and display position. This path sets neither, so the designer's 0.3
							// zoom, or the last value set, stays in effect.
							icImagingControl2.LiveDisplayDefault = false;
							// The feature cases open the second camera as Y16 at 15 fps.
							// ShowSecondaryLiveView and ReSet Verify open the same device as RGB32
							// at 3 fps. Because this block is skipped while the control is live,
							// the format from whichever path started it last stays.
							icImagingControl2.VideoFormat = "Y16 (2592x1944)";
							icImagingControl2.DeviceFrameRate = 15;
							icImagingControl2.LiveStart();
						}
					}
				break;
		
				case "Capture":
					if (captureFeature == null)
					{
						// Capture gets the LP manager but no imaging controls. Its argument list
						// starts with the auto-align manager, as do AllInOne, Verify, Inventory,
						// Administration and Repair.
						captureFeature = new Capture(m_AutoAlignManager, m_CameraManager, m_CaptureManager, m_IsiDeviceManager, m_LPManager);
					}
					splitContainer2.Panel2Collapsed = false;
					newFeature = captureFeature;

					if (m_CameraManager.CheckWhichCameraisEnable() == 3 || m_CameraManager.CheckWhichCameraisEnable() == 2)
					{
						if (!icImagingControl2.LiveVideoRunning)
						{
							if (SecondaryCamera != null) ((SecondaryCamera) SecondaryCamera).StopStreamming();
							icImagingControl2.Visible = true;
							icImagingControl1.Visible = false;
							icImagingControl2.Device = gpConfig.Settings.SecondaryCameraName;
							icImagingControl2.LiveDisplayDefault = false;
							icImagingControl2.VideoFormat = "Y16 (2592x1944)";
							icImagingControl2.DeviceFrameRate = 15;
							icImagingControl2.LiveStart();
						}
					}

					// For these four codes, entering Capture raises SaveCompleted right away, so
					// its handlers run as if a save had just finished.
					if (Config.LocationCode == "FJD1" || Config.LocationCode == "EXD1" || Config.LocationCode == "BEL1"
						|| Config.LocationCode == "VKJ1")
					{
						CaptureEvents.RaiseSaveCompleted();
					}

				break;

				case "Verify":
					if (verifyFeature == null)
					{
						verifyFeature = new Verify(m_AutoAlignManager, m_CameraManager, m_CaptureManager, m_IsiDeviceManager, icImagingControl2, icImagingControl1);
					}
					newFeature = verifyFeature;
					splitContainer2.Panel2Collapsed = false;

					if (m_CameraManager.CheckWhichCameraisEnable() == 3 || m_CameraManager.CheckWhichCameraisEnable() == 2)
					{
						if (!icImagingControl2.LiveVideoRunning)
						{
							if (SecondaryCamera != null) ((SecondaryCamera) SecondaryCamera).StopStreamming();
							icImagingControl2.Visible = true;
							icImagingControl1.Visible = false;
							icImagingControl2.Device = gpConfig.Settings.SecondaryCameraName;
							icImagingControl2.LiveDisplayDefault = false;
							icImagingControl2.VideoFormat = "Y16 (2592x1944)";
							icImagingControl2.DeviceFrameRate = 15;
							icImagingControl2.LiveStart();
						}
					}

					if (Config.LocationCode == "FJD1" || Config.LocationCode == "EXD1" || Config.LocationCode == "BEL1"
						|| Config.LocationCode=="VKJ1")
					{
						// Raised for the same four codes as the Capture case. Here the event
						// raised is the Verify save-completed event, and it fires on entry.
						VerifyEvents.RaiseSaveCompleted();
					}

				break;

				case "Light_performance":
					if (Light_performanceFeature == null)
					{
						// Light_performance and Search take the capture manager first, then camera
						// and auto-align. If startup already built this instance, the first
						// request reuses it, so updateLPScreenSymmetry and this panel act on the
						// same object.
						Light_performanceFeature = new Light_performance(m_CaptureManager, m_CameraManager, m_AutoAlignManager, m_IsiDeviceManager, m_LPManager);
					}
					newFeature = Light_performanceFeature;
					splitContainer2.Panel2Collapsed = false;

					if (m_CameraManager.CheckWhichCameraisEnable() == 3 || m_CameraManager.CheckWhichCameraisEnable() == 2)
					{
						if (!icImagingControl2.LiveVideoRunning)
						{
							if (SecondaryCamera != null) ((SecondaryCamera) SecondaryCamera).StopStreamming();
							icImagingControl2.Visible = true;
							icImagingControl1.Visible = false;
							icImagingControl2.Device = gpConfig.Settings.SecondaryCameraName;
							icImagingControl2.LiveDisplayDefault = false;
							icImagingControl2.VideoFormat = "Y16 (2592x1944)";
							icImagingControl2.DeviceFrameRate = 15;
							icImagingControl2.LiveStart();
						}
					}
				break;

				case "Inventory":
					if (inventoryFeature == null)
					{
						inventoryFeature = new Inventory(m_AutoAlignManager, m_CameraManager, m_CaptureManager, m_IsiDeviceManager);
					}
					newFeature = inventoryFeature;
					// Inventory hides Panel2, which holds the live view controls, but the second
					// camera is still started when enabled.
					splitContainer2.Panel2Collapsed = true;

					if (m_CameraManager.CheckWhichCameraisEnable() == 3 || m_CameraManager.CheckWhichCameraisEnable() == 2)
					{
						if (!icImagingControl2.LiveVideoRunning)
						{
							if (SecondaryCamera != null) ((SecondaryCamera) SecondaryCamera).StopStreamming();
							icImagingControl2.Visible = true;
							icImagingControl1.Visible = false;
							icImagingControl2.Device = gpConfig.Settings.SecondaryCameraName;
							icImagingControl2.LiveDisplayDefault = false;
							icImagingControl2.VideoFormat = "Y16 (2592x1944)";
							icImagingControl2.DeviceFrameRate = 15;
							icImagingControl2.LiveStart();
						}
					}

				break;

				case "Search":
					if (searchFeature == null)
					{
						searchFeature = new Search(m_CaptureManager, m_CameraManager, m_AutoAlignManager, m_IsiDeviceManager);
					}
					newFeature = searchFeature;
					splitContainer2.Panel2Collapsed = false;

					if (m_CameraManager.CheckWhichCameraisEnable() == 3 || m_CameraManager.CheckWhichCameraisEnable() == 2)
					{
						if (!icImagingControl2.LiveVideoRunning)
						{
							if (SecondaryCamera != null) ((SecondaryCamera) SecondaryCamera).StopStreamming();
							icImagingControl2.Visible = true;
							icImagingControl1.Visible = false;
							icImagingControl2.Device = gpConfig.Settings.SecondaryCameraName;
							icImagingControl2.LiveDisplayDefault = false;
							icImagingControl2.VideoFormat = "Y16 (2592x1944)";
							icImagingControl2.DeviceFrameRate = 15;
							icImagingControl2.LiveStart();
						}
					}

				break;

				case "Administration":
					if (administrationFeature == null)
					{
						// Built with only the auto-align and device managers. UpdateAdminFeature
						// sets this field to null and raises Administration, so the next request
						// here creates a fresh instance.
						administrationFeature = new Administration(m_AutoAlignManager, m_IsiDeviceManager);
					}
					newFeature = administrationFeature;
					splitContainer2.Panel2Collapsed = false;

					if (m_CameraManager.CheckWhichCameraisEnable() == 3 || m_CameraManager.CheckWhichCameraisEnable() == 2)
					{
						if (!icImagingControl2.LiveVideoRunning)
						{
							if (SecondaryCamera != null) ((SecondaryCamera) SecondaryCamera).StopStreamming();
							icImagingControl2.Visible = true;
							icImagingControl1.Visible = false;
							icImagingControl2.Device = gpConfig.Settings.SecondaryCameraName;
							icImagingControl2.LiveDisplayDefault = false;
							icImagingControl2.VideoFormat = "Y16 (2592x1944)";
							icImagingControl2.DeviceFrameRate = 15;
							icImagingControl2.LiveStart();
						}
					}

				break;

				case "Repair":
					if (RepairFeature == null)
					{
						RepairFeature = new Repair(m_AutoAlignManager, m_CameraManager, m_CaptureManager, m_IsiDeviceManager, m_LPManager, icImagingControl2, icImagingControl1);
					}
					newFeature = RepairFeature;

					splitContainer2.Panel2Collapsed = false;
					if (m_CameraManager.CheckWhichCameraisEnable() == 3 || m_CameraManager.CheckWhichCameraisEnable() == 2)
					{
						if (!icImagingControl2.LiveVideoRunning)
						{
							if (SecondaryCamera != null) ((SecondaryCamera) SecondaryCamera).StopStreamming();
							icImagingControl2.Visible = true;
							icImagingControl1.Visible = false;
							icImagingControl2.Device = gpConfig.Settings.SecondaryCameraName;
							icImagingControl2.LiveDisplayDefault = false;
							icImagingControl2.VideoFormat = "Y16 (2592x1944)";
							icImagingControl2.DeviceFrameRate = 15;
							icImagingControl2.LiveStart();
						}
					}
				break;

				case "Report_stolen":
					if (Report_stolenFeature == null)
					{
						// Report_stolen and Registration take just the device and camera managers.
						Report_stolenFeature = new Report_stolen(m_IsiDeviceManager, m_CameraManager);
					}
					newFeature = Report_stolenFeature;

					splitContainer2.Panel2Collapsed = false;
					if (m_CameraManager.CheckWhichCameraisEnable() == 3 || m_CameraManager.CheckWhichCameraisEnable() == 2)
					{
						if (!icImagingControl2.LiveVideoRunning)
						{
							if (SecondaryCamera != null) ((SecondaryCamera) SecondaryCamera).StopStreamming();
							icImagingControl2.Visible = true;
							icImagingControl1.Visible = false;
							icImagingControl2.Device = gpConfig.Settings.SecondaryCameraName;
							icImagingControl2.LiveDisplayDefault = false;
							icImagingControl2.VideoFormat = "Y16 (2592x1944)";
							icImagingControl2.DeviceFrameRate = 15;
							icImagingControl2.LiveStart();
						}
					}
				break;

				case "Registration":
					if (RegistrationFeature == null)
					{
						RegistrationFeature = new Features.Registration.Registration(m_IsiDeviceManager, m_CameraManager);
					}
					newFeature = RegistrationFeature;

					splitContainer2.Panel2Collapsed = false;

					if (m_CameraManager.CheckWhichCameraisEnable() == 3 || m_CameraManager.CheckWhichCameraisEnable() == 2)
					{
						if (!icImagingControl2.LiveVideoRunning)
						{
							if (SecondaryCamera != null) ((SecondaryCamera)SecondaryCamera).StopStreamming();
							icImagingControl2.Visible = true;
							icImagingControl1.Visible = false;
							icImagingControl2.Device = gpConfig.Settings.SecondaryCameraName;
							icImagingControl2.LiveDisplayDefault = false;
							icImagingControl2.VideoFormat = "Y16 (2592x1944)";
							icImagingControl2.DeviceFrameRate = 15;
							icImagingControl2.LiveStart();
						}
					}
				break;
				case "SecCamera":
					if(SecondaryCamera == null)
					{
					  // SecondaryCamera is the only feature given the web server. In agent mode,
					  // server is still null when the feature is created here.
					  SecondaryCamera = new SecondaryCamera(m_CameraManager,m_IsiDeviceManager,server);
					}
					newFeature = SecondaryCamera;
					// Collapsing Panel2 hides the form's own live view and its buttons while this
					// feature is shown.
					splitContainer2.Panel2Collapsed = true;

					if (m_CameraManager.CheckWhichCameraisEnable() == 3 || m_CameraManager.CheckWhichCameraisEnable() == 2)
					{
						// The hand-over happens only when icImagingControl2 is live. Both controls
						// are stopped and their active buffers disposed before SecondaryCamera
						// resumes its own stream.
						if (icImagingControl2.LiveVideoRunning)
						{
							if (icImagingControl1.LiveVideoRunning) { icImagingControl1.LiveStop(); }
							if (icImagingControl2.LiveVideoRunning) { icImagingControl2.LiveStop(); }
							icImagingControl1.ImageActiveBuffer.Dispose();
							icImagingControl2.ImageActiveBuffer.Dispose();
							((SecondaryCamera)SecondaryCamera).ResumeStreamming();
						}
					}
				break;

                case "Generic":
                    if (GenericFeature == null)
                    {
                        GenericFeature = new Generic();
                    }
                    // Generic takes no managers. The default case returns this same cached
                    // instance, so an unknown action while Generic is shown changes nothing.
                    newFeature = GenericFeature;

                    splitContainer2.Panel2Collapsed = false;

                    break;

                // This uses break, not return, so newFeature stays null. The current feature is
                // deactivated, both panels are emptied and CurrentFeature becomes null.
                case "LaserSleep":

                    // Called on the class, like the other laser switches in this file, not on
                    // m_IsiDeviceManager.
                    IsiDeviceManager.TurnLaserOFF();

                    break;
				case "Wizard":
					// Opens the wizard without touching the current feature. OpenFendevoWizard
					// first moves the left spine to a new capture.
					OpenFendevoWizard();
					return;
                // These actions return before the swap below, so the shown feature is unchanged.
                case "Login":
                    // The null sender and args are harmless, because ChangeLogin_Click reads
                    // neither. With a user logged in, this action logs out instead of showing the
                    // dialog. It is also the one action accepted while nobody is logged in.
                    ChangeLogin_Click(null, null);
                    return;
				case "UpdateAlignMode":
				  	// radAlignMode_CheckedChanged and check_OverWrite_CheckedChanged route through
				  	// this action instead of calling UpdateAlignMode directly. The login check at
				  	// the top therefore refuses a mode change while nobody is logged in.
				  	UpdateAlignMode();
				  	return;
				
				case "ShowPrimaryLiveView":
                    try
                    {
                        if (icImagingControl1.LiveVideoRunning) { icImagingControl1.LiveStop(); }
                        if (icImagingControl2.LiveVideoRunning) { icImagingControl2.LiveStop(); }
                        // In the three live view actions, only a value of exactly 3 stops the
                        // SecondaryCamera stream. The feature cases act on 2 or 3.
                        if (m_CameraManager.CheckWhichCameraisEnable() == 3 && SecondaryCamera != null)
                        {
                            ((SecondaryCamera)SecondaryCamera).StopStreamming();
                        }

                        icImagingControl2.Visible = false;
                        icImagingControl1.Visible = true;
                        // Reopens the primary as Y16 at 15 fps. Unlike startup, no display
                        // position or LiveDisplayDefault is applied here, so those keep their last
                        // values.
                        icImagingControl1.Device = gpConfig.Settings.PrimaryCameraName;
                        icImagingControl1.VideoFormat = "Y16 (2592x1944)";
                        icImagingControl1.DeviceFrameRate = 15; 
                        icImagingControl1.LiveStart();
                    }
                    catch(Exception ex)
                    { }

                    // Camera errors above are swallowed, so the camera number and the laser are
                    // still set. Power is applied only after a 500 ms pause following TurnLaserOn,
                    // the same as every other switch-on path here.
                    m_CameraManager.SetCameraNo(1);
                    gpConfig.Logging.LogMessage("***TurnLaserOn *** Time: " + DateTime.Now.ToString());
                    gpConfig.Logging.LogMessage("*************************************");
                    IsiDeviceManager.TurnLaserOn();
                    Thread.Sleep(500);
                    IsiDeviceManager.SetLaserPower(gpConfig.Settings.LiveViewPowerLevel);
                    gpConfig.Logging.LogMessage("Settings.LiveViewPowerLevel: " + gpConfig.Settings.LiveViewPowerLevel);
				    return;

                case "DisableAllLiveView":
                    try
                    {
                        // Stops everything without touching Visible, devices or the camera number.
                        // ResumeAllLiveView can then restart the same control with the settings it
                        // already holds.
                        if (icImagingControl1.LiveVideoRunning)
                        {
                            icImagingControl1.LiveStop();
                        }
                        if (icImagingControl2.LiveVideoRunning)
                        {
                            icImagingControl2.LiveStop();
                        }
                        if (m_CameraManager.CheckWhichCameraisEnable() == 3 && SecondaryCamera != null)
                        {
                            ((SecondaryCamera)SecondaryCamera).StopStreamming();
                        }
                    }
                    catch (Exception ex)
                    { }
                    return;

                case "ResumeAllLiveView":
                    try
                    {
                        if (icImagingControl1.LiveVideoRunning)
                        {
                            icImagingControl1.LiveStop();
                        }
                        if (icImagingControl2.LiveVideoRunning)
                        {
                            icImagingControl2.LiveStop();
                        }
                        if (m_CameraManager.CheckWhichCameraisEnable() == 3 && SecondaryCamera != null)
                        {
                            ((SecondaryCamera)SecondaryCamera).StopStreamming();
                        }

                        // Nothing is reconfigured here. The control matching the current camera
                        // number restarts with the device and format it already holds. For a value
                        // of 3, both controls stay stopped.
                        if (m_CameraManager.CheckWhichCameraisEnable() == 2)
                        {
                            icImagingControl2.LiveStart();
                        }

						if (m_CameraManager.CheckWhichCameraisEnable() == 1)
						{
							icImagingControl1.LiveStart();
						}
                    }
                    catch (Exception ex)
                    { }  
                    return;

				case "ShowSecondaryLiveView":

                    try
                    {
                        if (icImagingControl1.LiveVideoRunning)
                        {
                            icImagingControl1.LiveStop();
                        }
                        if (icImagingControl2.LiveVideoRunning)
                        {
                            icImagingControl2.LiveStop();
                        }
                 
                        icImagingControl2.Visible = true;
                        icImagingControl1.Visible = false;
                        icImagingControl2.Device = gpConfig.Settings.SecondaryCameraName;
                        // RGB32 at 3 fps with continuous capture, the same settings as
                        // SecondaryOnTimedEvent except that scrollbars are on here.
                        icImagingControl2.VideoFormat = "RGB32 (2592x1944)";
                        icImagingControl2.DeviceFrameRate = 3;
                        icImagingControl2.LiveDisplayDefault = false;
                        icImagingControl2.ScrollbarsEnabled = true;

                        icImagingControl2.LiveCaptureContinuous = true;
                        icImagingControl2.LiveStart();
                    }
                    catch (Exception ex)
                    { }

                    // These run outside the try, so they apply even if LiveStart failed.
                    icImagingControl2.AutoScrollPosition = new Point(gpConfig.Settings.SecCameraScrollX, gpConfig.Settings.SecCameraScrollY);
                    // The stored iris value is ten times the zoom: a PhotoIris of 3 gives 0.3, the
                    // designer default.
                    icImagingControl2.LiveDisplayZoomFactor = gpConfig.Settings.PhotoIris / 10f;
                    // Camera number 2 is recorded even when the try above failed, so a later
                    // ResumeAllLiveView restarts icImagingControl2.
                    m_CameraManager.SetCameraNo(2);
                    icImagingControl1.ImageActiveBuffer.Dispose();
                    return;

				case "ReSet Verify":

					// Replaces the cached Verify instance, so later Verify actions use the new
					// one.
					verifyFeature = new Verify(m_AutoAlignManager, m_CameraManager, m_CaptureManager, m_IsiDeviceManager, icImagingControl2, icImagingControl1);
					// Shows the Administration feature again after the reset. If Administration
					// has not been created yet, newFeature is null, and the swap below deactivates
					// the current feature and empties both panels.
					newFeature = administrationFeature;

						splitContainer2.Panel2Collapsed = false;
						if (m_CameraManager.CheckWhichCameraisEnable() == 3 || m_CameraManager.CheckWhichCameraisEnable() == 2)
						{
							if (!icImagingControl2.LiveVideoRunning)
							{
								if (SecondaryCamera != null) ((SecondaryCamera)SecondaryCamera).StopStreamming();
								icImagingControl2.Visible = true;
								icImagingControl1.Visible = false;
								icImagingControl2.Device = gpConfig.Settings.SecondaryCameraName;
								// Opens the second camera as RGB32 at 3 fps, like
								// ShowSecondaryLiveView, rather than as Y16 like the feature
								// cases. The saved scroll and zoom are applied only when the
								// control had to be started.
								icImagingControl2.VideoFormat = "RGB32 (2592x1944)";
								icImagingControl2.DeviceFrameRate = 3;
								icImagingControl2.LiveDisplayDefault = false;
								icImagingControl2.ScrollbarsEnabled = true;
								icImagingControl2.LiveCaptureContinuous = true;
								icImagingControl2.LiveStart();
								icImagingControl2.AutoScrollPosition = new Point(gpConfig.Settings.SecCameraScrollX, gpConfig.Settings.SecCameraScrollY);
								icImagingControl2.LiveDisplayZoomFactor = gpConfig.Settings.PhotoIris / 10f;
							}
						}

						break;

				case "ReSet WebServer":

					// A server is recreated on port 8080 only when one already exists. Agent mode,
					// which never created one, stays without a server.
					if(server !=null)
					{  server.DisconnectAll();
						server.Dispose();
					   server =null;
					   server = new WebServer(8080);
					}

					// CurrentFeature becomes null here, so the check below returns at once. The
					// panels keep the old controls, and the next switch will not call DeActivate
					// on that feature.
					CurrentFeature = newFeature;

					break;

			   default:
					// Unknown action names show the Generic feature.
					if (GenericFeature == null)
					{
						GenericFeature = new Generic();
					}
					newFeature = GenericFeature;

					break;
			}

			// Selecting the feature already shown does nothing, so repeated clicks do not rebuild
			// the panels.
			if (CurrentFeature == newFeature)
				return;

			// The old feature is deactivated before its controls are removed and the new ones
			// added.
			if (CurrentFeature != null)
				CurrentFeature.DeActivate();

			// Focus leaves the old panels before they are emptied: Mono fails removing a control that
			// still awaits validation (the search grid, which causes none, leaves its Search button so).
			ActiveControl = leftSpine1;
			// The spine and right panel are emptied before CurrentFeature changes. Clear detaches
			// the old right control without disposing it, so a cached feature can hand it back on
			// a later switch.
			leftSpine1.RemoveLeftControl();
			rightPanel.Controls.Clear();
		    
			CurrentFeature = newFeature;
			if (CurrentFeature != null)
			{
				// GetLeftControl and GetRightControl are each called once per switch, after
				// CurrentFeature is set. The spine receives the left control and the right panel
				// the right one.
				leftSpine1.SetLeftControl(CurrentFeature.GetLeftControl());
				rightPanel.Controls.Add(CurrentFeature.GetRightControl());
				// The right panel holds exactly one control after Clear, so index 0 is the new
				// feature's control.
				rightPanel.Controls[0].Dock = DockStyle.Fill;
				rightPanel.Controls[0].Focus();
			}

		}

        /// <summary>
        /// timerflag records whether this start succeeded. Any exception from the imaging control
        /// ends up as false.
        /// </summary>
        private void PrimaryOnTimedEvent(Object source, ElapsedEventArgs e)
        {
            try
            {
                // Same primary settings as startup, except that scrollbars are turned on and no
                // display position is applied. LiveDisplayDefault is set after the frame rate and
                // before LiveStart.
                icImagingControl1.ScrollbarsEnabled = true;
                icImagingControl1.Device = gpConfig.Settings.PrimaryCameraName;
                icImagingControl1.VideoFormat = "Y16 (2592x1944)";                    
                icImagingControl1.DeviceFrameRate = 15;     
                icImagingControl1.LiveDisplayDefault = false;
                icImagingControl1.LiveStart();
                timerflag = true;
            }
            catch (Exception exception)
            { timerflag = false; }
        }

        private void SecondaryOnTimedEvent(Object source, ElapsedEventArgs e)
        {
            try
            {
                icImagingControl2.Device = gpConfig.Settings.SecondaryCameraName;
                // The secondary camera runs RGB32 at 3 fps, whereas the primary runs Y16 at 15
                // fps.
                icImagingControl2.VideoFormat = "RGB32 (2592x1944)";
                icImagingControl2.DeviceFrameRate = 3;
                icImagingControl2.LiveDisplayDefault = false;
                icImagingControl2.ScrollbarsEnabled = false;

                icImagingControl2.LiveCaptureContinuous = true;
                icImagingControl2.LiveStart();
                timerflag = true;
            }
            catch (Exception exception)
            {
                timerflag = false;
            }
        }

		/// <summary>
		/// Applies the selected radio to AutoAlignManager and records it as Original_auto_mode. The
		/// align step is reset in every case.
		/// </summary>
		private void UpdateAlignMode()
		{
			// At most one radio in groupMode is checked, so at most one branch runs, tested in the
			// order Automatic, Offset, Centered, Manual. With none checked, only the step reset at
			// the end happens.
			if (radAuto.Checked)
			{
				AutoAlignManager.updateAutoAlignSettings(AutoAlignMode.COMBINED,null);
				// Each branch records its mode in Original_auto_mode right after passing it to
				// updateAutoAlignSettings, so the two stay the same.
				gpConfig.Settings.Original_auto_mode = AutoAlignMode.COMBINED;
				
				// Clearing Override fires its handler only if it was set. That handler raises one
				// more UpdateAlignMode, which finds it already clear and goes no further.
				check_OverWrite.Checked = false;
				// Automatic, Offset and Centered hide the red laser-hole box by clearing the
				// Device overlay path. That call stops and restarts primary live video if it is
				// running.
				EnableOverlayBitmapAtPath(PathPositions.Device, false);
			}
			else if (radOffset.Checked)
			{
				AutoAlignManager.updateAutoAlignSettings(AutoAlignMode.OFFSET,null);
				gpConfig.Settings.Original_auto_mode = AutoAlignMode.OFFSET;
				EnableOverlayBitmapAtPath(PathPositions.Device, false);

			}
			else if (radCenter.Checked)
			{
				AutoAlignManager.updateAutoAlignSettings(AutoAlignMode.CENTER, null);
				gpConfig.Settings.Original_auto_mode = AutoAlignMode.CENTER;
				EnableOverlayBitmapAtPath(PathPositions.Device, false);

			}
			else if (radManual.Checked)
			{
				// Manual is the only mode that leaves the overlay setting as it is.
				AutoAlignManager.updateAutoAlignSettings(AutoAlignMode.MANUAL, null);
				gpConfig.Settings.Original_auto_mode = AutoAlignMode.MANUAL;
				// Manual clears Override as well. If Override was on, its handler disables Offset
				// and Centered and raises one more UpdateAlignMode.
				check_OverWrite.Checked = false;
			}

			AutoAlignManager.resetAAStep();
		}

    /// <summary>
    /// Reads stone numbers from a fixed file, one per line. For each record found, it reloads the
    /// LP data, rebuilds the overlay images, computes scores through UpdateScalesParita and stores
    /// them at NY02 or GCS1. Records not found are skipped, and any exception ends the whole run
    /// with one message.
    /// </summary>
    public void GetFireScoreReport()
    {
        try
        {
            string[] SNList = File.ReadAllLines(@"G:\Reports\ScintillationScoreList.txt");
            foreach (string s in SNList)
            {
                GPRecord gp = DataManager.GetGPRecord(s);
                if (gp != null)
                {
                    ALRELIA.GP.gpIsiDevice.LPData lpdata = DataManager.getLPDataParita1(gp.DiamondCode);
                    ALRELIA.GP.gpIsiDevice.LPData better_data;

                    better_data = ALRELIA.GP.gpIsiDevice.LPManager.pick_better_data(lpdata,lpdata);
                    // Slot layout: 0 to 8 hold the raw images and 9 to 16 the overlay images.
                    Bitmap[] iArr = new Bitmap[17];
                    Bitmap[] bmpArr = new Bitmap[9];

                    Bitmap bmp1 = new Bitmap(better_data.getRawImage(0));

                    iArr[0] = better_data.getRawImage(0);
                    iArr[1] = better_data.getRawImage(1);
                    iArr[2] = better_data.getRawImage(2);
                    iArr[3] = better_data.getRawImage(3);
                    iArr[4] = better_data.getRawImage(4);
                    iArr[5] = better_data.getRawImage(5);
                    iArr[6] = better_data.getRawImage(6);
                    iArr[7] = better_data.getRawImage(7);
                    iArr[8] = better_data.getRawImage(8);
                    // Copies slots 0 to 8 into a nine-slot array for getAllOverlayImagesMT. Here
                    // the call gets null as its folder, where ProccessBlueSCQueue passes a
                    // per-stone path.
                    for (int i = 0; i < bmpArr.Length; i++)
                    {
                        bmpArr[i] = iArr[i];
                    }

                    Bitmap[] res = ALRELIA.GP.gpIsiDevice.LPManager.getAllOverlayImagesMT(bmpArr,null);
                    
                    // res must hold at least eight images, otherwise the read throws and the outer
                    // catch ends the whole run.
                    iArr[9] = res[0];
                    iArr[10] = res[1];
                    iArr[11] = res[2];
                    iArr[12] = res[3];
                    iArr[13] = res[4];
                    iArr[14] = res[5];
                    iArr[15] = res[6];
                    iArr[16] = res[7];
                    // UpdateScalesParita takes the three device scores, the shape category and the
                    // weight as a double. Its result is the caret-separated string parsed below.
                    string FireScore = DataManager.UpdateScalesParita(better_data.getTotalNumSpots(), better_data.getTotalBrightness(), better_data.getRotationalSymScore(), gp.ShapeCatName, (double)gp.Weight);
                    
                    // The score string is split on '^' into three fields: "A^B^C" gives
                    // LightPerformence "A", LP_Score "B" and DX "C". Fewer fields throw.
                    string LightPerformence = FireScore.Split('^')[0].ToString();
                    string LP_Score = FireScore.Split('^')[1].ToString();
                    string DX = FireScore.Split('^')[2].ToString();
                    // Spot count and brightness are written with default ToString. Symmetry gets
                    // the fixed five-decimal format two lines down.
                    string DX_Score = better_data.getTotalNumSpots().ToString();
                    string DA_Score = better_data.getTotalBrightness().ToString();
                    // Five decimals are always written: 0.8 becomes "0.80000".
                    string DS_Score = better_data.getRotationalSymScore().ToString("0.00000");

                    // Only these two locations store the results. Elsewhere the scores are
                    // computed and dropped.
                    if (Config.LocationCode == "NY02")
                    {
                      DataManager.SynGPLP(s,LightPerformence,DX,LP_Score,DX_Score,DA_Score,DS_Score);
                    }
                    else if (Config.LocationCode == "GCS1")
                    {
                      DataManager.SynGPLP(s,LightPerformence,DX,LP_Score,DX_Score,DA_Score,DS_Score);
                    }
                }
            }
        }
        catch (Exception exs)
        {
            MessageBox.Show("Error occured while creating Scintillation Score." + exs.Message + exs.StackTrace);
        }
     }

    /// <summary>
    /// Syncs records from the GCS1 source between two log lines. A failure is mailed rather than
    /// thrown, so in the unattended run ProccessBlueSCQueue still starts afterwards.
    /// </summary>
    private void DownloadGPRecords()
    {
        try
        {
            gpConfig.Logging.LogMessage("Fendevo fron ALRELIA India Downloading start at: " + DateTime.Now.ToString());
            DataManager.SynGlobalDataALRELIAIndia("GCS1");

            gpConfig.Logging.LogMessage("Fendevo Records from ALRELIA India Download done: at " + DateTime.Now.ToString());
        }
        catch (Exception ex)
        {
            string subject = "Error: Download Fendevos GCS1";
            string fullmessage = "Error Occured while Download Fendevos GCS1.";
            fullmessage += Environment.NewLine + " Error Message is: " + ex.Message;
            fullmessage += Environment.NewLine + " Full Exception: " + ex.StackTrace;
            SendWarningEmail(subject, fullmessage);
        }

    }

    /// <summary>
    /// Processes every certificate number in the Blue scintillation queue. Each item has its own
    /// try, so a failure mails a warning and the loop moves on. Only items that reach
    /// GenerateGlowGIF are marked done.
    /// </summary>
    private void ProccessBlueSCQueue()
    {
        try
        {
            gpConfig.Logging.LogMessage("Blue Scintillation Generation Start At: " + DateTime.Now.ToString());
            // Each certificate number goes through stock number, record, shape, LP data and
            // overlays before a GIF is made. The first missing piece skips the item.
            List<string> lstCertNo = DataManager.GetBlueSCqueue();
            List<string> lstStockNoNotFound = new List<string>();
            List<string> lstGPNotFound = new List<string>();
            List<string> lstLPDataNotFound = new List<string>();
            foreach (string s in lstCertNo)
            {
                try
                {
                    string stockNo = DataManager.GetRecordByCertNumber(s);

                    // An empty stock number skips the item without marking it done.
                    if(stockNo.Length <=0)
                    {
                        if(!lstStockNoNotFound.Contains(stockNo)) lstStockNoNotFound.Add(stockNo);
                        continue;
                    }
                    GPRecord gp = DataManager.GetGPRecord(stockNo);
                    if (gp == null)
                    {
                        if (!lstGPNotFound.Contains(s)) lstGPNotFound.Add(s);
                        continue;
                    }

                    // The service text decides both the shape rule below and which GIF branch
                    // runs.
                    string cls_Service = DataManager.GetServicebyBarcode(stockNo);
                    string Cust = DataManager.GetCustomerbyBarcode(stockNo);

                    string shape = gp.ShapeName;
                    // Shape is resolved in order: service first, then the G9 lookup. The G9 name
                    // replaces even the Radiant Star choice when it matches.
                    if (cls_Service.Contains("Radiant Star"))
                    {
                        shape = gp.ShapeCatName;
                    }
                    if (shape == "Cushion Modified Brilliant" || shape == "Oval Modified Brilliant" || shape.Contains("Octagon") )
                    {
                        shape = DataManager.GetG9ShapeName(gp.StoneNumber);
                    }
                    if (shape == "CC Square Modified Brilliant")
                    {
                        shape = DataManager.GetG9ShapeName(gp.StoneNumber);
                    }

                    ALRELIA.GP.gpIsiDevice.LPData lpdata = DataManager.getLPData(gp.DiamondCode);

                    // Local LP data is tried only when the shared store has none. It is looked up
                    // with the shape category.
                    if (lpdata == null)
                    {
                       // The local lookup takes the shape category as a second key, which the
                       // shared-store lookup above does not take.
                       lpdata =DataManager.getLPData_Local(gp.DiamondCode, gp.ShapeCatName);
                    }

                    if (lpdata == null)
                    {
                        if (!lstLPDataNotFound.Contains(s)) lstLPDataNotFound.Add(s);
                        continue;
                    }
                    // Slots 0 to 8 take the nine raw images. The overlay results fill the slots
                    // from 9 on, and any slot left unfilled stays null.
                    Bitmap[] bmpArr = new Bitmap[17];
                    for (int i = 0; i < 9; i++) bmpArr[i] = lpdata.getRawImage(i);
                    // The per-stone folder is created first. Its path, ending in a separator, then
                    // goes to getAllOverlayImagesMT together with the images.
                    if(!Directory.Exists("C:\\Fendevo\\Bmp\\" + gp.DiamondCode + "\\"))
                        Directory.CreateDirectory("C:\\Fendevo\\Bmp\\" + gp.DiamondCode + "\\");
                    Bitmap[] res = ALRELIA.GP.gpIsiDevice.LPManager.getAllOverlayImagesMT(bmpArr, "C:\\Fendevo\\Bmp\\" + gp.DiamondCode + "\\");
                    // res may hold at most eight images, because slots 9 to 16 are the only ones
                    // left.
                    for (int i = 0; i < res.Length; i++) bmpArr[i + 9] = res[i];
                    string Retailer = DataManager.GetCustomerbyBarcode(gp.StoneNumber);
                    // The 8x test is case-insensitive, so 8X also matches. Pear and marquise
                    // shapes under such a service take this early branch for every retailer except
                    // 2212.
                    if (cls_Service.ToLower().Contains("8x"))
                    {
                        if (shape.ToLower().Contains("pear") || shape.ToLower().Contains("marquise"))
                        {
                            // Retailer "2212" skips this branch and falls through to the general
                            // rules below.
                            if (Retailer != "2212")
                            {
                                LPManager.GenerateGlowGIF(bmpArr, gp.StoneNumber, cls_Service, shape, Retailer);
                                DataManager.SetBlueSCProcessDone(s);
                                continue;
                            }
                        }
                    }
                  
                    // For Astor OLP, shapes other than round and princess need a background file
                    // with suffix -01 or -02.
                    if (cls_Service == "Astor OLP" &&  !shape.ToLower().Contains("round") && !shape.ToLower().Contains("princess"))
                    {
                        // The -01 background is checked before -02. Either file leads to the same
                        // GenerateGlowGIF call, which is not given the file path.
                        if (File.Exists(@"\\imageserver.example\images\DATA_IMAGE\Scintillation Bckgrd\" + gp.StoneNumber + "-Scin-01 copy.png"))
                        {
                            LPManager.GenerateGlowGIF(bmpArr, gp.StoneNumber, cls_Service, shape, Retailer);
                            DataManager.SetBlueSCProcessDone(s);
                        }
                        else if (File.Exists(@"\\imageserver.example\images\DATA_IMAGE\Scintillation Bckgrd\" + gp.StoneNumber + "-Scin-02 copy.png"))
                        {
                            LPManager.GenerateGlowGIF(bmpArr, gp.StoneNumber, cls_Service, shape, Retailer);
                            DataManager.SetBlueSCProcessDone(s);
                        }
                        else
                        {
                            // Without a background, the item is not marked done and the loop waits
                            // on this box.
                            MessageBox.Show("Background not found for:  " + shape);

                        }
                    }
                    else
                    {
                        // Every service other than Astor OLP ends here, and so does Astor OLP for
                        // round or princess shapes. The Astor OLP test is exact and
                        // case-sensitive, while the shape tests are lower-cased first.
                        LPManager.GenerateGlowGIF(bmpArr, gp.StoneNumber, cls_Service, shape, Retailer);
                        DataManager.SetBlueSCProcessDone(s);
                    }
                }
                catch (Exception exd)
                {
                    // A failure on one certificate mails its message and stack trace through
                    // SendWarningEmail, and the loop goes on with the next one. This item is not
                    // marked done.
                    string subject = "Error: Generating Blue Scintillation";
                    string fullmessage = "Error Occured while Generating Blue Sintillation Image.";
                    fullmessage += Environment.NewLine + " Error Message is: " + exd.Message;
                    fullmessage += Environment.NewLine + " Full Exception: " + exd.StackTrace;
                    SendWarningEmail(subject, fullmessage);
                }
            }

            gpConfig.Logging.LogMessage("Blue Sintillation Generation Done at : " + DateTime.Now.ToString());
        }
        catch (Exception ex)
        {
            // Reached only when reading the queue or the log lines fails, because each item has
            // its own catch.
            string subject = "Error: Fendevo Scintillation Queue";
            string fullmessage = "Error Occured while processing Fendevo Blue Sintillation Queue.";
            fullmessage += Environment.NewLine + " Error Message is: " + ex.Message;
            fullmessage += Environment.NewLine + " Full Exception: " + ex.StackTrace;
            SendWarningEmail(subject, fullmessage);
        }
    }

    /// <summary>
    /// Static so it needs no form state; the queue jobs call it for each failure.
    /// </summary>
    private static void SendWarningEmail(string subject, string message)
    {
        try
        {
            // Create Smtp client
            System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient();
            // Plain SMTP on port 25 with SSL off. The host, sender and recipient are fixed in
            // code.
            smtpClient.Port = 25; 

            smtpClient.Host = "mail.vendor.example";  
            smtpClient.EnableSsl = false;
            // Timeout is in milliseconds, so 10000 allows ten seconds per send before an
            // SmtpException.
            smtpClient.Timeout = 10000;
            smtpClient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
            // UseDefaultCredentials is set to false before Credentials is assigned. Setting it
            // afterwards would clear the assigned credentials.
            smtpClient.UseDefaultCredentials = false;
            // This credential object has an empty user name and password.
            smtpClient.Credentials = new System.Net.NetworkCredential();

            MailMessage email = new MailMessage("tech@vendor.example", "alerts@vendor.example");
         
            email.Subject = subject;
            email.Body = message;
            // Send is synchronous. Each failure in the queue jobs can hold the loop for up to the
            // ten-second timeout before the next item starts.
            smtpClient.Send(email);
        }
        catch (Exception e)
        {
            // Failure shows a modal box. In the unattended queue run, the next stone waits until
            // someone dismisses it.
            MessageBox.Show("Error Sending email to fendevo warnings: " + e.Message + e.StackTrace);
        }

    }

		/// <summary>
		/// Called once from Load. The null checks create the managers in dependency order: camera,
		/// auto-align, capture, device, then LP. formActivated keeps the device setup below from
		/// running twice.
		/// </summary>
		private void MainForm_Activated()
		{
			// Each manager is created only if null, so the dependency order holds and a second
			// call keeps the same instances.
			if (m_CameraManager == null) m_CameraManager = new CameraManager(icImagingControl1);
			if (m_AutoAlignManager == null) m_AutoAlignManager = new AutoAlignManager(m_CameraManager);
			if (m_CaptureManager == null) m_CaptureManager = new CaptureManager(m_AutoAlignManager, m_CameraManager);
			if (m_IsiDeviceManager == null) m_IsiDeviceManager = new IsiDeviceManager(m_CameraManager, m_CaptureManager, m_AutoAlignManager, icImagingControl1, icImagingControl2);
			if (m_LPManager == null) m_LPManager = new LPManager(m_CameraManager);
			if (!formActivated)
			{
				gpConfig.Logging.LogMessage("***form not Activated *** Time: "+DateTime.Now.ToString());
				gpConfig.Logging.LogMessage("*************************************");
				
				// Capture is shown before device detection, so its feature is built while the
				// camera may not be live yet.
				UIEvents_OnUIEevent(this, new UIEventArgs("Capture"));
				 
				formActivated = true;
				// DoEvents lets the form paint the Capture panel before serial port detection runs
				// on this same UI thread.
				Application.DoEvents();
				//find detector board
				videoLoaded = false;

				// The form is handed to IsiDeviceManager before any device call in this method.
				IsiDeviceManager.SetMainForm(this);
				// FAKE disables LP features. Every other location enables them here, though motor
				// support can disable them again below.
				if (Config.LocationCode == "FAKE")
				{
					ChangeLPEnableStatus(false);
				}
				else
				{
					ChangeLPEnableStatus(true);
				}

                // BBY1 turns admin login enforcement on, and every other code sets it false here.
                if (Config.LocationCode == "BBY1")
                    gpConfig.Settings.EnforceAdminLogin = true;
                else
                    gpConfig.Settings.EnforceAdminLogin = false;

                // Customer search shows for any code containing KSL and for exactly GPSH. All
                // other codes hide the box, its Find button and its label.
                if (Config.LocationCode.Contains("KSL") || Config.LocationCode.Equals("GPSH"))
                {
                    toolStripCustomSearch.Visible = true;
                    findButton2.Visible = true;        
                    toolStripMenuItem2.Visible = true;
                }
                else
                {
                    toolStripCustomSearch.Visible = false;
                    findButton2.Visible = false;
                    toolStripMenuItem2.Visible = false;
                }

			    if (Config.LocationCode == "BBY1") leftSpine1.LeftSpineManufacturerMode();

				// LN01 launches the same import program at startup and again when closing.
				if(Config.LocationCode == "LN01")
				{
					string mypath = @"C:\temp\CSVImport\CSVimport.exe";
				    Process p = new Process();
				    p.StartInfo.FileName = mypath;
				    // Start returns without waiting for the importer, so startup goes on while it
				    // runs.
				    p.Start();
				}

			    if (Config.LocationCode == "GN01")
			    {
			        // GN01 and DDT1 each load their import data on the UI thread before device
			        // detection.
			        ImportManager.LoadImportDataforGN01();
			    }

                if (Config.LocationCode == "DDT1")
                {
                    ImportManager.LoadImportDataforDDT1();
                }

                // KGK1 and BDL1 each pull the other's records.
                if (Config.LocationCode == "KGK1")
                {
                    DataManager.SynGlobalDate("BDL1");
                }

              if (Config.LocationCode == "BDL1")
              {
                DataManager.SynGlobalDate("KGK1");
              }

						// Covers everything after detection: scanner reading, laser and camera
						// setup. An exception anywhere in it lands in the agent-mode prompt below.
						try
						{
							// Find All commports with a GP device
							try
							{
								// Detection failure returns from MainForm_Activated entirely, so
								// the agent-mode block after this try is not reached.
								PortManager.DetectComPort();
							}
							catch (Exception ex)
							{
								MessageBox.Show("Could not ditect a Fendevo Machine: Please make sure Machine is connected and configure correc port number. \n" + ex.Message + "\n" + ex.StackTrace, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}

							// Get details about the connected Scanner
							ScannerManager.GetScannerProperties();

							//Check status of laser on boot
							if (ScannerManager.CheckLaserStatus())
							{
								gpConfig.Settings.LaserOn = true;
								// A laser found on at boot is recorded as on, then switched off.
								// The next line switches it off in every case, so camera setup
								// always starts with the laser off.
								IsiDeviceManager.TurnLaserOFF();
							}

                           IsiDeviceManager.TurnLaserOFF();

							// The web server exists only after a device was detected.
							server = new WebServer(8080);
							// Refreshed right after the server starts, so the status labels show
							// the detected device's calibration state and serial number.
							UpdateStatusBar();
							if (icImagingControl1.LiveVideoRunning)
							{
								icImagingControl1.LiveStop();
							}

							if (icImagingControl2.LiveVideoRunning)
							{
								icImagingControl2.LiveStop();
							}
							icImagingControl2.Visible = false;
							icImagingControl1.Visible = true;
							icImagingControl1.Device = gpConfig.Settings.PrimaryCameraName;

                            icImagingControl1.VideoFormat = "Y16 (2592x1944)";
                            icImagingControl1.DeviceFrameRate = 15; 
                            icImagingControl1.LiveDisplayDefault = false;

                            int offsetx = 0;
                            int offsety = 0;
                            // TryParse leaves 0 on failure, so a blank or non-numeric location
                            // puts the view at 0.
                            int.TryParse(gpConfig.Settings.PrimaryCamXLocation, out offsetx);
                            int.TryParse(gpConfig.Settings.PrimaryCamYLocation, out offsety);
                            icImagingControl1.LiveDisplayPosition = new Point(offsetx,offsety);

							// LiveCaptureContinuous is set false only after LiveStart, as in
							// LoadCameraLiveView and the hidden camera buttons.
							icImagingControl1.LiveStart();
					    	icImagingControl1.LiveCaptureContinuous = false;
							// Switches the laser on without a power level. The power is set after
							// calibration, in the block further down.
							IsiDeviceManager.TurnLaserOn();
							// A successful start clears SecPhotoVerifyMode and puts the spine in
							// its no-secondary mode.
							gpConfig.Settings.SecPhotoVerifyMode = false;
							leftSpine1.LeftSpineNoSecMode();

							// Camera number 1 makes ResumeAllLiveView restart the primary control.
							m_CameraManager.SetCameraNo(1);
							// Set only after every step above succeeded; an exception anywhere
							// leaves it false.
							videoLoaded = true;
						}
						catch (Exception exception)
						{
							gpConfig.Logging.LogException(exception);
							// OK exits the program. Cancel continues in agent mode with
							// videoLoaded false.
							if (MessageBox.Show(
									"The system has detected that you are not connected to a Fendevo instrument. Please make sure Fendevo is turned on and it is properly connected." +
									Environment.NewLine +
									"Click \"OK\" to close the application and try again, or \"CANCEL\" to continue in Fendevo Agent Mode.",
									"Fendevo Device Not Detected", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) ==
								DialogResult.OK)
							{
								IsiDeviceManager.ExitGPApplication();
							}
							else
							{
								videoLoaded = false;
							}
						}
						// Lets the form repaint after the prompt, before the agent-mode check and
						// calibration.
						Application.DoEvents();

						// Agent mode marks the device uncalibrated, disables the align controls
						// and returns before calibration.
						if (!videoLoaded)
						{
							// In agent mode the align radios stay as Load left them, with
							// Automatic checked, and Load then applies that choice through
							// UpdateAlignMode.
							IsiDeviceManager.SetCalibrated(false);
							groupMode.Enabled = false;
							lblWakeupLaser.Enabled = false;

							leftSpine1.LeftSpineAgentMode();
							return;
						}
						// Without motor support, the mode is forced to Manual and LP features are
						// disabled.
						if (!IsiDeviceManager.isMotorSupported())
						{
							groupMode.Enabled = false;
							lblWakeupLaser.Enabled = false;
							// Checking Manual unchecks Automatic in the same group, so the next
							// line changes nothing further. The Manual check raises
							// UpdateAlignMode through the UI event.
							radManual.Checked = true;
							radAuto.Checked = false;
							ChangeLPEnableStatus(false); // disable testing mode!
						}

						try
						{
							// BEL2 compares the first IPv4 address of this PC. On a mismatch,
							// calibration and laser start below are skipped.
							if (Config.LocationCode == "BEL2")
							{
								string sHostName = "";
								IPHostEntry ipAddr = Dns.GetHostEntry(Dns.GetHostName());

								foreach (var item in ipAddr.AddressList)
								{
									if (item.AddressFamily == AddressFamily.InterNetwork)
									{
										sHostName = item.ToString();
										break;
									}
								}
								// The first IPv4 address is compared with a fixed string. A
								// mismatch shows a message and returns from MainForm_Activated,
								// skipping calibration, the laser, the button text and the zoom
								// below.
								if (sHostName != "AuthorizedHost")
								{
									MessageBox.Show("Invalid PC detected !");
									return;
								}
							}

						            // All locations are forced into Manual here. UpdateAlignMode
						            // in Form1_Load then applies it.
						            radAuto.Checked = false;
						            // Automatic is disabled as well as cleared, so the user cannot
						            // pick it again from the radios.
						            radAuto.Enabled = false;
						            // Checking Manual raises CheckedChanged, which applies MANUAL
						            // through the UpdateAlignMode action before Load calls
						            // UpdateAlignMode again.
						            radManual.Checked = true;

                                try
                                {
                                    // Built here so updateLPScreenSymmetry has an instance before
                                    // the user opens Light performance.
                                    Light_performanceFeature = new Light_performance(m_CaptureManager, m_CameraManager, m_AutoAlignManager, m_IsiDeviceManager, m_LPManager);
                                }
                                catch (Exception ex)
                                {
                                    gpConfig.Logging.LogMessage("*************************************");
                                    gpConfig.Logging.LogMessage("***Exception at Light performance Feature *** Error: " + ex.Message + ex.StackTrace);
                                    gpConfig.Logging.LogMessage("*************************************");
                                }

                                // Each step has its own try, so a failed calibration still lets
                                // the laser start.
                                try
                                {
                                    //Calibrating
                                    m_IsiDeviceManager.ShowCalibration(true);
                                }
                                catch (Exception ex)
                                {
                                    gpConfig.Logging.LogMessage("*************************************");
                                    gpConfig.Logging.LogMessage("***Exception at before Turning on Laser *** Error: " + ex.Message + ex.StackTrace);
                                    gpConfig.Logging.LogMessage("*************************************");
                                }

                                try
                                {
                                    gpConfig.Logging.LogMessage("*************************************");
                                    gpConfig.Logging.LogMessage("***Turning Laser On *** Time: " + DateTime.Now.ToString());
                                    gpConfig.Logging.LogMessage("*************************************");
                                    IsiDeviceManager.TurnLaserOn();
                                   
                                    gpConfig.Logging.LogMessage("*************************************");
                                    gpConfig.Logging.LogMessage("***Turned Laser On ");
                                    gpConfig.Logging.LogMessage("*************************************");
                                    System.Threading.Thread.Sleep(500);
                                    gpConfig.Logging.LogMessage("*************************************");
                                    gpConfig.Logging.LogMessage("***SetLaserPower *** Power: " + gpConfig.Settings.LiveViewPowerLevel);
                                    gpConfig.Logging.LogMessage("*************************************");
                                    IsiDeviceManager.SetLaserPower(gpConfig.Settings.LiveViewPowerLevel);
                                    gpConfig.Logging.LogMessage("*************************************");
                                    gpConfig.Logging.LogMessage("***SetLaserPower *** Done: " + gpConfig.Settings.LiveViewPowerLevel);
                                    gpConfig.Logging.LogMessage("*************************************");
                                }
                                catch (Exception ex)
                                { 
                                    gpConfig.Logging.LogMessage("*************************************");
                                    gpConfig.Logging.LogMessage("***Exception at Turning on Laser *** Error: " + ex.Message + ex.StackTrace);
                                    gpConfig.Logging.LogMessage("*************************************");
                                }

						// The calibration record is sent unless the location is NY02 or FBI1, and
						// shown unless it is NY02.
						if (AutoAlignManager.ShowCalibrationRecord == true)
						{
                            try
                            {
                                if (Config.LocationCode != "NY02" && Config.LocationCode != "FBI1")
                                {
                                    DataManager.SendCalibration(); //SendCaliration record;
                                }
                            }
                            catch (Exception ex)
                            {
                                gpConfig.Logging.LogMessage("*************************************");
                                gpConfig.Logging.LogMessage("***Exception at SendCalibration after  Turning on Laser *** Error: " + ex.Message + ex.StackTrace);
                                gpConfig.Logging.LogMessage("*************************************");
                            }

                            try
                            {
                                if (Config.LocationCode != "NY02")
                                {
                                    ShowCalibration();
                                }
                            }
                            catch (Exception ex)
                            {
                                gpConfig.Logging.LogMessage("*************************************");
                                gpConfig.Logging.LogMessage("***Exception at ShowCalibration after SendCalibration*** Error: " + ex.Message + ex.StackTrace);
                                gpConfig.Logging.LogMessage("*************************************");
                            }
						}
						}
						catch (Exception exception)
						{
							// Catches a failed host lookup and anything else thrown outside the
							// inner try blocks of this section.
							MessageBox.Show(exception.Message + exception.StackTrace, "Calibration Failed", MessageBoxButtons.OK);
						}

                        // The laser button text follows LaserOn as it stands after the switch-on
                        // above.
                        if (gpConfig.Settings.LaserOn)
                        {
						   btnLAsterOnOff.Text = "Laser Off";
                        }
                        else
                        {
                           btnLAsterOnOff.Text = "Laser On";
                        }

                        // 5.9 matches the tenfold zoom the Zoom In button uses.
                        m_CameraManager.ZoomIn(5.9f);
			}
		}

		private void ChangeLogin_Click(object sender, EventArgs e)
		{
			if (ContextManager.CurrentUser == null)
			{
                GC.Collect();
				// Reached only when nobody is logged in, either through the Login action or from
				// the status strip button.
				LoginForm frm = new LoginForm();
				DialogResult dres = frm.ShowDialog();

				// Close does not return from this method, so it returns here.
				if (dres != DialogResult.OK)
				{
					//user canceled So close application
					Close();
					return;
				}

				ChangeLogin.Text = "Logout";
				// LoginName is read right after OK, so the dialog is expected to have set
				// CurrentUser before returning OK.
				login_toolStripStatusLabel.Text = "User: " + ContextManager.CurrentUser.LoginName;
				leftSpine1.toolStripButton_LogIn.Text = "Logout";
			}
			else
			{
				// After logout, every action except Login is refused until someone logs in again.
				ContextManager.CurrentUser = null;
				ChangeLogin.Text = "Login";
				login_toolStripStatusLabel.Text = "User: ";
				leftSpine1.toolStripButton_LogIn.Text = "Login";
			}
		}

		private void findToolStripComboBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter clicks Find at every location except KEL1. There it reformats the text instead
			// and does not search.
			if (e.KeyChar == '\r' && Config.LocationCode!= "KEL1")
			{
				findButton.PerformClick();
			}
			else if (e.KeyChar == '\r' && Config.LocationCode == "KEL1")
			{
				string input = findToolStripComboBox.Text.Trim();
				//for 12528-05
				string output = input.Substring(0, 3) + "-" + input.Substring(4, input.Length - 4);
				findToolStripComboBox.Text = output;
			}
		}

		private void findButton_Click(object sender, EventArgs e)
		{
			string txt = findToolStripComboBox.Text.Trim();
			// The designer sets "Type or scan Stock #" as the initial text, so that placeholder
			// counts as empty.
			if (txt == "" || txt.StartsWith("Type or scan"))
			{
				MessageBox.Show("Please enter \"Stock #\".", "Find", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				// Each Find opens a new modeless details window owned by this form, so several can
				// be open at once.
				DetailsDialog dlg = new DetailsDialog(txt, true, m_IsiDeviceManager, m_CameraManager, m_AutoAlignManager, m_CaptureManager);
				dlg.Show(this);
			}
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void fendevoMotorControlToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Motor control needs a detected device, then motor support.
			if (videoLoaded)
			{
				if (IsiDeviceManager.isMotorSupported())
				{
					MotorControlForm frm = new MotorControlForm();
					frm.Show();
				}
				else
				{
					MessageBox.Show("This feature is not available with the current device.", "Feature Not Available",
													MessageBoxButtons.OK);
				}
			}
			else
			{
				MessageBox.Show("This feature is not available in Fendevo Agent Mode.", "Feature Not Available",
												MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Public, so other code can reopen a camera. Both choices play through icImagingControl1
		/// as Y16 at 15 fps and differ only in device and offset settings.
		/// </summary>
		public void LoadCameraLiveView(bool primary)
		{
			try
			{
				if (icImagingControl1.LiveVideoRunning)
				{
					icImagingControl1.LiveStop();
				}
				if (icImagingControl2.LiveVideoRunning)
				{
					icImagingControl2.LiveStop();
				}

				icImagingControl2.Visible = false;
				icImagingControl1.Visible = true;
				icImagingControl1.LiveDisplay = false;
				// Live display is off while the device and offsets change, and is turned back on
				// before LiveStart.
				icImagingControl1.LiveStop();

				if (primary)
				{
					icImagingControl1.Device = gpConfig.Settings.PrimaryCameraName;
					int offsetx;
					// offsetx has no initial value, but TryParse always assigns its out argument,
					// 0 on failure, so both offsets are defined.
					int offsety = 0;
					int.TryParse(gpConfig.Settings.PrimaryCamXLocation, out offsetx);
					int.TryParse(gpConfig.Settings.PrimaryCamYLocation, out offsety);
					icImagingControl1.LiveDisplayPosition = new Point(offsetx,offsety);
				}
				else
				{
					icImagingControl1.Device = gpConfig.Settings.SecondaryCameraName;
					int offsetx;
					int offsety = 0;
					// The secondary choice reads its own pair of offset settings.
					int.TryParse(gpConfig.Settings.SecondaryCamXLocation, out offsetx);
					int.TryParse(gpConfig.Settings.SecondaryCamYLocation, out offsety);
					icImagingControl1.LiveDisplayPosition = new Point(offsetx,offsety);
				}

				icImagingControl1.LiveDisplay = true;
				icImagingControl1.VideoFormat = "Y16 (2592x1944)";
                icImagingControl1.DeviceFrameRate = 15; 
			    icImagingControl1.LiveDisplayDefault = false;
				icImagingControl1.LiveStart();
			    icImagingControl1.LiveCaptureContinuous = false;

			    // LiveDisplayZoomFactor applies only while LiveDisplayDefault is false, which is
			    // set just above. 0.19 matches the Zoom Out button.
			    if (icImagingControl1.LiveDisplayDefault == false)
                {
                 icImagingControl1.LiveDisplayZoomFactor = 0.19f;
                }
                else
                {
                  MessageBox.Show("The zoom factor can only be set\nif LiveDisplayDefault returns False!");
                }

			}
			catch (Exception ex)
			{
				MessageBox.Show("Error Occured while loading Live view. \n" + ex.Message + ex.StackTrace);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Controls added to the form are disposed by base.Dispose through the control tree.
			// components covers only non-control components.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Closing order: location reports and temp file, web services, motor and laser, web
		/// server, then other processes last.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
            // GN01 fetches its report before anything shuts down.
            if(Config.LocationCode == "GN01")
				DataManager.GetGN01Report();

			string BGPath = @"C:\Fendevo 5\temp\br.bmp";

		   if(File.Exists(BGPath))
			File.Delete(BGPath);
	       
	       if (Config.LocationCode == "LN01")
           {
	           string filepath = @"C:\temp\CSVImport\CSVimport.exe";
	           Process p = new Process();
	           p.StartInfo.FileName = filepath;
	           p.Start();
	       }

			if(Config.LocationCode != "FBI1") WSManager.Stop();
			if (videoLoaded)
			{
				// The motor is disabled before the laser is switched off, with a 300 ms pause
				// after each call. Both run only when a device was found at startup.
				IsiDeviceManager.EnableMotor(false);
				System.Threading.Thread.Sleep(300);
				IsiDeviceManager.TurnLaserOFF();
				System.Threading.Thread.Sleep(300);
			}
			if (server != null)
			{
				// server is cleared after Dispose, so a later ReSet WebServer does not recreate
				// it.
				server.DisconnectAll();
				server.Dispose();
				server = null;
			}

			// During a restart, the running processes are left alone.
			if (!gpConfig.Settings.AppRestarting)
			{
				// Close all open Fendevo processes.
				try
				{
					// The list can include this process itself when its name matches, so this kill
					// loop stays the last step of closing.
					Process[] runningProc = Process.GetProcessesByName("Fendevo");
					for (int l = 0; l < runningProc.Length; l++)
					{
						try
						{
							// Each kill has its own try, so a kill that fails, for example because
							// the process already exited, does not stop the others.
							runningProc[l].Kill();
						}
						catch (Exception ex)
						{
							gpConfig.Logging.LogMessage(ex.Message);
						}
					}
				}
				catch (Exception ex)
				{
					gpConfig.Logging.LogMessage(ex.Message);
				}
			}
		}

		/// <summary>
		/// Switch-on uses the same order as elsewhere: on, a 500 ms pause, then live view power.
		/// </summary>
		private void lblWakeupLaser_Click(object sender, EventArgs e)
		{
			// The designer hides this label, and agent mode disables it. Unlike btnLAsterOnOff, it
			// changes no text.
			if (gpConfig.Settings.LaserOn)
			{
				IsiDeviceManager.TurnLaserOFF();
				Thread.Sleep(500);
			}
			else
			{
				IsiDeviceManager.TurnLaserOn();
				Thread.Sleep(500);
                IsiDeviceManager.SetLaserPower(gpConfig.Settings.LiveViewPowerLevel);
			}
		}

		private void aboutFendevoToolStripMenuItem_Click(object sender, EventArgs e)
		{
            new About().ShowDialog(this);
		}

		private void fendevoRegistrationWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// GPregbaseURL comes from the settings and opens through the shell. Errors are
				// shown, not thrown.
				Process.Start(gpConfig.Settings.GPregbaseURL);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error: " + ex.Message);
			}
		}

		private void reportLostStolenDiamondToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

        private void GNReportGenerationMenuItem_Click(object sender, EventArgs e)
        {
            new GNCertificateGenerationForm().Show();
        }

		private void onlineUserManualPDFToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Besides opening the manual, this clears the scanner's shipping mode and saves both
			// cameras' device state. Save errors are ignored.
			ScannerManager.SetShippingMode_Status(false);
			try
			{
				Process.Start("http://register.vendor.example/docs/trainingmanual-201206.pdf");
            }
			catch (Exception ex)
			{
				MessageBox.Show("Error: " + ex.Message);
			}

			try
			{
				// Writes each control's current device settings to a fixed file. If the first save
				// throws, the second is skipped.
				icImagingControl1.SaveDeviceStateToFile(@"c:\Fendevo\firstCameraSetting.dat");
				icImagingControl2.SaveDeviceStateToFile(@"c:\Fendevo\secondCameraSetting.dat");
			}
			catch (Exception)
			{
			}
		}

		private void CheckSoftwareUpdateMenuItem_Click(object sender, EventArgs e)
		{
			// FendevoLocation must end with a path separator because it is concatenated directly:
			// "C:\App\" works, "C:\App" gives "C:\AppALRELIA...".
			string app = ConfigurationManager.AppSettings["FendevoLocation"] + "ALRELIA.AutoUpdate.GP6.exe";
			if (File.Exists(app))
			{
				// Opens the updater in a normal window only if the file exists; without it the
				// click does nothing visible.
				System.Diagnostics.Process.Start(new ProcessStartInfo { FileName = app, WindowStyle = ProcessWindowStyle.Normal });
			}
		}

		/// <summary>
		/// Returns true when any file on the update list is missing from the configured folder or
		/// older than the server copy. A failed download shows an error and returns false.
		/// </summary>
		private static bool CheckForUpdates()
		{
			bool isMissing = false;
			// Check for updates
			string onlineSite = "https://images.vendor.example/updates/gp6/";
			string strFolder = ConfigurationManager.AppSettings["FendevoLocation"];
			try
			{
				using (WebClient wc = new WebClient())
				{
					string strresponse = wc.DownloadString(onlineSite + "GPSoftwareUpdateList.txt");
					// CR and LF both split lines and empty entries are dropped, so every non-empty
					// line is one file name.
					string[] list = strresponse.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
					// Every listed file is checked, even after an earlier one has already set the
					// result.
					foreach (string filename in list)
					{
						string url = onlineSite + filename;
						// Path.Combine adds a separator when FendevoLocation lacks one, unlike the
						// plain concatenation in CheckSoftwareUpdateMenuItem_Click.
						string path = Path.Combine(strFolder, filename);

						// A file needs updating when it is absent locally or the server copy is
						// newer. One such file makes the result true.
						if (File.Exists(path))
						{
							// Check the modified date of the Filename and update if neccesary
							DateTime webdate = GetRemoteFileTimestamp(url);
							DateTime Filedate = File.GetLastWriteTime(path);
							// The comparison is strict, so equal timestamps count as up to date.
							if (webdate > Filedate)
							{
								isMissing = true;
							}
						}
						else
						{
							isMissing = true;
						}
					}

				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Internal error occured while downloading software update. \n Please contact Fendevo administration.\n" + ex.Message + "\n " + ex.StackTrace,
								"Update Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Any failure, even on a single file, reports that no update is needed.
				isMissing = false;
			}

			return isMissing;
		}

		private static DateTime GetRemoteFileTimestamp(string remoteFileUrl)
		{
			// Look at last modified date for DB files.
			WebRequest request = WebRequest.Create(remoteFileUrl);
			// HEAD returns headers only, so no file body is downloaded.
			request.Method = "HEAD";

		    DateTime lastModified;
			// The using block disposes the response on both returns.
			using (WebResponse response = request.GetResponse())
			{
				string fileLastModifiedUtc = response.Headers["Last-Modified"];
				// A missing or unparsable header gives DateTime.MinValue, which is never newer
				// than a local file. A failed HEAD request throws to the caller.
				if (DateTime.TryParse(fileLastModifiedUtc, out lastModified))
				{
					return lastModified;
				}
				return DateTime.MinValue;
			}
		}

		private void radAlignMode_CheckedChanged(object sender, EventArgs e)
		{
			// Both the cleared and the newly checked radio raise CheckedChanged. Filtering on
			// Checked gives one update per switch.
			if ((sender as RadioButton).Checked)
			{
				UIEvents.RaiseUIEvent("UpdateAlignMode");
			}
		}

		private void findToolStripComboBox_TextChanged(object sender, EventArgs e)
		{
			// Assigning Text raises TextChanged again. A result of ten or more characters goes
			// through getBarcode a second time, and the cycle ends only when the text stops
			// changing.
			if (findToolStripComboBox.Text.Trim().Length >= 10)
			{
				findToolStripComboBox.Text = BarcodeHelper.getBarcode(findToolStripComboBox.Text.Trim());
			}
		}

		// Override the automatic align settings
		private void check_OverWrite_CheckedChanged(object sender, EventArgs e)
		{
			// Turning Override on only enables Offset and Centered. The mode changes when one of
			// them is picked.
			if (check_OverWrite.Checked == true)
			{
				radOffset.Enabled = true;
				radCenter.Enabled= true;
				return;
			}
			else
			{
				radOffset.Enabled = false;
				radCenter.Enabled = false;

				// Falling back to Automatic raises its own CheckedChanged, so UpdateAlignMode can
				// run twice on this path.
				if (radCenter.Checked == true)
				{
					radCenter.Checked = false;
					radAuto.Checked = true;
				}
				if (radOffset.Checked == true)
				{
					radOffset.Checked = false;
					radAuto.Checked = true;
				}

			}
			UIEvents.RaiseUIEvent("UpdateAlignMode");
		}

		public void updateLPScreenSymmetry()
		{
			if (Light_performanceFeature != null)
			{
				// The cast expects the cached field to hold a Light_performance, and both places
				// that fill it store one.
				Light_performance LpFeatuare = (Light_performance)Light_performanceFeature;
				LpFeatuare.updateCompareScreenSymSettings();
			}
		}

		private void ChangeLPEnableStatus(bool enable)
		{
			// The left spine button and the setting always change together.
			leftSpine1.EnableLPButton(enable);
			gpConfig.Settings.EnableLPFeatures = enable;

			// Disabling also switches off DoLPAfterCapture and saves it. Enabling does not restore
			// it.
			if (enable == false && gpConfig.Settings.DoLPAfterCapture == true)
			{
				gpConfig.Settings.DoLPAfterCapture = false;
				gpConfig.Settings.SaveConfig("DoLPAfterCapture", "False");

			}
		}

		public void UpdateAdminFeature()
		{
			// Clearing the cache forces a new Administration instance. Because it differs from
			// CurrentFeature, the panels are rebuilt even if Administration is shown.
			administrationFeature = null;
			// The raised action still needs a logged-in user, because the dispatcher checks that
			// first.
			UIEvents.RaiseUIEvent("Administration");
		}

        public void OpenFendevoWizard()
        {
			leftSpine1.JumpToNewCapture();
            // Each call opens a new modeless wizard window that shares the form's five managers.
            new WizardForm(m_CaptureManager, m_CameraManager, m_AutoAlignManager, m_IsiDeviceManager, m_LPManager).Show();
        }

        private void fendevoUpdateHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
          // Besides the item being hidden elsewhere, the handler itself refuses every code other
          // than NY02.
          if (Config.LocationCode == "NY02")
          {
            new GPUpdateHistoryForm(m_IsiDeviceManager, m_AutoAlignManager, m_CaptureManager, m_CameraManager).Show();
          }
          else
          {
            MessageBox.Show("This feature is not available for this location", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
          }
        }

        private void findButton2_Click(object sender, EventArgs e)
        {
            string txt = toolStripCustomSearch.Text.Trim();
            // The custom search dialog gets the text along with four of the shared managers and is
            // owned by this form.
            CustomeSearchDialog dlg = new CustomeSearchDialog(txt, m_IsiDeviceManager, m_CaptureManager, m_CameraManager, m_AutoAlignManager);
            dlg.Show(this);
        }

        private void secondaryCameraControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hosts the control in a plain 650 x 400 window and gives it the primary imaging
            // control.
            Form SecFrame = new Form();
            SecondaryCameraControl SecCam = new SecondaryCameraControl(icImagingControl1);
            SecFrame.Controls.Add(SecCam);
            SecFrame.Height = 400;
            SecFrame.Width = 650;
            SecFrame.Show();       
        }

	  private void ExtandPrimView_Click(object sender, EventArgs e)
	  {
		    // The stored zoom is ten times the factor: 0.19 gives 1.9 and returns, while 0.59
		    // gives 5.9 and saves.
		    if (icImagingControl1.LiveDisplayZoomFactor * 10 <= 1.9)
		      return;

		    if (icImagingControl2.Visible == true)
		    {
		      // AutoScrollPosition reads negative but is assigned positive. A view scrolled 120
		      // pixels right reads -120 and is stored as 120.
		      gpConfig.Settings.SecCameraScrollX = icImagingControl2.AutoScrollPosition.X * -1;
		      gpConfig.Settings.SecCameraScrollY = icImagingControl2.AutoScrollPosition.Y * -1;
		    }

		    if (icImagingControl1.Visible == true)
		    {
		      gpConfig.Settings.PriCameraScrollX = icImagingControl1.AutoScrollPosition.X * -1;
		      gpConfig.Settings.PriCameraScrollY = icImagingControl1.AutoScrollPosition.Y * -1;
            }
            // Saves whichever scroll positions were copied above; with neither control visible,
            // the stored values are saved unchanged.
            gpConfig.Settings.SaveConfig();
	  }

    private void icImagingControl1_ImageAvailable(object sender, ICImagingControl.ImageAvailableEventArgs e)
    {
      try
      {
        CurrentBuffer = null;
        CurrentBuffer = icImagingControl1.ImageBuffers[e.bufferIndex];

        // The primary crop is the 2048 x 1450 region starting at (292, 302), so it ends at (2340,
        // 1752), inside a 2592 x 1944 frame. The origin can move at most to (544, 494) before the
        // region runs past the frame edge.
        rec.X = 292;     
        rec.Y = 302;
        rec.Width = Convert.ToInt32(2048);
        rec.Height = Convert.ToInt32(1450);
      
        output = new Bitmap((int)rec.Width, (int)rec.Height);

        using (Graphics g = Graphics.FromImage(output))
          g.DrawImage(CurrentBuffer.Bitmap, new Rectangle(0, 0, 2048, 1450), rec, GraphicsUnit.Pixel);
         // The control displays the whole buffer; the crop exists only in output.
         icImagingControl1.DisplayImageBuffer(CurrentBuffer);
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex.Message);
      }
    }

    private void icImagingControl2_ImageAvailable(object sender, ICImagingControl.ImageAvailableEventArgs e)
    {
      try
      {
        // Get the image data from the buffer
        CurrentBuffer = null;
        CurrentBuffer = icImagingControl2.ImageBuffers[e.bufferIndex];

        // The secondary crop is the same 2048 x 1450 size, starting at (502, 432) and ending at
        // (2550, 1882). Only 42 pixels of room are left to the right and 62 below in a 2592 x 1944
        // frame.
        rec.X = 502;
        rec.Y = 432;
        rec.Width = Convert.ToInt32(2048);
        rec.Height = Convert.ToInt32(1450);
   
        output = new Bitmap((int)rec.Width, (int)rec.Height);
        using (Graphics g = Graphics.FromImage(output))
          g.DrawImage(CurrentBuffer.Bitmap, new Rectangle(0, 0, 2048, 1450), rec, GraphicsUnit.Pixel);
      
        // As with the primary handler, the full buffer is displayed and the crop exists only in
        // output.
        icImagingControl2.DisplayImageBuffer(CurrentBuffer);
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex.Message);
      }
    }

    //for secondary view
    private Bitmap SecCrop(Bitmap MyBitmap, EdgeDetect Detector)
    {
      Rectangle imageCropRectangle = new Rectangle();

      Point pt = Detector.GetDiamondCenter();

      // The crop adds 10% around the detected range. With centre x 1000 and range 400, X is 780
      // and the width 440, covering 780 to 1220.
      imageCropRectangle.X = pt.X - Convert.ToInt32(Detector.Get_X_range() / 2 * 1.10);
      imageCropRectangle.Y = Detector.GetDiamondCenter().Y - Convert.ToInt32(Detector.Get_Y_range() / 2 * 1.10);
      imageCropRectangle.Width = Convert.ToInt32(Detector.Get_X_range() * 1.10);
      imageCropRectangle.Height = Convert.ToInt32(Detector.Get_Y_range() * 1.10);
      Bitmap bmap = new Bitmap(imageCropRectangle.Width, imageCropRectangle.Height);

      using (Graphics g = Graphics.FromImage(bmap))
      {
        g.DrawImage(MyBitmap, new Rectangle(0, 0, bmap.Width, bmap.Height), imageCropRectangle, GraphicsUnit.Pixel);
      }

      return bmap;
    }

    /// <summary>
    /// Builds a GN certificate PDF for one record and writes it to the certificate share, replacing
    /// any file of the same name.
    /// </summary>
    private void GenerateGNReport(ALRELIA.GP.Logic.Entities.GPRecord gpRecord)
    {
      // Fetches the LP data by diamond code. Its nine raw images fill slots 0 to 8 and the
      // overlays fill the slots from 9 on, as in the queue job, and the images then feed the glow
      // GIF.
      LPData lpdData = DataManager.getLPData(gpRecord.DiamondCode);
      Bitmap[] bmpArr = new Bitmap[17];

      for (int i = 0; i < 9; i++)
      {
         bmpArr[i] = lpdData.getRawImage(i);
      }

      if (!Directory.Exists("C:\\Fendevo\\Bmp\\" + gpRecord.StoneNumber + "\\"))
              Directory.CreateDirectory("C:\\Fendevo\\Bmp\\" + gpRecord.StoneNumber + "\\");
          // Overlay images go to the stone's folder, where the overlay bitmap is read back further
          // down.
          Bitmap[] res = ALRELIA.GP.gpIsiDevice.LPManager.getAllOverlayImagesMT(bmpArr, "C:\\Fendevo\\Bmp\\" + gpRecord.StoneNumber + "\\");
          for (int i = 0; i < res.Length; i++) bmpArr[i + 9] = res[i];

          ALRELIA.GP.gpIsiDevice.LPManager.GenerateGlowGIF(bmpArr, gpRecord.StoneNumber);

          #region Formulate Certificate
          Dictionary<string, string> fieldsDict = new Dictionary<string, string>();
          // MMMM writes the full month name for the current culture, and dd pads the day to two
          // digits.
          fieldsDict.Add("Date", DateTime.Now.ToString("MMMM dd, yyyy"));
          fieldsDict.Add("Fendevo_ID", gpRecord.DiamondCode);
          // Two decimals always: 1.5 becomes "1.50 carat(s)".
          fieldsDict.Add("Weight", gpRecord.Weight.ToString("0.00") + " carat(s)");
          fieldsDict.Add("Shape", gpRecord.ShapeName);
          // The light return scale text goes onto the certificate as is, and it also picks the
          // gauge image below.
          fieldsDict.Add("Light Return", lpdData.LightReturnScale);
          // Round stones join the two diameters with a hyphen, as in "6.45-6.48x3.98mm". Other
          // shapes use "x" throughout.
          if (gpRecord.ShapeName.Contains("Round"))
          {
              fieldsDict.Add("Measurements", gpRecord.Dimension1.ToString("0.00") + "-" + gpRecord.Dimension2.ToString("0.00") + "x" + gpRecord.Depth.ToString("0.00") + "mm");
          }
          else
          {
              fieldsDict.Add("Measurements", gpRecord.Dimension1.ToString("0.00") + "x" + gpRecord.Dimension2.ToString("0.00") + "x" + gpRecord.Depth.ToString("0.00") + "mm");
          }

          if (!String.IsNullOrEmpty(gpRecord.ReportLab))  // Reference number is ReportLab + CertNo
          {
              // With a lab name, the reference reads lab, a space, then the certificate number;
              // otherwise it is the stone number.
              fieldsDict.Add("Reference_No", gpRecord.ReportLab + " " + gpRecord.CertNo);
          }
          else
          {
              fieldsDict.Add("Reference_No", gpRecord.StoneNumber);
          }

          MemoryStream certStream = new MemoryStream();
          iTextSharp.text.Image fire = iTextSharp.text.Image.GetInstance(gpRecord.GpImage, System.Drawing.Imaging.ImageFormat.Bmp);
          Bitmap bmp1 = (Bitmap)Bitmap.FromFile("C:\\Fendevo\\Bmp\\" + gpRecord.StoneNumber + "\\" + gpRecord.StoneNumber + ".bmp");
          iTextSharp.text.Image overlay = iTextSharp.text.Image.GetInstance(bmp1, System.Drawing.Imaging.ImageFormat.Bmp);

		  string filePath = @"\\certserver.example\Shares\360GPStills\";
		  string strGPPath = filePath + gpRecord.StoneNumber + ".jpg";
		  
		  // Copy the bitmap so the file doesn't stay locked
		  Bitmap returnbmp;
		  using (Bitmap bmp2 = new Bitmap(strGPPath))
		  {
			  returnbmp = new Bitmap(bmp2);
		  }

		  iTextSharp.text.Image still = iTextSharp.text.Image.GetInstance(returnbmp, System.Drawing.Imaging.ImageFormat.Bmp);

          string FireScale = "";
          // Only these four values are matched, case-insensitively. Any other value leaves
          // FireScale empty, and the Bitmap constructor throws.
          switch (lpdData.LightReturnScale.ToUpper())
          {
              case "EXCELLENT":
                  FireScale = @"C:\Fendevo 5\Images\light-performance-guage-excellent.bmp";
                  break;
              case "VERY GOOD":
                  FireScale = @"C:\Fendevo 5\Images\light-performance-guage-very-good.bmp";
                  break;
              case "GOOD":
                  FireScale = @"C:\Fendevo 5\Images\light-performance-guage-good.bmp";
                  break;
              case "FAIR":
                  FireScale = @"C:\Fendevo 5\Images\light-performance-guage-fair.bmp";
                  break;
          }
          Bitmap scalebmp;
          using (Bitmap bmp = new Bitmap(FireScale))
          {
              scalebmp = new Bitmap(bmp);
          }
          iTextSharp.text.Image scale = iTextSharp.text.Image.GetInstance(scalebmp, System.Drawing.Imaging.ImageFormat.Bmp);

          iTextSharp.text.Image G1;
          iTextSharp.text.Image G2;
          iTextSharp.text.Image G3;
          iTextSharp.text.Image G4;
          Bitmap outbmp;
          // The first match wins: round, princess, emerald or asscher, cushion, then Other. Each
          // image is copied so its file is not held open.
          if (gpRecord.ShapeName.ToLower().Contains("round"))
          {
              using (Bitmap bmp = new Bitmap(@"C:\Fendevo 5\Images\Round Scale\EX.bmp"))
              {
                  outbmp = new Bitmap(bmp);
              }
              G1 = iTextSharp.text.Image.GetInstance(outbmp, System.Drawing.Imaging.ImageFormat.Bmp);

              using (Bitmap bmp = new Bitmap(@"C:\Fendevo 5\Images\Round Scale\VG.bmp"))
              {
                  outbmp = new Bitmap(bmp);
              }
              G2 = iTextSharp.text.Image.GetInstance(outbmp, System.Drawing.Imaging.ImageFormat.Bmp);

              using (Bitmap bmp = new Bitmap(@"C:\Fendevo 5\Images\Round Scale\G.bmp"))
              {
                  outbmp = new Bitmap(bmp);
              }
              G3 = iTextSharp.text.Image.GetInstance(outbmp, System.Drawing.Imaging.ImageFormat.Bmp);

              using (Bitmap bmp = new Bitmap(@"C:\Fendevo 5\Images\Round Scale\F.bmp"))
              {
                  outbmp = new Bitmap(bmp);
              }
              G4 = iTextSharp.text.Image.GetInstance(outbmp, System.Drawing.Imaging.ImageFormat.Bmp);
          }
          else if (gpRecord.ShapeName.ToLower().Contains("princess"))
          {
              using (Bitmap bmp = new Bitmap(@"C:\Fendevo 5\Images\Princess Scale\EX.bmp"))
              {
                  outbmp = new Bitmap(bmp);
              }
              G1 = iTextSharp.text.Image.GetInstance(outbmp, System.Drawing.Imaging.ImageFormat.Bmp);

              using (Bitmap bmp = new Bitmap(@"C:\Fendevo 5\Images\Princess Scale\VG.bmp"))
              {
                  outbmp = new Bitmap(bmp);
              }
              G2 = iTextSharp.text.Image.GetInstance(outbmp, System.Drawing.Imaging.ImageFormat.Bmp);

              using (Bitmap bmp = new Bitmap(@"C:\Fendevo 5\Images\Princess Scale\G.bmp"))
              {
                  outbmp = new Bitmap(bmp);
              }
              G3 = iTextSharp.text.Image.GetInstance(outbmp, System.Drawing.Imaging.ImageFormat.Bmp);

              using (Bitmap bmp = new Bitmap(@"C:\Fendevo 5\Images\Princess Scale\F.bmp"))
              {
                  outbmp = new Bitmap(bmp);
              }
              G4 = iTextSharp.text.Image.GetInstance(outbmp, System.Drawing.Imaging.ImageFormat.Bmp);
          }
          else if (gpRecord.ShapeName.ToLower().Contains("emerald") || gpRecord.ShapeName.ToLower().Contains("asscher"))
          {
              using (Bitmap bmp = new Bitmap(@"C:\Fendevo 5\Images\EM AS Scale\EX.bmp"))
              {
                  outbmp = new Bitmap(bmp);
              }
              G1 = iTextSharp.text.Image.GetInstance(outbmp, System.Drawing.Imaging.ImageFormat.Bmp);

              using (Bitmap bmp = new Bitmap(@"C:\Fendevo 5\Images\EM AS Scale\VG.bmp"))
              {
                  outbmp = new Bitmap(bmp);
              }
              G2 = iTextSharp.text.Image.GetInstance(outbmp, System.Drawing.Imaging.ImageFormat.Bmp);

              using (Bitmap bmp = new Bitmap(@"C:\Fendevo 5\Images\EM AS Scale\G.bmp"))
              {
                  outbmp = new Bitmap(bmp);
              }
              G3 = iTextSharp.text.Image.GetInstance(outbmp, System.Drawing.Imaging.ImageFormat.Bmp);

              using (Bitmap bmp = new Bitmap(@"C:\Fendevo 5\Images\EM AS Scale\F.bmp"))
              {
                  outbmp = new Bitmap(bmp);
              }
              G4 = iTextSharp.text.Image.GetInstance(outbmp, System.Drawing.Imaging.ImageFormat.Bmp);
          }
          else if (gpRecord.ShapeName.ToLower().Contains("cushion"))
          {
              using (Bitmap bmp = new Bitmap(@"C:\Fendevo 5\Images\Cushion Scale\EX.bmp"))
              {
                  outbmp = new Bitmap(bmp);
              }
              G1 = iTextSharp.text.Image.GetInstance(outbmp, System.Drawing.Imaging.ImageFormat.Bmp);

              using (Bitmap bmp = new Bitmap(@"C:\Fendevo 5\Images\Cushion Scale\VG.bmp"))
              {
                  outbmp = new Bitmap(bmp);
              }
              G2 = iTextSharp.text.Image.GetInstance(outbmp, System.Drawing.Imaging.ImageFormat.Bmp);

              using (Bitmap bmp = new Bitmap(@"C:\Fendevo 5\Images\Cushion Scale\G.bmp"))
              {
                  outbmp = new Bitmap(bmp);
              }
              G3 = iTextSharp.text.Image.GetInstance(outbmp, System.Drawing.Imaging.ImageFormat.Bmp);

              using (Bitmap bmp = new Bitmap(@"C:\Fendevo 5\Images\Cushion Scale\F.bmp"))
              {
                  outbmp = new Bitmap(bmp);
              }
              G4 = iTextSharp.text.Image.GetInstance(outbmp, System.Drawing.Imaging.ImageFormat.Bmp);
          }
          else
          {
              using (Bitmap bmp = new Bitmap(@"C:\Fendevo 5\Images\Other Scale\EX.bmp"))
              {
                  outbmp = new Bitmap(bmp);
              }
              G1 = iTextSharp.text.Image.GetInstance(outbmp, System.Drawing.Imaging.ImageFormat.Bmp);

              using (Bitmap bmp = new Bitmap(@"C:\Fendevo 5\Images\Other Scale\VG.bmp"))
              {
                  outbmp = new Bitmap(bmp);
              }
              G2 = iTextSharp.text.Image.GetInstance(outbmp, System.Drawing.Imaging.ImageFormat.Bmp);

              using (Bitmap bmp = new Bitmap(@"C:\Fendevo 5\Images\Other Scale\G.bmp"))
              {
                  outbmp = new Bitmap(bmp);
              }
              G3 = iTextSharp.text.Image.GetInstance(outbmp, System.Drawing.Imaging.ImageFormat.Bmp);

              using (Bitmap bmp = new Bitmap(@"C:\Fendevo 5\Images\Other Scale\F.bmp"))
              {
                  outbmp = new Bitmap(bmp);
              }
              G4 = iTextSharp.text.Image.GetInstance(outbmp, System.Drawing.Imaging.ImageFormat.Bmp);
          }
          // Relative paths resolve against the process working directory.
          iTextSharp.text.Image QRCode = iTextSharp.text.Image.GetInstance(new FileStream("images/QR_sample.PNG", FileMode.Open, FileAccess.Read, FileShare.Read));
          PDFWriter.CreatePDFCert_GNBlueCert("images/Fendevo Certificate of Identification - GN form.pdf", certStream, fieldsDict, fire, still, overlay, scale, G1, G2, G3, G4, QRCode);
          #endregion

          #region writing pdf to the desktop
          byte[] bytes = certStream.ToArray();

          // The file name joins the stone number and the diamond code with a hyphen.
          string Pdfpath = "\\\\certserver.example\\Shares\\FendeVoCertificates\\" + gpRecord.StoneNumber + "-" + gpRecord.DiamondCode + ".pdf";
          if (File.Exists(Pdfpath))
              File.Delete(Pdfpath);

          FileStream fs = new FileStream(Pdfpath, FileMode.Create, FileAccess.ReadWrite);
          fs.Write(bytes, 0, bytes.Length);
          fs.Close();
          #endregion
    }

    #region [   SetOverlayBitmap   ]

    /// <summary>
    /// The overlay position is changed only while live video is stopped. The previous running state
    /// is restored afterwards.
    /// </summary>
    private void EnableOverlayBitmapAtPath(PathPositions pos, bool enabled)
    {
      bool start = icImagingControl1.LiveVideoRunning;
      if (start)
      {
        icImagingControl1.LiveStop();
      }
      PathPositions selectedOvlPath = icImagingControl1.OverlayBitmapPosition;
      if (enabled)
      {
        icImagingControl1.OverlayBitmapPosition = PathPositions.Device;
      }
      else
      {
        icImagingControl1.OverlayBitmapPosition = PathPositions.None;
      }

      if (start)
      {
        // Restarting live video raises LivePrepared, which redraws the red box when the Device
        // path is on.
        icImagingControl1.LiveStart();
      }
    }

    private void icImagingControl1_LivePrepared(object sender, EventArgs e)
    {
      // OverlayBitmapPosition is a flag set, so the Device bit is tested with a mask. The box is
      // redrawn each time live video starts.
      if (icImagingControl1.DeviceValid && (icImagingControl1.OverlayBitmapPosition & PathPositions.Device) != 0)
      {
         SetupOverlay(icImagingControl1.OverlayBitmapAtPath[PathPositions.Device]);
      }
    }

    private void SetupOverlay(OverlayBitmap ob)
    {
           ob.Enable = false;
           ob.Enable = true;
    // Config.PriLaserHole_X and _Y hold the box's corner. button1 sets them from its text boxes
    // and redraws at once.
    int LaserHole_x = Config.PriLaserHole_X;
    int LaserHole_y = Config.PriLaserHole_Y;

    int x1, y1, x2, y2;
      x1 = Math.Abs(LaserHole_x);
      y1 = Math.Abs(LaserHole_y);
      // DrawFrameRect takes two corners, not a size. A hole at (100, 80) gives a 20-pixel box from
      // (100, 80) to (120, 100).
      x2 = Math.Abs(LaserHole_x + 20);
      y2 = Math.Abs(LaserHole_y + 20);

    ob.DrawFrameRect(Color.Red, x1, y1, x2, y2);
     }

    /// <summary>
    /// Like EnableOverlayBitmapAtPath, this stops live video around the change.
    /// </summary>
    private void setOverlayBitmapColorModes(OverlayColorModes mode)
    {
      bool start = icImagingControl1.LiveVideoRunning;
      if (start)
      {
        icImagingControl1.LiveStop();
      }
      // Load calls this once with BestFit, before any live start in this form.
      icImagingControl1.OverlayBitmapAtPath[PathPositions.Device].ColorMode = mode;
        
      if (start)
      {
        icImagingControl1.LiveStart();
      }
    }

    #endregion

    private void SecViewZoomInBtn_Click(object sender, EventArgs e)
    {
        try
        {
          // Zoom In needs the primary view to be both visible and live; otherwise the click
          // changes nothing.
          if (icImagingControl1.Visible && icImagingControl1.LiveVideoRunning == true)
          {
             icImagingControl1.LiveDisplayDefault = false;
             LaserManager.SetPowerLevel(500);
             ZoomFactor = 5.9f;
             // ZoomFactor holds ten times the display zoom, so 5.9 gives 0.59. The laser power is
             // fixed at 500 while zoomed in.
             icImagingControl1.LiveDisplayZoomFactor = (float)ZoomFactor / 10;
             icImagingControl1.AutoScroll = true;
            // Restores the primary scroll position that ExtandPrimView saved.
            icImagingControl1.AutoScrollPosition = new Point(gpConfig.Settings.PriCameraScrollX, gpConfig.Settings.PriCameraScrollY);
             // Turns on the Device overlay path, so the red box is drawn when live video restarts
             // inside that call.
             EnableOverlayBitmapAtPath(PathPositions.Device, true);
          }
        }
        catch (Exception ex)
        {
          MessageBox.Show("");
        }
    }

    private void SecViewZoomOuBtn_Click(object sender, EventArgs e)
    {
      // Zoom Out runs whenever the primary view is visible, whether live video is running or not.
      if (icImagingControl1.Visible == true)
      {
        icImagingControl1.LiveDisplayDefault = false;
        LaserManager.SetPowerLevel(gpConfig.Settings.PowerLevel);
        ZoomFactor = 1.9f;
        // Zooming out restores the configured power, a display zoom of 0.19 and a fixed view
        // offset.
        icImagingControl1.LiveDisplayZoomFactor = (float)ZoomFactor / 10;
        icImagingControl1.ScrollbarsEnabled = false;
        icImagingControl1.LiveDisplayPosition = new Point(-58, -40);
        EnableOverlayBitmapAtPath(PathPositions.Device, false);
      }
    }

    private void ShowCalibration()
    {
      // Waits half a second, then looks for today's calibration image.
      System.Threading.Thread.Sleep(500);
      bool exist;
      GPRecord stonerecord = null;

      // The file name uses today's short date with '/' turned into '-', so it depends on the
      // system's date format.
      exist = File.Exists(@"C:\Fendevo\temp\Calibration" + DateTime.Now.ToShortDateString().Replace('/', '-') + ".bmp");

      // With no saved image for today, nothing is shown.
      if (exist == true)
      {
            stonerecord = null;

        if (Config.LocationCode == "NY02")
        {
          return;
        }

        string Barcode = "Calib" + gpConfig.Settings.ScannerSerialNumber;
        gpConfig.Logging.LogMessage("Finding Calin record for : " + Barcode); 
        if (stonerecord == null) stonerecord = DataManager.GetGPRecord(Barcode);
        Barcode = "CalibRecord" + Config.LocationCode;
        if (stonerecord == null)
          stonerecord = DataManager.GetGPRecord(Barcode);
        // The whole if/else chain below is the body of this null check. The lookup order is
        // serial, then location, then fixed names.
        if (stonerecord == null)
          if (Config.LocationCode == "FJD1")
          {
            stonerecord = DataManager.GetGPRecord("CaliRecord_FJD1");
          }
          else if (Config.LocationCode == "VKJ1")
          {
            stonerecord = DataManager.GetGPRecord("CaliRecordVKJ1");
          }
          else if (Config.LocationCode == "EXD1")
          {
            stonerecord = DataManager.GetGPRecord("CalibrationRecord_EXD1");
          }
          else
          {
            stonerecord = DataManager.GetGPRecord("CalibrationRecord");
          }
        if (stonerecord == null)
        {
          return;
        }
        // The stored record's image and feature counts form the reference item. The fresh photo,
        // processed below, becomes the item to match.
        ALRELIA.GP.GPMATCH.GPMATCH.SourceItem item1 = new ALRELIA.GP.GPMATCH.GPMATCH.SourceItem((Bitmap)stonerecord.GpImage, stonerecord.NbNeurons, stonerecord.DistinctRays, stonerecord.DistinctShadows, stonerecord.NbBlocks8, stonerecord.DistinctAngles);
        Bitmap tmpScreenBMP = (Bitmap)Bitmap.FromFile(@"C:\Fendevo\temp\Calibration" + DateTime.Now.ToShortDateString().Replace('/', '-') + ".bmp");
        // The saved screen image is processed at the raw power of the configured level before
        // being matched against the stored record.
        Bitmap ProcessedPhoto = BitmapManager._ISiProcessImage(tmpScreenBMP, LaserManager.RawPowerLevel(gpConfig.Settings.PowerLevel), 0);

        ALRELIA.GP.GPMATCH.GPMATCH.SourceItem item2 = new ALRELIA.GP.GPMATCH.GPMATCH.SourceItem(ProcessedPhoto);

        // Rectangles and shadows for the new photo are built before scoring, with the shadows at
        // the tolerance of the record's shape category.
        item2.CalculateRects();
        item2.CreateAllShadows(Config.getTolerance(stonerecord.ShapeCatName));
        MemoryStream ms = new MemoryStream();
        ProcessedPhoto.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
        byte[] bytes = new byte[Logic.Managers.ConfigManager.BitmapExtraBytes.Length + ms.Length];
        Logic.Managers.ConfigManager.BitmapExtraBytes.CopyTo(bytes, 0);
        ms.ToArray().CopyTo(bytes, Logic.Managers.ConfigManager.BitmapExtraBytes.Length);
        // The score takes the new photo first and the stored record second. The dialog receives
        // them in the same order, along with the record and the score.
        int iScore = AutoAlignManager.GetOneToOneScore_Yu(item2, item1);

        ALRELIA.GP.Main.Dialogs.CompareDialog dlg1 = new Dialogs.CompareDialog(item2, item1, stonerecord, iScore, true, false);
        // The dialog is modal, so startup waits until the operator closes the comparison.
        dlg1.ShowDialog();
      }
    }

    private void rFIDAppToolStripMenuItem_Click(object sender, EventArgs e)
    {
       new RFIDScreen(m_IsiDeviceManager, m_AutoAlignManager, m_CameraManager, m_CaptureManager, m_LPManager).Show();
    }

    private void fendevoVerificationHistoryToolStripMenuItem_Click(object sender, EventArgs e)
    {
      new GetVerificationResultFromGlobal().Show();
    }

    private void dailyHistoryCheckingToolToolStripMenuItem_Click(object sender, EventArgs e)
    {
      new DailyCountTool().Show();
    }

    private void GenerateLPReport_Click(object sender, EventArgs e)
    {
      // The handler checks NY02 again, so at other codes the click does nothing.
      if (Config.LocationCode == "NY02" )
      new ALRELIA.GP.Main.Features.GenerateLightPerformaceReport().Show();
    }

    private void GenerateBatchBlueScintImage_Click(object sender, EventArgs e)
    {
        new BatchGenerateBlueSC().Show();
    }

    private void ExportLightPerformaceReport_Click(object sender, EventArgs e)
    {
       new ExportLightPerformanceReport().Show();
    }

    private void GenerateGNLightPerformanceCert_Click(object sender, EventArgs e)
    {
        new GenerateGNLPCert().Show();
    }

	  private void GenerateRDILightPerformanceCert_Click(object sender, EventArgs e)
	  {
	  new RDILPReport().Show();
	  }

	  private void FendevoAdminSetting_Click(object sender, EventArgs e)
	  {
	    new FendevoAdminLogin().Show();
	  }

	 private void  CompairFendevo_Click(object sender, EventArgs e)
	 {
       new CompareFendevo().Show();
	 }

    private void btnZoomIn_Click(object sender, EventArgs e)
    {  
    
    }

	private void btnZoomOut_Click(object sender, EventArgs e)
	{

	}

    #region------Gimble_Control------

    private void PitchPosibutton_Click(object sender, EventArgs e)
    {
      // int.Parse throws on empty or non-numeric text, and nothing in this handler catches it.
      int step = int.Parse(GimbleStepTextBox.Text.Trim());

      if (step < 0)
      {
        MessageBox.Show("Step cannot be Negative");
        return;
      }

      // The cast to sbyte wraps outside -128..127 without an error. A step of 200 becomes -56,
      // which moves the stage the other way, so entries must stay within 0..127. Pitch uses the
      // second argument of MoveMotor and roll uses the first.
      IsiDeviceManager.MoveMotor((sbyte)0, (sbyte)step);
    }

    private void RollNegbutton_Click(object sender, EventArgs e)
    {
      int step = int.Parse(GimbleStepTextBox.Text.Trim());
      if (step < 0)
      {
        MessageBox.Show("Step cannot be Negative");
        return;
      }
      // The value is negated before the cast, so 200 becomes -200, which wraps to 56.
      step = step*-1;
      // Roll uses the first MoveMotor argument, so with the designer default of 2 this sends -2.
      IsiDeviceManager.MoveMotor((sbyte)step, (sbyte)0);
    }

    private void PitchNegbutton_Click(object sender, EventArgs e)
    {
      int step = int.Parse(GimbleStepTextBox.Text.Trim());
      if (step < 0)
      {
        MessageBox.Show("Step cannot be Negative");
        return;
      }

      step = step*-1;
      // Negative pitch: a step of 2 is sent as -2 in the second argument.
      IsiDeviceManager.MoveMotor((sbyte)0, (sbyte)step);
    }

    private void RollPosibutton_Click(object sender, EventArgs e)
    {
      int step = int.Parse(GimbleStepTextBox.Text.Trim());
      if (step < 0)
      {
        MessageBox.Show("Step cannot be Negative");
        return;
      }

      // Positive roll: a step of 2 is sent as 2 in the first argument.
      IsiDeviceManager.MoveMotor((sbyte)step, (sbyte)0);
    }

    #endregion

    #region ------ M2.2.24 - Gimble Control/Reset ---------------
    private void lbl_ZeroPosition_Click(object sender, EventArgs e)
    {
      DialogResult res = MessageBox.Show("The Zero position of the Gimble Stage will be set. The Fendevo system will automatically recalibrate. Do you wish to continue?", "Set Gimble Zero Position", MessageBoxButtons.OKCancel);
      if (res == DialogResult.OK)
      {
        try
        {
          // Order: set zero, mark uncalibrated, then recalibrate.
          IsiDeviceManager.SetZeroPosition_Stage(true, true);
          IsiDeviceManager.SetCalibrated(false);
          // Passes false to ShowCalibration here, where startup passes true.
          m_IsiDeviceManager.ShowCalibration(false);
        }
        catch (Exception ex)
        {
          MessageBox.Show("Error: " + ex.Message, "Fendevo Error", MessageBoxButtons.OK,
                          MessageBoxIcon.Error);
        }
      }
    }
    #endregion

    #region--Trackpad------

    private void panel3_MouseMove(object sender, MouseEventArgs e)
    {
    
    }
    private void panel3_MouseDown(object sender, MouseEventArgs e)
    {
       
    }

    private void panel3_MouseLeave(object sender, EventArgs e)
    {
        
    }

    private void button1_Click(object sender, EventArgs e)
    {
     // int.Parse throws on non-numeric text. The box is redrawn at once on the current overlay.
     Config.PriLaserHole_X = int.Parse(txtRedBoxX.Text.Trim());
     Config.PriLaserHole_Y = int.Parse(txtRedBoxY.Text.Trim());

      // Get the overlaybitmap
     SetupOverlay(icImagingControl1.OverlayBitmapAtPath[PathPositions.Device]);
    }

    private void button3_Click(object sender, EventArgs e)
    {
      if (icImagingControl1.LiveVideoRunning) { icImagingControl1.LiveStop(); }
      if (icImagingControl2.LiveVideoRunning) { icImagingControl2.LiveStop(); }
      // Sets the camera zoom to 1.9, then reopens the primary camera with the offsets from txtSecX
      // and txtSecY. The designer hides these buttons and boxes.
      m_CameraManager.ZoomOut(1.9f);
      icImagingControl2.Visible = false;
      icImagingControl1.Visible = true;
      icImagingControl1.Device = gpConfig.Settings.PrimaryCameraName;
      int offsetx;
      int offsety = 0;
      int.TryParse(txtSecX.Text.Trim(), out offsetx);
      int.TryParse(txtSecY.Text.Trim(), out offsety);
      icImagingControl1.LiveDisplayPosition = new Point(offsetx, offsety);
      icImagingControl1.VideoFormat = "Y16 (2592x1944)";
      icImagingControl1.DeviceFrameRate = 15;
      icImagingControl1.LiveDisplayDefault = false;
      icImagingControl1.LiveStart();
      icImagingControl1.LiveCaptureContinuous = false;
    }

    private void button4_Click(object sender, EventArgs e)
    {
      if (icImagingControl1.LiveVideoRunning) { icImagingControl1.LiveStop(); }
      if (icImagingControl2.LiveVideoRunning) { icImagingControl2.LiveStop(); }
      m_CameraManager.ZoomOut(1.9f);
      icImagingControl2.Visible = false;
      icImagingControl1.Visible = true;
      // Opens the secondary camera through the primary control with the txtX and txtY offsets, the
      // same boxes that button2 saves as the primary settings.
      icImagingControl1.Device = gpConfig.Settings.SecondaryCameraName;
      int offsetx;
      int offsety = 0;
      int.TryParse(txtX.Text.Trim(), out offsetx);
      int.TryParse(txtY.Text.Trim(), out offsety);
      icImagingControl1.LiveDisplayPosition = new Point(offsetx, offsety);
      icImagingControl1.VideoFormat = "Y16 (2592x1944)";
      icImagingControl1.DeviceFrameRate = 15;
      icImagingControl1.LiveDisplayDefault = false;
      icImagingControl1.LiveStart();
      icImagingControl1.LiveCaptureContinuous = false;
    }

    private void button2_Click(object sender, EventArgs e)
    {
       int offsetx;
       int offsety = 0;
       int.TryParse(txtX.Text.Trim(), out offsetx);
       int.TryParse(txtY.Text.Trim(), out offsety);
       // Saved as the primary location that LoadCameraLiveView and startup read. TryParse failures
       // save 0.
       gpConfig.Settings.PrimaryCamXLocation = offsetx.ToString();
       gpConfig.Settings.PrimaryCamYLocation = offsety.ToString();
       gpConfig.Settings.SaveConfig();
    }

    #endregion
    #region-----LaserOnOff button-------
    private void btnLAsterOnOff_Click(object sender, EventArgs e)
    {
      // The button text follows the LaserOn setting: on leads to off, and off leads to on at live
      // view power.
      if (gpConfig.Settings.LaserOn)
      {
        IsiDeviceManager.TurnLaserOFF();
        Thread.Sleep(500);
        btnLAsterOnOff.Text = "Laser On";
      }
      else
      {
        IsiDeviceManager.TurnLaserOn();
        Thread.Sleep(500);
        IsiDeviceManager.SetLaserPower(gpConfig.Settings.LiveViewPowerLevel);
        btnLAsterOnOff.Text = "Laser Off";
      }
    }

    #endregion

    /// <summary>
    /// Seeds five admin settings only when their key is missing, so existing values are kept. One
    /// AdminSetting object is reused, with all four fields set before each insert. Errors are
    /// logged and ignored.
    /// </summary>
    private void CheckCreatingSettings()
    {
        try
		{
			// Creates the settings table if needed, before any key lookup.
			AdminSettingsController.CheckCreateDatabaseSettingTable();
			AdminSetting setting = new AdminSetting();

			// Following Boolean settings for print LP report after capture 
			if (!AdminSettingsController.KeyExist("PrintLPOnePageReport"))
			{
				// default setting is true as it was previous behaviour.
				setting.Key = "PrintLPOnePageReport";
				setting.Value = "True";
				setting.Description = "Settings for prinitng one page new LP report";
				// RecID values 1 to 5 are fixed, one per key.
				setting.RecID = 1;
				AdminSettingsController.InsertUpdateSettingKey(setting);
			}

			// Following Boolean settings for auto generate LP report
			if (!AdminSettingsController.KeyExist("AutoGenerateLPReport"))
			{
				// default setting is false as it is changed previous behaviour for other locations.
				setting.Key = "AutoGenerateLPReport";
				setting.Value = "False"; // For backward compatibility
				setting.Description = "Settings for Auto generating LP report";
				setting.RecID = 2;
				AdminSettingsController.InsertUpdateSettingKey(setting);
			}

			// This Integer settings for Tolerance for Step Cut
			if (!AdminSettingsController.KeyExist("StepCutTolerance"))
			{
				// default setting is 0
				setting.Key = "StepCutTolerance";
				setting.Value = "0";
				setting.Description = "Settings Tolerance for Step Cut matching";
				setting.RecID = 3;
				AdminSettingsController.InsertUpdateSettingKey(setting);
			}

			// Following Boolean settings for listing all matched on VerifyDetails
			if (!AdminSettingsController.KeyExist("ListAllMatchOnVerifyDetails"))
			{
				// default setting is false
				setting.Key = "ListAllMatchOnVerifyDetails";
				setting.Value = "False";
				setting.Description = "Listing all 4 Matches when opening details from verification history screen.";
				setting.RecID = 4;
				AdminSettingsController.InsertUpdateSettingKey(setting);
			}

			// Following Boolean settings enables ListAllMatch.
			if (!AdminSettingsController.KeyExist("ListAllMatch"))
			{
				// default setting is false
				setting.Key = "ListAllMatch";
				setting.Value = "False";
				setting.Description = "Listing all 4 Matches while Verifying Records.";
				setting.RecID = 5;
				AdminSettingsController.InsertUpdateSettingKey(setting);
			}

			// Any location code containing SIM also gets the location map table.
			if (Config.LocationCode.Contains("SIM"))
			{
			   // The table check runs for any code containing SIM, after the five keys.
			   AdminSettingsController.CheckCreateDBLocationMap();
			}
		}
		catch (Exception ex)
		{
			gpConfig.Logging.LogException(ex);
		}
    }

		/// <summary>
		/// Designer layout. Events wired here include Load, FormClosing and LivePrepared.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.loginAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.actionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fendevoRegistrationWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reportLostStolenDiamondToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fendevoMotorControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fendevoUpdateHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.secondaryCameraControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rFIDAppToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fendevoVerificationHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dailyHistoryCheckingToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gPlookHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.onlineUserManualPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CheckSoftwareUpdate = new System.Windows.Forms.ToolStripMenuItem();
			this.GNReportGenerationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutFendevoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.GenerateLPReport = new System.Windows.Forms.ToolStripMenuItem();
			this.GenerateBatchBlueScintImage = new System.Windows.Forms.ToolStripMenuItem();
			this.ExportLightPerformaceReport = new System.Windows.Forms.ToolStripMenuItem();
			this.findButton = new System.Windows.Forms.ToolStripButton();
			this.findToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.findButton2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripCustomSearch = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.leftSpine1 = new LeftSpine();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.login_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.ChangeLogin = new System.Windows.Forms.ToolStripButton();
			this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
			this.provider_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.version_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
			this.connectedStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.SerialNumberLable = new System.Windows.Forms.ToolStripStatusLabel();
			this.GenerateGNLightPerformanceCert = new System.Windows.Forms.ToolStripMenuItem();
			this.GenerateRDILightPerformanceCert = new System.Windows.Forms.ToolStripMenuItem();
			this.FendevoAdminSetting = new System.Windows.Forms.ToolStripMenuItem();
			this.CompairFendevo = new System.Windows.Forms.ToolStripMenuItem();
			this.rightPanel = new System.Windows.Forms.Panel();
			this.btnLAsterOnOff = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.txtSecY = new System.Windows.Forms.TextBox();
			this.txtSecX = new System.Windows.Forms.TextBox();
			this.button4 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.txtY = new System.Windows.Forms.TextBox();
			this.txtX = new System.Windows.Forms.TextBox();
			this.txtZoomFactor = new System.Windows.Forms.TextBox();
			this.txtRedBoxY = new System.Windows.Forms.TextBox();
			this.txtRedBoxX = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.GimbleStepTextBox = new System.Windows.Forms.TextBox();
			this.PitchPosibutton = new System.Windows.Forms.Button();
			this.RollPosibutton = new System.Windows.Forms.Button();
			this.RollNegbutton = new System.Windows.Forms.Button();
			this.PitchNegbutton = new System.Windows.Forms.Button();
			this.SecViewZoomOuBtn = new System.Windows.Forms.Button();
			this.SecViewZoomInBtn = new System.Windows.Forms.Button();
			this.ExtandPrimView = new System.Windows.Forms.Button();
			this.groupMode = new System.Windows.Forms.GroupBox();
			this.txtYEnd = new System.Windows.Forms.TextBox();
			this.check_OverWrite = new System.Windows.Forms.CheckBox();
			this.txtXEnd = new System.Windows.Forms.TextBox();
			this.radOffset = new System.Windows.Forms.RadioButton();
			this.txtYStart = new System.Windows.Forms.TextBox();
			this.txtXStart = new System.Windows.Forms.TextBox();
			this.radCenter = new System.Windows.Forms.RadioButton();
			this.radManual = new System.Windows.Forms.RadioButton();
			this.radAuto = new System.Windows.Forms.RadioButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label00 = new System.Windows.Forms.Label();
			this.lbl_ZeroPosition = new System.Windows.Forms.Label();
			this.lblWakeupLaser = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.icImagingControl2 = new TIS.Imaging.ICImagingControl();
			this.icImagingControl1 = new TIS.Imaging.ICImagingControl();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.menuStrip1.SuspendLayout();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupMode.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.icImagingControl2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icImagingControl1)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.actionsToolStripMenuItem,
			this.toolsToolStripMenuItem,
			this.helpToolStripMenuItem,
			this.findButton,
			this.findToolStripComboBox,
			this.findButton2,
			this.toolStripCustomSearch,
			this.toolStripMenuItem2});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1195, 27);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripSeparator1,
			this.loginAsToolStripMenuItem,
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 23);
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(126, 6);
			// 
			// loginAsToolStripMenuItem
			// 
			this.loginAsToolStripMenuItem.Name = "loginAsToolStripMenuItem";
			this.loginAsToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.loginAsToolStripMenuItem.Text = "Login As...";
			this.loginAsToolStripMenuItem.Visible = false;
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// actionsToolStripMenuItem
			// 
			this.actionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fendevoRegistrationWebsiteToolStripMenuItem,
			this.reportLostStolenDiamondToolStripMenuItem});
			this.actionsToolStripMenuItem.Name = "actionsToolStripMenuItem";
			this.actionsToolStripMenuItem.Size = new System.Drawing.Size(99, 23);
			this.actionsToolStripMenuItem.Text = "Online Services";
			// 
			// fendevoRegistrationWebsiteToolStripMenuItem
			// 
			this.fendevoRegistrationWebsiteToolStripMenuItem.Name = "fendevoRegistrationWebsiteToolStripMenuItem";
			this.fendevoRegistrationWebsiteToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
			this.fendevoRegistrationWebsiteToolStripMenuItem.Text = "Fendevo Registration website";
			this.fendevoRegistrationWebsiteToolStripMenuItem.Click += new System.EventHandler(this.fendevoRegistrationWebsiteToolStripMenuItem_Click);
			// 
			// reportLostStolenDiamondToolStripMenuItem
			// 
			this.reportLostStolenDiamondToolStripMenuItem.Name = "reportLostStolenDiamondToolStripMenuItem";
			this.reportLostStolenDiamondToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
			this.reportLostStolenDiamondToolStripMenuItem.Text = "Report Lost/Stolen Diamond";
			this.reportLostStolenDiamondToolStripMenuItem.Visible = false;
			this.reportLostStolenDiamondToolStripMenuItem.Click += new System.EventHandler(this.reportLostStolenDiamondToolStripMenuItem_Click);
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fendevoMotorControlToolStripMenuItem,
			this.fendevoUpdateHistoryToolStripMenuItem,
			this.secondaryCameraControlToolStripMenuItem,
			this.rFIDAppToolStripMenuItem,
			this.fendevoVerificationHistoryToolStripMenuItem,
			this.dailyHistoryCheckingToolToolStripMenuItem,
			this.GenerateLPReport,
			this.GenerateBatchBlueScintImage,
			this.ExportLightPerformaceReport,
			this.GenerateGNLightPerformanceCert,
			this.GenerateRDILightPerformanceCert,
			this.FendevoAdminSetting,
			this.CompairFendevo});
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 23);
			this.toolsToolStripMenuItem.Text = "Tools";
			// 
			// fendevoMotorControlToolStripMenuItem
			// 
			this.fendevoMotorControlToolStripMenuItem.Name = "fendevoMotorControlToolStripMenuItem";
			this.fendevoMotorControlToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
			this.fendevoMotorControlToolStripMenuItem.Text = "Fendevo Motor Control";
			this.fendevoMotorControlToolStripMenuItem.Click += new System.EventHandler(this.fendevoMotorControlToolStripMenuItem_Click);
			// 
			// fendevoUpdateHistoryToolStripMenuItem
			// 
			this.fendevoUpdateHistoryToolStripMenuItem.Name = "fendevoUpdateHistoryToolStripMenuItem";
			this.fendevoUpdateHistoryToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
			this.fendevoUpdateHistoryToolStripMenuItem.Text = "Fendevo Update History";
			this.fendevoUpdateHistoryToolStripMenuItem.Click += new System.EventHandler(this.fendevoUpdateHistoryToolStripMenuItem_Click);
			// 
			// secondaryCameraControlToolStripMenuItem
			// 
			this.secondaryCameraControlToolStripMenuItem.Name = "secondaryCameraControlToolStripMenuItem";
			this.secondaryCameraControlToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
			this.secondaryCameraControlToolStripMenuItem.Text = "Secondary Camera Control";
			this.secondaryCameraControlToolStripMenuItem.Click += new System.EventHandler(this.secondaryCameraControlToolStripMenuItem_Click);
			// 
			// rFIDAppToolStripMenuItem
			// 
			this.rFIDAppToolStripMenuItem.Name = "rFIDAppToolStripMenuItem";
			this.rFIDAppToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
			this.rFIDAppToolStripMenuItem.Text = "RFID App";
			this.rFIDAppToolStripMenuItem.Click += new System.EventHandler(this.rFIDAppToolStripMenuItem_Click);
			// 
			// fendevoVerificationHistoryToolStripMenuItem
			// 
			this.fendevoVerificationHistoryToolStripMenuItem.Name = "fendevoVerificationHistoryToolStripMenuItem";
			this.fendevoVerificationHistoryToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
			this.fendevoVerificationHistoryToolStripMenuItem.Text = "Fendevo Verification History";
			this.fendevoVerificationHistoryToolStripMenuItem.Click += new System.EventHandler(this.fendevoVerificationHistoryToolStripMenuItem_Click);
			// 
			// dailyHistoryCheckingToolToolStripMenuItem
			// 
			this.dailyHistoryCheckingToolToolStripMenuItem.Name = "dailyHistoryCheckingToolToolStripMenuItem";
			this.dailyHistoryCheckingToolToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
			this.dailyHistoryCheckingToolToolStripMenuItem.Text = "Daily History Checking Tool";
			this.dailyHistoryCheckingToolToolStripMenuItem.Click += new System.EventHandler(this.dailyHistoryCheckingToolToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.gPlookHelpToolStripMenuItem,
			this.onlineUserManualPDFToolStripMenuItem,
			this.CheckSoftwareUpdate,
			this.toolStripSeparator2,
			this.aboutFendevoToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 23);
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// gPlookHelpToolStripMenuItem
			// 
			this.gPlookHelpToolStripMenuItem.Image = global::ALRELIA.GP.Main.Properties.Resources.Help;
			this.gPlookHelpToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.gPlookHelpToolStripMenuItem.Name = "gPlookHelpToolStripMenuItem";
			this.gPlookHelpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.gPlookHelpToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
			this.gPlookHelpToolStripMenuItem.Text = "Quick Guide";
			this.gPlookHelpToolStripMenuItem.Click += new System.EventHandler(this.gPlookHelpToolStripMenuItem_Click);
			// 
			// onlineUserManualPDFToolStripMenuItem
			// 
			this.onlineUserManualPDFToolStripMenuItem.Name = "onlineUserManualPDFToolStripMenuItem";
			this.onlineUserManualPDFToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
			this.onlineUserManualPDFToolStripMenuItem.Text = "Online user manual (PDF)";
			this.onlineUserManualPDFToolStripMenuItem.Click += new System.EventHandler(this.onlineUserManualPDFToolStripMenuItem_Click);
			// 
			// CheckSoftwareUpdate
			// 
			this.CheckSoftwareUpdate.Name = "CheckSoftwareUpdate";
			this.CheckSoftwareUpdate.Size = new System.Drawing.Size(209, 22);
			this.CheckSoftwareUpdate.Text = "Check for Software Update";
			this.CheckSoftwareUpdate.Click += new System.EventHandler(this.CheckSoftwareUpdateMenuItem_Click);
			// 
			// GNReportGenerationMenuItem
			// 
			this.GNReportGenerationMenuItem.Name = "GNReportGenerationMenuItem";
			this.GNReportGenerationMenuItem.Size = new System.Drawing.Size(209, 22);
			this.GNReportGenerationMenuItem.Text = "GN Certificate Generation";
			this.GNReportGenerationMenuItem.Click += new System.EventHandler(this.GNReportGenerationMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(206, 6);
			this.toolStripSeparator2.Visible = false;
			// 
			// aboutFendevoToolStripMenuItem
			// 
			this.aboutFendevoToolStripMenuItem.Name = "aboutFendevoToolStripMenuItem";
			this.aboutFendevoToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
			this.aboutFendevoToolStripMenuItem.Text = "About Fendevo";
			this.aboutFendevoToolStripMenuItem.Visible = false;
			this.aboutFendevoToolStripMenuItem.Click += new System.EventHandler(this.aboutFendevoToolStripMenuItem_Click);
			// 
			// GenerateLPReport
			// 
			this.GenerateLPReport.Name = "GenerateLPReport";
			this.GenerateLPReport.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.GenerateLPReport.Size = new System.Drawing.Size(209, 22);
			this.GenerateLPReport.Text = "Generate LP Report";
			this.GenerateLPReport.Click += new System.EventHandler(this.GenerateLPReport_Click);
			// 
			// GenerateBatchBlueScintImage
			// 
			this.GenerateBatchBlueScintImage.Name = "GenerateBatchBlueScintImage";
			this.GenerateBatchBlueScintImage.Size = new System.Drawing.Size(209, 22);
			this.GenerateBatchBlueScintImage.Text = "Generate Blue Scinttilation Images";
			this.GenerateBatchBlueScintImage.Click += new System.EventHandler(this.GenerateBatchBlueScintImage_Click);
			this.GenerateBatchBlueScintImage.Visible = false;
			// 
			// ExportLightPerformaceReport
			// 
			this.ExportLightPerformaceReport.Name = "ExportLightPerformaceReport";
			this.ExportLightPerformaceReport.Size = new System.Drawing.Size(209, 22);
			this.ExportLightPerformaceReport.Text = "Export Light Performace Report";
			this.ExportLightPerformaceReport.Click += new System.EventHandler(this.ExportLightPerformaceReport_Click);
			this.ExportLightPerformaceReport.Visible = false;
			// 
			// GenerateGNLightPerformanceCert
			// 
			this.GenerateGNLightPerformanceCert.Name = "GenerateLPReport";
			this.GenerateGNLightPerformanceCert.Size = new System.Drawing.Size(209, 22);
			this.GenerateGNLightPerformanceCert.Text = "Generate LP Report";
			this.GenerateGNLightPerformanceCert.Click += new System.EventHandler(this.GenerateGNLightPerformanceCert_Click);
			this.GenerateGNLightPerformanceCert.Visible = false;
			// 
			// GenerateRDILightPerformanceCert
			// 
			this.GenerateRDILightPerformanceCert.Name = "GenerateLPReport";
			this.GenerateRDILightPerformanceCert.Size = new System.Drawing.Size(209, 22);
			this.GenerateRDILightPerformanceCert.Text = "Generate LP Report";
			this.GenerateRDILightPerformanceCert.Click += new System.EventHandler(this.GenerateRDILightPerformanceCert_Click);
			this.GenerateRDILightPerformanceCert.Visible = false;
			// 
			// FendevoAdminSetting
			// 
			this.FendevoAdminSetting.Name = "FendevoAdminSetting";
			this.FendevoAdminSetting.Size = new System.Drawing.Size(209, 22);
			this.FendevoAdminSetting.Text = "Admin Settings";
			this.FendevoAdminSetting.Click += new System.EventHandler(this.FendevoAdminSetting_Click);
			this.FendevoAdminSetting.Visible = true;
			// 
			// CompairFendevo
			// 
			this.CompairFendevo.Name = "CompairFendevo";
			this.CompairFendevo.Size = new System.Drawing.Size(209, 22);
			this.CompairFendevo.Text = "Compair Fendevo";
			this.CompairFendevo.Click += new System.EventHandler(this.CompairFendevo_Click);
			this.CompairFendevo.Visible = false;
			// 
			// findButton
			// 
			this.findButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.findButton.Image = global::ALRELIA.GP.Main.Properties.Resources.Search;
			this.findButton.ImageTransparentColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.findButton.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
			this.findButton.Name = "findButton";
			this.findButton.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.findButton.Size = new System.Drawing.Size(56, 20);
			this.findButton.Text = "Find";
			this.findButton.Click += new System.EventHandler(this.findButton_Click);
			// 
			// findToolStripComboBox
			// 
			this.findToolStripComboBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.findToolStripComboBox.AutoSize = false;
			this.findToolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.findToolStripComboBox.ForeColor = System.Drawing.SystemColors.GrayText;
			this.findToolStripComboBox.MaxDropDownItems = 1;
			this.findToolStripComboBox.Name = "findToolStripComboBox";
			this.findToolStripComboBox.Size = new System.Drawing.Size(140, 21);
			this.findToolStripComboBox.Text = "Type or scan Stock #";
			this.findToolStripComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.findToolStripComboBox_KeyPress);
			this.findToolStripComboBox.TextChanged += new System.EventHandler(this.findToolStripComboBox_TextChanged);
			// 
			// findButton2
			// 
			this.findButton2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.findButton2.Image = global::ALRELIA.GP.Main.Properties.Resources.Search;
			this.findButton2.ImageTransparentColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.findButton2.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
			this.findButton2.Name = "findButton2";
			this.findButton2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.findButton2.Size = new System.Drawing.Size(56, 20);
			this.findButton2.Text = "Find";
			this.findButton2.Click += new System.EventHandler(this.findButton2_Click);
			// 
			// toolStripCustomSearch
			// 
			this.toolStripCustomSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripCustomSearch.AutoSize = false;
			this.toolStripCustomSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.toolStripCustomSearch.ForeColor = System.Drawing.SystemColors.GrayText;
			this.toolStripCustomSearch.MaxDropDownItems = 1;
			this.toolStripCustomSearch.Name = "toolStripCustomSearch";
			this.toolStripCustomSearch.Size = new System.Drawing.Size(140, 21);
			this.toolStripCustomSearch.Text = "Type or scan Stock #";
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripMenuItem2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripMenuItem2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(119, 23);
			this.toolStripMenuItem2.Text = "Customer Search:";
			this.toolStripMenuItem2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// toolStripContainer1
			// 
			this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer1);
			this.toolStripContainer1.ContentPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1195, 630);
			this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer1.LeftToolStripPanelVisible = false;
			this.toolStripContainer1.Location = new System.Drawing.Point(0, 27);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.RightToolStripPanelVisible = false;
			this.toolStripContainer1.Size = new System.Drawing.Size(1195, 655);
			this.toolStripContainer1.TabIndex = 0;
			this.toolStripContainer1.Text = "toolStripContainer1";
			this.toolStripContainer1.TopToolStripPanel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			// 
			// splitContainer1
			// 
			this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.leftSpine1);
			this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.splitContainer1.Panel1MinSize = 180;
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Size = new System.Drawing.Size(1195, 630);
			this.splitContainer1.SplitterDistance = 200;
			this.splitContainer1.SplitterWidth = 1;
			this.splitContainer1.TabIndex = 0;
			this.splitContainer1.TabStop = false;
			this.splitContainer1.Text = "splitContainer1";
			// 
			// leftSpine1
			// 
			this.leftSpine1.BackColor = System.Drawing.Color.Transparent;
			this.leftSpine1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.leftSpine1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.leftSpine1.Location = new System.Drawing.Point(3, 3);
			this.leftSpine1.Name = "leftSpine1";
			this.leftSpine1.Size = new System.Drawing.Size(197, 624);
			this.leftSpine1.TabIndex = 0;
			this.leftSpine1.TabStop = false;
			// 
			// splitContainer2
			// 
			this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Panel1.Controls.Add(this.statusStrip1);
			this.splitContainer2.Panel1.Controls.Add(this.rightPanel);
			this.splitContainer2.Panel2.Controls.Add(this.btnLAsterOnOff);
			this.splitContainer2.Panel2.Controls.Add(this.button2);
			this.splitContainer2.Panel2.Controls.Add(this.txtSecY);
			this.splitContainer2.Panel2.Controls.Add(this.txtSecX);
			this.splitContainer2.Panel2.Controls.Add(this.button4);
			this.splitContainer2.Panel2.Controls.Add(this.button3);
			this.splitContainer2.Panel2.Controls.Add(this.txtY);
			this.splitContainer2.Panel2.Controls.Add(this.txtX);
			this.splitContainer2.Panel2.Controls.Add(this.txtZoomFactor);
			this.splitContainer2.Panel2.Controls.Add(this.txtRedBoxY);
			this.splitContainer2.Panel2.Controls.Add(this.txtRedBoxX);
			this.splitContainer2.Panel2.Controls.Add(this.button1);
			this.splitContainer2.Panel2.Controls.Add(this.groupBox1);
			this.splitContainer2.Panel2.Controls.Add(this.SecViewZoomOuBtn);
			this.splitContainer2.Panel2.Controls.Add(this.SecViewZoomInBtn);
			this.splitContainer2.Panel2.Controls.Add(this.ExtandPrimView);
			this.splitContainer2.Panel2.Controls.Add(this.groupMode);
			this.splitContainer2.Panel2.Controls.Add(this.label00);
			this.splitContainer2.Panel2.Controls.Add(this.lbl_ZeroPosition);
			this.splitContainer2.Panel2.Controls.Add(this.lblWakeupLaser);
			this.splitContainer2.Panel2.Controls.Add(this.panel1);
			this.splitContainer2.Panel2.Controls.Add(this.groupBox2);
			this.splitContainer2.Panel2.Controls.Add(this.groupBox3);
			this.splitContainer2.Size = new System.Drawing.Size(994, 630);
			this.splitContainer2.SplitterDistance = 651;
			this.splitContainer2.SplitterWidth = 1;
			this.splitContainer2.TabIndex = 1;
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel2,
			this.login_toolStripStatusLabel,
			this.ChangeLogin,
			this.toolStripStatusLabel5,
			this.provider_toolStripStatusLabel,
			this.toolStripStatusLabel3,
			this.version_toolStripStatusLabel,
			this.toolStripStatusLabel7,
			this.connectedStatusLabel,
			this.SerialNumberLable});
			this.statusStrip1.Location = new System.Drawing.Point(0, 604);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(649, 24);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 0;
			this.statusStrip1.Text = "19 Items";
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(213, 19);
			this.toolStripStatusLabel2.Spring = true;
			// 
			// login_toolStripStatusLabel
			// 
			this.login_toolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.login_toolStripStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.login_toolStripStatusLabel.Name = "login_toolStripStatusLabel";
			this.login_toolStripStatusLabel.Size = new System.Drawing.Size(34, 19);
			this.login_toolStripStatusLabel.Text = "User";
			// 
			// ChangeLogin
			// 
			this.ChangeLogin.Name = "ChangeLogin";
			this.ChangeLogin.Size = new System.Drawing.Size(49, 22);
			this.ChangeLogin.Text = "Logout";
			this.ChangeLogin.Click += new System.EventHandler(this.ChangeLogin_Click);
			// 
			// toolStripStatusLabel5
			// 
			this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
			this.toolStripStatusLabel5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.toolStripStatusLabel5.Size = new System.Drawing.Size(19, 19);
			this.toolStripStatusLabel5.Text = "    ";
			// 
			// provider_toolStripStatusLabel
			// 
			this.provider_toolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.provider_toolStripStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.provider_toolStripStatusLabel.Name = "provider_toolStripStatusLabel";
			this.provider_toolStripStatusLabel.Size = new System.Drawing.Size(26, 19);
			this.provider_toolStripStatusLabel.Text = "DB";
			// 
			// toolStripStatusLabel3
			// 
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.toolStripStatusLabel3.Size = new System.Drawing.Size(19, 19);
			this.toolStripStatusLabel3.Text = "    ";
			// 
			// version_toolStripStatusLabel
			// 
			this.version_toolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.version_toolStripStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.version_toolStripStatusLabel.Name = "version_toolStripStatusLabel";
			this.version_toolStripStatusLabel.Size = new System.Drawing.Size(44, 19);
			this.version_toolStripStatusLabel.Text = "0.0.0.0";
			// 
			// toolStripStatusLabel7
			// 
			this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
			this.toolStripStatusLabel7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.toolStripStatusLabel7.Size = new System.Drawing.Size(19, 19);
			this.toolStripStatusLabel7.Text = "    ";
			// 
			// connectedStatusLabel
			// 
			this.connectedStatusLabel.Image = global::ALRELIA.GP.Main.Properties.Resources.isi16;
			this.connectedStatusLabel.Name = "connectedStatusLabel";
			this.connectedStatusLabel.Size = new System.Drawing.Size(93, 19);
			this.connectedStatusLabel.Text = "Status: Ready";
			// 
			// SerialNumberLable
			// 
			this.SerialNumberLable.Name = "SerialNumberLable";
			this.SerialNumberLable.Size = new System.Drawing.Size(118, 19);
			this.SerialNumberLable.Text = "toolStripStatusLabel1";
			// 
			// rightPanel
			// 
			this.rightPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.rightPanel.Location = new System.Drawing.Point(0, 0);
			this.rightPanel.Name = "rightPanel";
			this.rightPanel.Size = new System.Drawing.Size(646, 603);
			this.rightPanel.TabIndex = 0;
			// 
			// btnLAsterOnOff
			// 
			this.btnLAsterOnOff.BackColor = System.Drawing.Color.Silver;
			this.btnLAsterOnOff.Location = new System.Drawing.Point(185, 467);
			this.btnLAsterOnOff.Name = "btnLAsterOnOff";
			this.btnLAsterOnOff.Size = new System.Drawing.Size(129, 23);
			this.btnLAsterOnOff.TabIndex = 86;
			this.btnLAsterOnOff.Text = "Laser Off";
			this.btnLAsterOnOff.UseVisualStyleBackColor = false;
			this.btnLAsterOnOff.Click += new System.EventHandler(this.btnLAsterOnOff_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(22, 602);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(89, 23);
			this.button2.TabIndex = 85;
			this.button2.Text = "Save Cam Loc";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Visible = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// txtSecY
			// 
			this.txtSecY.Location = new System.Drawing.Point(217, 554);
			this.txtSecY.Name = "txtSecY";
			this.txtSecY.Size = new System.Drawing.Size(58, 20);
			this.txtSecY.TabIndex = 84;
			this.txtSecY.Visible = false;
			// 
			// txtSecX
			// 
			this.txtSecX.Location = new System.Drawing.Point(153, 554);
			this.txtSecX.Name = "txtSecX";
			this.txtSecX.Size = new System.Drawing.Size(58, 20);
			this.txtSecX.TabIndex = 83;
			this.txtSecX.Visible = false;
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(47, 580);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(89, 23);
			this.button4.TabIndex = 82;
			this.button4.Text = "load Pri Cam ";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Visible = false;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(175, 580);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(89, 23);
			this.button3.TabIndex = 81;
			this.button3.Text = "load Sec Cam ";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Visible = false;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// txtY
			// 
			this.txtY.Location = new System.Drawing.Point(87, 554);
			this.txtY.Name = "txtY";
			this.txtY.Size = new System.Drawing.Size(58, 20);
			this.txtY.TabIndex = 80;
			this.txtY.Visible = false;
			// 
			// txtX
			// 
			this.txtX.Location = new System.Drawing.Point(22, 554);
			this.txtX.Name = "txtX";
			this.txtX.Size = new System.Drawing.Size(58, 20);
			this.txtX.TabIndex = 79;
			this.txtX.Visible = false;
			// 
			// txtZoomFactor
			// 
			this.txtZoomFactor.Location = new System.Drawing.Point(199, 354);
			this.txtZoomFactor.Name = "txtZoomFactor";
			this.txtZoomFactor.Size = new System.Drawing.Size(100, 20);
			this.txtZoomFactor.TabIndex = 77;
			this.txtZoomFactor.Visible = false;
			// 
			// txtRedBoxY
			// 
			this.txtRedBoxY.Location = new System.Drawing.Point(35, 359);
			this.txtRedBoxY.Name = "txtRedBoxY";
			this.txtRedBoxY.Size = new System.Drawing.Size(100, 20);
			this.txtRedBoxY.TabIndex = 76;
			this.txtRedBoxY.Visible = false;
			// 
			// txtRedBoxX
			// 
			this.txtRedBoxX.Location = new System.Drawing.Point(37, 334);
			this.txtRedBoxX.Name = "txtRedBoxX";
			this.txtRedBoxX.Size = new System.Drawing.Size(100, 20);
			this.txtRedBoxX.TabIndex = 75;
			this.txtRedBoxX.Visible = false;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(40, 305);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 74;
			this.button1.Text = "Set Red Box";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Visible = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.GimbleStepTextBox);
			this.groupBox1.Controls.Add(this.PitchPosibutton);
			this.groupBox1.Controls.Add(this.RollPosibutton);
			this.groupBox1.Controls.Add(this.RollNegbutton);
			this.groupBox1.Controls.Add(this.PitchNegbutton);
			this.groupBox1.Location = new System.Drawing.Point(26, 387);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(140, 161);
			this.groupBox1.TabIndex = 73;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Gimbal Control";
			// 
			// GimbleStepTextBox
			// 
			this.GimbleStepTextBox.Location = new System.Drawing.Point(58, 77);
			this.GimbleStepTextBox.Name = "GimbleStepTextBox";
			this.GimbleStepTextBox.Size = new System.Drawing.Size(25, 20);
			this.GimbleStepTextBox.TabIndex = 9;
			this.GimbleStepTextBox.Text = "2";
			// 
			// PitchPosibutton
			// 
			this.PitchPosibutton.BackgroundImage = global::ALRELIA.GP.Main.Properties.Resources.GimbleDownRight;
			this.PitchPosibutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PitchPosibutton.Location = new System.Drawing.Point(81, 97);
			this.PitchPosibutton.Name = "PitchPosibutton";
			this.PitchPosibutton.Size = new System.Drawing.Size(45, 45);
			this.PitchPosibutton.TabIndex = 8;
			this.PitchPosibutton.UseVisualStyleBackColor = true;
			this.PitchPosibutton.Click += new System.EventHandler(this.PitchPosibutton_Click);
			// 
			// RollPosibutton
			// 
			this.RollPosibutton.BackgroundImage = global::ALRELIA.GP.Main.Properties.Resources.GimbleDownLeft;
			this.RollPosibutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.RollPosibutton.Location = new System.Drawing.Point(14, 96);
			this.RollPosibutton.Name = "RollPosibutton";
			this.RollPosibutton.Size = new System.Drawing.Size(45, 45);
			this.RollPosibutton.TabIndex = 6;
			this.RollPosibutton.UseVisualStyleBackColor = true;
			this.RollPosibutton.Click += new System.EventHandler(this.RollPosibutton_Click);
			// 
			// RollNegbutton
			// 
			this.RollNegbutton.BackgroundImage = global::ALRELIA.GP.Main.Properties.Resources.GimbleUpRight;
			this.RollNegbutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.RollNegbutton.Location = new System.Drawing.Point(81, 31);
			this.RollNegbutton.Name = "RollNegbutton";
			this.RollNegbutton.Size = new System.Drawing.Size(45, 45);
			this.RollNegbutton.TabIndex = 7;
			this.RollNegbutton.UseVisualStyleBackColor = true;
			this.RollNegbutton.Click += new System.EventHandler(this.RollNegbutton_Click);
			// 
			// PitchNegbutton
			// 
			this.PitchNegbutton.BackgroundImage = global::ALRELIA.GP.Main.Properties.Resources.GimbleUpLeft;
			this.PitchNegbutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PitchNegbutton.Location = new System.Drawing.Point(13, 31);
			this.PitchNegbutton.Name = "PitchNegbutton";
			this.PitchNegbutton.Size = new System.Drawing.Size(45, 45);
			this.PitchNegbutton.TabIndex = 0;
			this.PitchNegbutton.UseVisualStyleBackColor = true;
			this.PitchNegbutton.Click += new System.EventHandler(this.PitchNegbutton_Click);
			// 
			// SecViewZoomOuBtn
			// 
			this.SecViewZoomOuBtn.BackColor = System.Drawing.Color.Silver;
			this.SecViewZoomOuBtn.Location = new System.Drawing.Point(249, 409);
			this.SecViewZoomOuBtn.Name = "SecViewZoomOuBtn";
			this.SecViewZoomOuBtn.Size = new System.Drawing.Size(64, 23);
			this.SecViewZoomOuBtn.TabIndex = 71;
			this.SecViewZoomOuBtn.Text = "Zoom Out";
			this.SecViewZoomOuBtn.UseVisualStyleBackColor = false;
			this.SecViewZoomOuBtn.Click += new System.EventHandler(this.SecViewZoomOuBtn_Click);
			// 
			// SecViewZoomInBtn
			// 
			this.SecViewZoomInBtn.BackColor = System.Drawing.Color.Silver;
			this.SecViewZoomInBtn.Location = new System.Drawing.Point(184, 409);
			this.SecViewZoomInBtn.Name = "SecViewZoomInBtn";
			this.SecViewZoomInBtn.Size = new System.Drawing.Size(64, 23);
			this.SecViewZoomInBtn.TabIndex = 0;
			this.SecViewZoomInBtn.Text = "Zoom In";
			this.SecViewZoomInBtn.UseVisualStyleBackColor = false;
			this.SecViewZoomInBtn.Click += new System.EventHandler(this.SecViewZoomInBtn_Click);
			// 
			// ExtandPrimView
			// 
			this.ExtandPrimView.BackColor = System.Drawing.Color.Silver;
			this.ExtandPrimView.Location = new System.Drawing.Point(184, 438);
			this.ExtandPrimView.Name = "ExtandPrimView";
			this.ExtandPrimView.Size = new System.Drawing.Size(129, 23);
			this.ExtandPrimView.TabIndex = 66;
			this.ExtandPrimView.Text = "Scroll Bar Position Set";
			this.ExtandPrimView.UseVisualStyleBackColor = false;
			this.ExtandPrimView.Click += new System.EventHandler(this.ExtandPrimView_Click);
			// 
			// groupMode
			// 
			this.groupMode.Controls.Add(this.txtYEnd);
			this.groupMode.Controls.Add(this.check_OverWrite);
			this.groupMode.Controls.Add(this.txtXEnd);
			this.groupMode.Controls.Add(this.radOffset);
			this.groupMode.Controls.Add(this.txtYStart);
			this.groupMode.Controls.Add(this.txtXStart);
			this.groupMode.Controls.Add(this.radCenter);
			this.groupMode.Controls.Add(this.radManual);
			this.groupMode.Controls.Add(this.radAuto);
			this.groupMode.Controls.Add(this.pictureBox1);
			this.groupMode.Controls.Add(this.label00);
			this.groupMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupMode.Location = new System.Drawing.Point(73, 320);
			this.groupMode.Name = "groupMode";
			this.groupMode.Size = new System.Drawing.Size(240, 54);
			this.groupMode.TabIndex = 38;
			this.groupMode.TabStop = false;
			this.groupMode.Text = "Auto-Align Mode";
			this.groupMode.Visible = false;
			// 
			// txtYEnd
			// 
			this.txtYEnd.Location = new System.Drawing.Point(190, 15);
			this.txtYEnd.Name = "txtYEnd";
			this.txtYEnd.Size = new System.Drawing.Size(58, 20);
			this.txtYEnd.TabIndex = 89;
			this.txtYEnd.Visible = false;
			// 
			// check_OverWrite
			// 
			this.check_OverWrite.AutoSize = true;
			this.check_OverWrite.Location = new System.Drawing.Point(133, -1);
			this.check_OverWrite.Name = "check_OverWrite";
			this.check_OverWrite.Size = new System.Drawing.Size(74, 17);
			this.check_OverWrite.TabIndex = 6;
			this.check_OverWrite.Text = "Override";
			this.check_OverWrite.UseVisualStyleBackColor = true;
			this.check_OverWrite.CheckedChanged += new System.EventHandler(this.check_OverWrite_CheckedChanged);
			// 
			// txtXEnd
			// 
			this.txtXEnd.Location = new System.Drawing.Point(126, 15);
			this.txtXEnd.Name = "txtXEnd";
			this.txtXEnd.Size = new System.Drawing.Size(58, 20);
			this.txtXEnd.TabIndex = 88;
			this.txtXEnd.Visible = false;
			// 
			// radOffset
			// 
			this.radOffset.AutoSize = true;
			this.radOffset.Enabled = false;
			this.radOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radOffset.Location = new System.Drawing.Point(133, 33);
			this.radOffset.Name = "radOffset";
			this.radOffset.Size = new System.Drawing.Size(53, 17);
			this.radOffset.TabIndex = 5;
			this.radOffset.Text = "Offset";
			this.radOffset.UseVisualStyleBackColor = true;
			this.radOffset.CheckedChanged += new System.EventHandler(this.radAlignMode_CheckedChanged);
			// 
			// txtYStart
			// 
			this.txtYStart.Location = new System.Drawing.Point(60, 15);
			this.txtYStart.Name = "txtYStart";
			this.txtYStart.Size = new System.Drawing.Size(58, 20);
			this.txtYStart.TabIndex = 87;
			this.txtYStart.Visible = false;
			// 
			// txtXStart
			// 
			this.txtXStart.Location = new System.Drawing.Point(-5, 15);
			this.txtXStart.Name = "txtXStart";
			this.txtXStart.Size = new System.Drawing.Size(58, 20);
			this.txtXStart.TabIndex = 86;
			this.txtXStart.Visible = false;
			// 
			// radCenter
			// 
			this.radCenter.AutoSize = true;
			this.radCenter.Enabled = false;
			this.radCenter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radCenter.Location = new System.Drawing.Point(133, 16);
			this.radCenter.Name = "radCenter";
			this.radCenter.Size = new System.Drawing.Size(68, 17);
			this.radCenter.TabIndex = 4;
			this.radCenter.Text = "Centered";
			this.radCenter.UseVisualStyleBackColor = true;
			this.radCenter.CheckedChanged += new System.EventHandler(this.radAlignMode_CheckedChanged);
			// 
			// radManual
			// 
			this.radManual.AutoSize = true;
			this.radManual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radManual.Location = new System.Drawing.Point(11, 33);
			this.radManual.Name = "radManual";
			this.radManual.Size = new System.Drawing.Size(60, 17);
			this.radManual.TabIndex = 3;
			this.radManual.Text = "Manual";
			this.radManual.UseVisualStyleBackColor = true;
			this.radManual.CheckedChanged += new System.EventHandler(this.radAlignMode_CheckedChanged);
			// 
			// radAuto
			// 
			this.radAuto.AutoSize = true;
			this.radAuto.Checked = true;
			this.radAuto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radAuto.Location = new System.Drawing.Point(11, 16);
			this.radAuto.Name = "radAuto";
			this.radAuto.Size = new System.Drawing.Size(72, 17);
			this.radAuto.TabIndex = 3;
			this.radAuto.TabStop = true;
			this.radAuto.Text = "Automatic";
			this.radAuto.UseVisualStyleBackColor = true;
			this.radAuto.CheckedChanged += new System.EventHandler(this.radAlignMode_CheckedChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::ALRELIA.GP.Main.Properties.Resources.Help;
			this.pictureBox1.Location = new System.Drawing.Point(109, -2);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(16, 16);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Visible = false;
			// 
			// label00
			// 
			this.label00.AutoSize = true;
			this.label00.Location = new System.Drawing.Point(133, 21);
			this.label00.Name = "label00";
			this.label00.Size = new System.Drawing.Size(69, 13);
			this.label00.TabIndex = 30;
			this.label00.Text = "Laser level";
			this.label00.Visible = false;
			// 
			// lbl_ZeroPosition
			// 
			this.lbl_ZeroPosition.BackColor = System.Drawing.Color.Silver;
			this.lbl_ZeroPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.lbl_ZeroPosition.Location = new System.Drawing.Point(185, 499);
			this.lbl_ZeroPosition.Name = "lbl_ZeroPosition";
			this.lbl_ZeroPosition.Size = new System.Drawing.Size(131, 39);
			this.lbl_ZeroPosition.TabIndex = 40;
			this.lbl_ZeroPosition.Text = "Set Stage Center";
			this.lbl_ZeroPosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_ZeroPosition.Click += new System.EventHandler(this.lbl_ZeroPosition_Click);
			// 
			// lblWakeupLaser
			// 
			this.lblWakeupLaser.BackColor = System.Drawing.SystemColors.Control;
			this.lblWakeupLaser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblWakeupLaser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWakeupLaser.Image = global::ALRELIA.GP.Main.Properties.Resources.scan;
			this.lblWakeupLaser.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblWakeupLaser.Location = new System.Drawing.Point(149, 311);
			this.lblWakeupLaser.Margin = new System.Windows.Forms.Padding(0);
			this.lblWakeupLaser.Name = "lblWakeupLaser";
			this.lblWakeupLaser.Size = new System.Drawing.Size(92, 19);
			this.lblWakeupLaser.TabIndex = 36;
			this.lblWakeupLaser.Text = "Laser On";
			this.lblWakeupLaser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblWakeupLaser.Visible = false;
			this.lblWakeupLaser.Click += new System.EventHandler(this.lblWakeupLaser_Click);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.icImagingControl2);
			this.panel1.Controls.Add(this.icImagingControl1);
			this.panel1.Location = new System.Drawing.Point(3, 36);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(328, 254);
			this.panel1.TabIndex = 37;
			// 
			// icImagingControl2
			// 
			this.icImagingControl2.BackColor = System.Drawing.Color.White;
			this.icImagingControl2.DeviceLostExecutionMode = TIS.Imaging.EventExecutionMode.AsyncInvoke;
			this.icImagingControl2.ImageAvailableExecutionMode = TIS.Imaging.EventExecutionMode.MultiThreaded;
			this.icImagingControl2.LiveDisplayPosition = new System.Drawing.Point(0, 0);
			this.icImagingControl2.LiveDisplayZoomFactor = 0.3F;
			this.icImagingControl2.Location = new System.Drawing.Point(2, 1);
			this.icImagingControl2.Name = "icImagingControl2";
			this.icImagingControl2.Size = new System.Drawing.Size(326, 252);
			this.icImagingControl2.TabIndex = 67;
			// 
			// icImagingControl1
			// 
			this.icImagingControl1.AutoSize = true;
			this.icImagingControl1.BackColor = System.Drawing.Color.White;
			this.icImagingControl1.DeviceLostExecutionMode = TIS.Imaging.EventExecutionMode.AsyncInvoke;
			this.icImagingControl1.ImageAvailableExecutionMode = TIS.Imaging.EventExecutionMode.MultiThreaded;
			this.icImagingControl1.LiveDisplayPosition = new System.Drawing.Point(0, 0);
			this.icImagingControl1.LiveDisplayZoomFactor = 0.3F;
			this.icImagingControl1.Location = new System.Drawing.Point(0, -1);
			this.icImagingControl1.Name = "icImagingControl1";
			this.icImagingControl1.Size = new System.Drawing.Size(326, 252);
			this.icImagingControl1.TabIndex = 0;
			this.icImagingControl1.LivePrepared += new System.EventHandler(this.icImagingControl1_LivePrepared);
			// 
			// txtZoomFactor
			// 
			this.txtZoomFactor.Location = new System.Drawing.Point(199, 354);
			this.txtZoomFactor.Name = "txtZoomFactor";
			this.txtZoomFactor.Size = new System.Drawing.Size(100, 20);
			this.txtZoomFactor.TabIndex = 77;
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(172, 387);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(155, 161);
			this.groupBox2.TabIndex = 87;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Live View Control";
			// 
			// groupBox3
			// 
			this.groupBox3.Location = new System.Drawing.Point(0, 22);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(338, 277);
			this.groupBox3.TabIndex = 88;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Live View";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1195, 682);
			this.Controls.Add(this.toolStripContainer1);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(1020, 620);
			this.Name = "MainForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Fendevo";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel1.PerformLayout();
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupMode.ResumeLayout(false);
			this.groupMode.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.icImagingControl2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icImagingControl1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
}

}
