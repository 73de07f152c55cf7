using System;
using System.Windows.Forms;
using ALRELIA.GP.gpIsiDevice;

namespace ALRELIA.GP.Main
{
    /// <summary>
    /// Tools → Motor Control: jogs the gimbal by the chosen number of steps, homes the yaw, makes
    /// the present gimbal and stage position the zero (the scanner must then be calibrated again)
    /// and releases the motors.
    /// </summary>
    public partial class MotorControlForm : Form
    {
        public MotorControlForm()
        {
            InitializeComponent();
        }

        private void Jog(int roll, int pitch)
        {
            int step = (int)numStep.Value;
            IsiDeviceManager.MoveMotor((sbyte)(roll * step), (sbyte)(pitch * step));
        }

        private void btnRollPlus_Click(object sender, EventArgs e)
        {
            Jog(1, 0);
        }

        private void btnRollMinus_Click(object sender, EventArgs e)
        {
            Jog(-1, 0);
        }

        private void btnPitchPlus_Click(object sender, EventArgs e)
        {
            Jog(0, 1);
        }

        private void btnPitchMinus_Click(object sender, EventArgs e)
        {
            Jog(0, -1);
        }

        private void btnYawZero_Click(object sender, EventArgs e)
        {
            IsiDeviceManager.MoveToZeroPosition_Yaw();
        }

        private void btnSetZero_Click(object sender, EventArgs e)
        {
            IsiDeviceManager.SetZeroPosition_Stage(true, true);
            IsiDeviceManager.SetCalibrated(false);
        }

        private void btnRelease_Click(object sender, EventArgs e)
        {
            IsiDeviceManager.EnableMotor(false);
        }
    }
}
