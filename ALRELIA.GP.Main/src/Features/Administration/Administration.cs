using System.Drawing;
using System.Windows.Forms;
using ALRELIA.GP.gpIsiDevice;

namespace ALRELIA.GP.Main.Features.Administration
{
    /// <summary>
    /// The administration screen: a header on the left and the settings page (AppSettingsView)
    /// on the right, which is told when the screen is left.
    /// </summary>
    public class Administration : IFeature
    {
        private Control leftControl;
        private IAdminView adminView;

        public Administration(AutoAlignManager a_AutoAlignManager, IsiDeviceManager a_IsiDeviceManager)
        {
            HeaderStrip header = new HeaderStrip();
            header.Font = new Font("Arial", 12F, FontStyle.Bold);
            header.ForeColor = Color.White;
            header.GripStyle = ToolStripGripStyle.Hidden;
            header.Items.Add(new ToolStripLabel("Administration"));
            leftControl = new Panel();
            leftControl.Controls.Add(header);
            adminView = new AppSettingsView();
        }

        public void Activate()
        {
        }

        public void DeActivate()
        {
            adminView.OnLeave();
        }

        public Control GetLeftControl()
        {
            return leftControl;
        }

        public Control GetRightControl()
        {
            return (Control)adminView;
        }
    }
}
