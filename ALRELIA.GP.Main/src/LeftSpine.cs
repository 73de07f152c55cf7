using System;
using System.Windows.Forms;

namespace ALRELIA.GP.Main
{
    /// <summary>
    /// Left column of the main window: the action buttons on top, each raising its UIEvents action
    /// (the button's Tag), and below them the host of the shown feature's left panel.
    /// </summary>
    public partial class LeftSpine : UserControl
    {
        public LeftSpine()
        {
            InitializeComponent();
        }

        private void toolStripButton_Click(object sender, EventArgs e)
        {
            UIEvents.RaiseUIEvent((string)((ToolStripItem)sender).Tag);
        }

        /// <summary>
        /// Shows a feature's left panel. Features are cached, so the panel is never disposed here.
        /// </summary>
        public void SetLeftControl(Control control)
        {
            if (control == null)
                return;
            control.Dock = DockStyle.Fill;
            panel_LeftControl.Controls.Add(control);
        }

        public void RemoveLeftControl()
        {
            panel_LeftControl.Controls.Clear();
        }

        /// <summary>
        /// No secondary camera in use: its screen and live view are hidden.
        /// </summary>
        public void LeftSpineNoSecMode()
        {
            toolStripButton_SecCamera.Visible = false;
            toolStripButton_SecondaryLive.Visible = false;
        }

        /// <summary>
        /// No instrument connected: every action that needs the device is disabled.
        /// </summary>
        public void LeftSpineAgentMode()
        {
            foreach (ToolStripItem item in new ToolStripItem[] { toolStripButton_Capture, toolStripButton_Verify,
                toolStripButton_AllInOne, toolStripButton_LP, toolStripButton_Repair, toolStripButton_SecCamera,
                toolStripButton_PrimaryLive, toolStripButton_SecondaryLive, toolStripButton_LaserSleep, toolStripButton_Wizard })
            {
                item.Enabled = false;
            }
        }

        /// <summary>
        /// Manufacturer station: only the capture-side screens are offered; settings are reached
        /// through the admin login.
        /// </summary>
        public void LeftSpineManufacturerMode()
        {
            foreach (ToolStripItem item in new ToolStripItem[] { toolStripButton_AllInOne, toolStripButton_Inventory,
                toolStripButton_Repair, toolStripButton_Registration, toolStripButton_ReportStolen, toolStripButton_Administration })
            {
                item.Visible = false;
            }
        }

        public void EnableLPButton(bool enable)
        {
            toolStripButton_LP.Enabled = enable;
        }

        /// <summary>
        /// Shows the Capture screen, as its button would, while the capture wizard opens.
        /// </summary>
        public void JumpToNewCapture()
        {
            toolStripButton_Capture.PerformClick();
        }
    }
}
