using System;
using System.Windows.Forms;
using ALRELIA.GP.gpIsiDevice;

namespace ALRELIA.GP.Main.Features
{
    /// <summary>
    /// Right panel a device-bound feature shows while the scanner is not calibrated: says so and
    /// offers to calibrate. Once calibrated, the feature hands out its real panel.
    /// </summary>
    public partial class Capture_Right_Calibrate : UserControl
    {
        private IsiDeviceManager m_IsiDeviceManager;

        public Capture_Right_Calibrate(IsiDeviceManager a_IsiDeviceManager, CameraManager a_CameraManager)
        {
            InitializeComponent();
            m_IsiDeviceManager = a_IsiDeviceManager;
        }

        private void btnCalibrate_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                m_IsiDeviceManager.ShowCalibration(false);
                lblStatus.Text = "Calibrated. Choose the task again on the left if this panel stays.";
            }
            catch (Exception ex)
            {
                gpConfig.Logging.LogException(ex);
                lblStatus.Text = "Calibration failed: " + ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
