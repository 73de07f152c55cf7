/*
 * Provides buttons that step the secondary camera's focus and iris motors and zoom the live view
 * of the supplied imaging control. Each focus or iris click passes a fixed step count to a static
 * IsiDeviceManager motor method through MoveLens, and the minus buttons negate that count. Zoom
 * clicks change the control's LiveDisplayZoomFactor by a fixed amount. The three groups of two
 * buttons are built in code by AddGroup and AddButton rather than by the designer.
 */
using System;
using System.Windows.Forms;
using ALRELIA.GP.gpIsiDevice;
using TIS.Imaging;

namespace ALRELIA.GP.Main.Features.SecondaryCamera
{
    /// <summary>
    /// Tools → Secondary Camera Control: the secondary camera's lens motors (focus and iris, in the
    /// steps of the secondary camera screen) and the zoom of the given live view.
    /// </summary>
    public class SecondaryCameraControl : UserControl
    {
        private const int FocusSteps = 45;
        private const int IrisSteps = 10;
        /// <summary>
        /// Serves both as the zoom increment per click and as the lowest zoom factor Zoom will set.
        /// </summary>
        private const float ZoomStep = 0.03f;

        /// <summary>
        /// Not created here: the caller's control, whose LiveDisplayZoomFactor the zoom buttons
        /// read and overwrite.
        /// </summary>
        private readonly ICImagingControl m_control;

        public SecondaryCameraControl(ICImagingControl control)
        {
            m_control = control;
            InitializeComponent();
        }

        /// <summary>
        /// Catches every exception from the motor call, so a device fault shows a message box
        /// instead of escaping the click handler.
        /// </summary>
        private void MoveLens(Action<int> motor, int steps)
        {
            try
            {
                motor(steps);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Couldn't move the secondary camera: " + ex.Message, "Motor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clamps from below only. For example, 0.05 minus 0.03 gives 0.02, which is raised to
        /// 0.03, so the factor never reaches zero or goes negative. There is no upper limit.
        /// </summary>
        private void Zoom(float step)
        {
            m_control.LiveDisplayZoomFactor = Math.Max(ZoomStep, m_control.LiveDisplayZoomFactor + step);
        }

        private void FocusPlus_Click(object sender, EventArgs e) { MoveLens(IsiDeviceManager.MoveSecondaryCamerafocus, FocusSteps); }
        private void FocusMinus_Click(object sender, EventArgs e) { MoveLens(IsiDeviceManager.MoveSecondaryCamerafocus, -FocusSteps); }
        private void IrisPlus_Click(object sender, EventArgs e) { MoveLens(IsiDeviceManager.MoveSecondaryCameraIRIS, IrisSteps); }
        private void IrisMinus_Click(object sender, EventArgs e) { MoveLens(IsiDeviceManager.MoveSecondaryCameraIRIS, -IrisSteps); }
        private void ZoomPlus_Click(object sender, EventArgs e) { Zoom(ZoomStep); }
        private void ZoomMinus_Click(object sender, EventArgs e) { Zoom(-ZoomStep); }

        /// <summary>
        /// Every button sits at y 25 inside its group. Two 80-wide buttons at x 10 and x 100 fit
        /// the 190-wide group.
        /// </summary>
        private Button AddButton(GroupBox box, string name, string text, int x, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.Location = new System.Drawing.Point(x, 25);
            button.Size = new System.Drawing.Size(80, 40);
            button.UseVisualStyleBackColor = true;
            button.Click += click;
            box.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Groups are 80 tall, so the callers' y values of 10, 100 and 190 stack them with 10-pixel
        /// gaps.
        /// </summary>
        private GroupBox AddGroup(string text, int y)
        {
            GroupBox box = new GroupBox();
            box.Text = text;
            box.Location = new System.Drawing.Point(10, y);
            box.Size = new System.Drawing.Size(190, 80);
            Controls.Add(box);
            return box;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            GroupBox focus = AddGroup("Focus Control", 10);
            AddButton(focus, "FocusPlus", "Focus +", 10, FocusPlus_Click);
            AddButton(focus, "FocusMinus", "Focus -", 100, FocusMinus_Click);
            GroupBox iris = AddGroup("Iris Control", 100);
            AddButton(iris, "IrisPlus", "Iris +", 10, IrisPlus_Click);
            AddButton(iris, "IrisMinus", "Iris -", 100, IrisMinus_Click);
            GroupBox zoom = AddGroup("Zoom Control", 190);
            AddButton(zoom, "ZoomPlus", "Zoom +", 10, ZoomPlus_Click);
            AddButton(zoom, "ZoomMinus", "Zoom -", 100, ZoomMinus_Click);
            Name = "SecondaryCameraControl";
            Size = new System.Drawing.Size(620, 350);
            ResumeLayout(false);
        }
    }
}
