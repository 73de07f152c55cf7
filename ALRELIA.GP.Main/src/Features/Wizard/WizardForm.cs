using System.Windows.Forms;
using ALRELIA.GP.gpIsiDevice;

namespace ALRELIA.GP.Main.Features.Wizard
{
    /// <summary>
    /// Modeless window of the new-capture wizard; the wizard itself is the NewCaptureMain it hosts.
    /// </summary>
    public partial class WizardForm : Form
    {
        public WizardForm(CaptureManager a_CaptureManager, CameraManager a_CameraManager, AutoAlignManager a_AutoAlignManager, IsiDeviceManager a_IsiDeviceManager, LPManager a_LPManager)
        {
            InitializeComponent();
            newCaptureMain = new NewCaptureMain(a_CaptureManager, a_CameraManager, a_AutoAlignManager, a_IsiDeviceManager, a_LPManager);
            newCaptureMain.Dock = DockStyle.Fill;
            Controls.Add(newCaptureMain);
        }
    }
}
