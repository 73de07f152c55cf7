using System.Drawing;
using System.Windows.Forms;
using ALRELIA.GP.gpIsiDevice;

namespace ALRELIA.GP.Main.Features.Report_stolen
{
    /// <summary>
    /// The lost or stolen report screen: a stone of this station or of the registry is reported
    /// lost or stolen, so later searches flag it.
    /// </summary>
    public class Report_stolen : IFeature
    {
        private Control leftControl;
        private Control rightControl;

        public Report_stolen(IsiDeviceManager a_IsiDeviceManager, CameraManager a_CameraManager)
        {
            HeaderStrip header = new HeaderStrip();
            header.Font = new Font("Arial", 12F, FontStyle.Bold);
            header.ForeColor = Color.White;
            header.GripStyle = ToolStripGripStyle.Hidden;
            header.Items.Add(new ToolStripLabel("Report Lost/Stolen"));
            leftControl = new Panel();
            leftControl.Controls.Add(header);
            rightControl = new Report_stolen_Right();
        }

        public void Activate()
        {
        }

        public void DeActivate()
        {
        }

        public Control GetLeftControl()
        {
            return leftControl;
        }

        public Control GetRightControl()
        {
            return rightControl;
        }
    }
}
