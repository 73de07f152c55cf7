using System.Drawing;
using System.Windows.Forms;

namespace ALRELIA.GP.Main.Features.Generic
{
    /// <summary>
    /// Home screen, shown for the "Generic" action and for any action the main window does not
    /// know: a header on the left and a hint to pick a task on the right.
    /// </summary>
    internal class Generic : IFeature
    {
        private Control leftControl;
        private Control rightControl;

        public Generic()
        {
            HeaderStrip header = new HeaderStrip();
            header.Font = new Font("Arial", 12F, FontStyle.Bold);
            header.ForeColor = Color.White;
            header.GripStyle = ToolStripGripStyle.Hidden;
            header.Items.Add(new ToolStripLabel("Home"));
            leftControl = new Panel();
            leftControl.Controls.Add(header);

            Label hint = new Label();
            hint.Font = new Font("Arial", 12F);
            hint.Text = "Fendevo" + System.Environment.NewLine + System.Environment.NewLine + "Choose a task on the left.";
            hint.TextAlign = ContentAlignment.MiddleCenter;
            rightControl = hint;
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
