using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALRELIA.GP.Main.Dialogs
{
    /// <summary>
    /// Plays a scintillation sequence as a loop. The light-performance screen shows it on a
    /// thread of its own, so the timer starts on that thread when the dialog loads. The frames
    /// belong to the caller and are never disposed here.
    /// </summary>
    public partial class ScintillationDialog : Form
    {
        private readonly Bitmap[] frames;
        private int current = 0;

        public ScintillationDialog(Bitmap[] frames)
        {
            InitializeComponent();
            this.frames = frames ?? new Bitmap[0];
        }

        private void ScintillationDialog_Load(object sender, EventArgs e)
        {
            if (frames.Length > 0)
            {
                framePictureBox.Image = frames[0];
                frameTimer.Start();
            }
        }

        private void frameTimer_Tick(object sender, EventArgs e)
        {
            current = (current + 1) % frames.Length;
            framePictureBox.Image = frames[current];
        }

        private void ScintillationDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            frameTimer.Stop();
            framePictureBox.Image = null;
        }
    }
}
