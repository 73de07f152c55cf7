using System;
using System.Drawing;
using System.Windows.Forms;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;

namespace ALRELIA.GP.Main.Features.Wizard
{
    /// <summary>
    /// Body of the new-capture wizard: Back and Next move between its pages by key ("ncp7" the
    /// light-performance measurement of the stone just captured, "ncp8" its results, "ncp9" the
    /// end, which closes the wizard). Pages that implement IWizardControl decide their own
    /// neighbours.
    /// </summary>
    public partial class NewCaptureMain : UserControl
    {
        /// <summary>The 17 images of the measurement: the nine views, then the eight overlays.</summary>
        public Bitmap[] AllImages;

        /// <summary>The measurement shown on the results page.</summary>
        public LPData lpData;

        private NewCapturePage8 page8;
        private Control currentPage;

        private CameraManager m_CameraManager;
        private AutoAlignManager m_AutoAlignManager;
        private LPManager m_LPManager;

        public NewCaptureMain(CaptureManager a_CaptureManager, CameraManager a_CameraManager, AutoAlignManager a_AutoAlignManager, IsiDeviceManager a_IsiDeviceManager, LPManager a_LPManager)
        {
            InitializeComponent();
            m_CameraManager = a_CameraManager;
            m_AutoAlignManager = a_AutoAlignManager;
            m_LPManager = a_LPManager;
            updateControl("ncp7");
        }

        public void updateControl(string key)
        {
            switch (key)
            {
                case "ncp8":
                    if (page8 == null)
                    {
                        page8 = new NewCapturePage8(this);
                    }
                    page8.updateLPImageAndScales();
                    ShowPage(page8);
                    break;
                case "ncp9":
                    FindForm().Close();
                    break;
                default:
                    ShowPage(measurePage);
                    break;
            }
        }

        private void ShowPage(Control page)
        {
            pagePanel.Controls.Clear();
            pagePanel.Controls.Add(page);
            page.Dock = DockStyle.Fill;
            currentPage = page;
            backButton.Enabled = page is IWizardControl;
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            if (currentPage is IWizardControl)
            {
                ((IWizardControl)currentPage).NextControl();
            }
            else if (Measure(stoneNumberTxt.Text.Trim()))
            {
                updateControl("ncp8");
            }
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            ((IWizardControl)currentPage).PreviousControl();
        }

        /// <summary>
        /// Aligns the stone, runs the nine-view measurement, grades it for the record's shape and
        /// saves it; a failure is shown on the page and keeps the wizard where it is.
        /// </summary>
        private bool Measure(string stoneNumber)
        {
            GPRecord record = DataManager.GetGPRecord(stoneNumber);
            if (record == null)
            {
                statusLbl.Text = "Fendevo " + stoneNumber + " was not found!";
                return false;
            }
            statusLbl.Text = "Measuring...";
            statusLbl.Refresh();
            m_CameraManager.SetCameraSnapMode();
            try
            {
                IsiDeviceManager.TurnLaserOn();
                m_AutoAlignManager.NewAutoAlign(true, record.ShapeName, (double)record.Weight);
                string lpDir = Settings.Log_Folder + "LP\\" + DateTime.Now.ToString("yyyy MM dd") + "\\" + stoneNumber + " - " + DateTime.Now.ToString("HH-mm-ss") + "\\";
                lpData = m_LPManager.doLightPerofrmance(lpDir, 0, 0, true, record.ShapeCatName, record.Weight);
                lpData.setStoneInfo(record.StoneNumber, record.DiamondCode, record.ShapeName, record.ShapeCatName, record.CertNo, record.ReportLab, record.Weight.ToString(), record.Dimension1.ToString(), record.Dimension2.ToString(), record.Depth.ToString());
                lpData.setGPImage(record.GpImage);
                lpData.UpdateScales();
                AllImages = LPManager.retrieveAllImages();
                DataManager.saveLPData(lpData);
                statusLbl.Text = "";
                return true;
            }
            catch (Exception ex)
            {
                Logging.LogException(ex);
                statusLbl.Text = ex.Message;
                return false;
            }
            finally
            {
                m_CameraManager.SetCameraStreamMode();
            }
        }
    }
}
