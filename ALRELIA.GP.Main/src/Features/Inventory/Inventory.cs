/*
 * Builds the inventory screen's two panels once: a bold white "Inventory" header in a plain panel
 * on the left and an Inventory_Right grid on the right.
 */
using System.Drawing;
using System.Windows.Forms;
using ALRELIA.GP.gpIsiDevice;

namespace ALRELIA.GP.Main.Features.Inventory
{
    /// <summary>
    /// The inventory screen: the registry's records of a location, shown full width (no live
    /// view).
    /// </summary>
    public class Inventory : IFeature
    {
        private Control leftControl;
        private Control rightControl;

        public Inventory(AutoAlignManager a_AutoAlignManager, CameraManager a_CameraManager, CaptureManager a_CaptureManager, IsiDeviceManager a_IsiDeviceManager)
        {
            HeaderStrip header = new HeaderStrip();
            header.Font = new Font("Arial", 12F, FontStyle.Bold);
            header.ForeColor = Color.White;
            header.GripStyle = ToolStripGripStyle.Hidden;
            header.Items.Add(new ToolStripLabel("Inventory"));
            leftControl = new Panel();
            leftControl.Controls.Add(header);
            rightControl = new Inventory_Right();
        }

        /// <summary>
        /// There is nothing to start or stop. The getters return the same two panel instances on
        /// every call, so their contents persist between visits.
        /// </summary>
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
