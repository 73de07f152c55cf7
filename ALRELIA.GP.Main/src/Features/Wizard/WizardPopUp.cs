using System;
using System.Windows.Forms;

namespace ALRELIA.GP.Main.Features.Wizard
{
    /// <summary>
    /// Offered after calibration: starts the new-capture wizard through the main window's
    /// "Wizard" action, or just closes.
    /// </summary>
    public partial class WizardPopUp : Form
    {
        public WizardPopUp()
        {
            InitializeComponent();
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            Close();
            UIEvents.RaiseUIEvent("Wizard");
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
