/*
 * Shows the light-performance page of the capture wizard: a stone image that plays a short
 * animation when clicked, plus three grade bars for light return, scintillation and optical
 * symmetry. The four grade bitmaps are loaded once in the constructor and shared by all three
 * bars. updateLPImageAndScales reads the owner's lpData, so that data must be filled before it is
 * called. NextControl and PreviousControl pass page keys to the owner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ALRELIA.GP.gpConfig;

namespace ALRELIA.GP.Main.Features.Wizard
{
    public partial class NewCapturePage8 : UserControl, IWizardControl
    {
        /// <summary>
        /// Owning wizard, used for page switching and as the source of AllImages and lpData.
        /// </summary>
        private NewCaptureMain mainNewCaptureControl;

        /// <summary>
        /// The same Bitmap instance can be assigned to several bars at once, for example EXScale to
        /// all three when every grade is excellent.
        /// </summary>
        private Bitmap EXScale;
        private Bitmap VGScale;
        private Bitmap GScale;
        private Bitmap FScale;

        public NewCapturePage8(NewCaptureMain curNewCaptureContol)
        {
            InitializeComponent();

            mainNewCaptureControl = curNewCaptureContol;


            // Relative paths resolve against the process working directory, and the Bitmap
            // constructor throws if a file is missing, so the page cannot be built without these
            // images.
            EXScale = new Bitmap("images/GP_Scale_Horizontal_EX.jpg");
            VGScale = new Bitmap("images/GP_Scale_Horizontal_VG.jpg");
            GScale = new Bitmap("images/GP_Scale_Horizontal_G.jpg");
            FScale = new Bitmap("images/GP_Scale_Horizontal_F.jpg");


        }

        public void NextControl()
        {
            mainNewCaptureControl.updateControl("ncp9");
        }

        public void PreviousControl()
        {
            mainNewCaptureControl.updateControl("ncp7");
        }

        private void lpPictureBox_Click(object sender, EventArgs e)
        {
            // Runs on the UI thread, so Refresh is needed to paint each frame while Sleep blocks
            // the message loop. 17 frames at 500 ms freeze the page for about 8.5 seconds.
            // AllImages needs indexes 0 to 16, and the last frame stays on screen.
            for (int i = 0; i < 17; i++)
            {
                lpPictureBox.Image = (Image) mainNewCaptureControl.AllImages[i];
                lpPictureBox.Refresh();
                Thread.Sleep(500);
            }
        }

        public void updateLPImageAndScales()
        {
            lpPictureBox.Image = (Image)mainNewCaptureControl.lpData.getRawImage(0);

            // The match is exact and case-sensitive, so "Very Good", null or any other value falls
            // through to FScale.
            if (mainNewCaptureControl.lpData.OpticalSymmetryScale == "EXCELLENT")
            {
                symmetryScale.Image = EXScale;
            }
            else if (mainNewCaptureControl.lpData.OpticalSymmetryScale == "VERY GOOD")
            {
                symmetryScale.Image = VGScale;
            }
            else if (mainNewCaptureControl.lpData.OpticalSymmetryScale == "GOOD")
            {
                symmetryScale.Image = GScale;
            }
            else
            {
                symmetryScale.Image = FScale;
            }

            if (mainNewCaptureControl.lpData.LightReturnScale == "EXCELLENT")
            {
                lightReturnScale.Image = EXScale;
            }
            else if (mainNewCaptureControl.lpData.LightReturnScale == "VERY GOOD")
            {
                lightReturnScale.Image = VGScale;
            }
            else if (mainNewCaptureControl.lpData.LightReturnScale == "GOOD")
            {
                lightReturnScale.Image = GScale;
            }
            else
            {
                lightReturnScale.Image = FScale;
            }

            if (mainNewCaptureControl.lpData.ScintillationScale == "EXCELLENT")
            {
                scintillationScale.Image = EXScale;
            }
            else if (mainNewCaptureControl.lpData.ScintillationScale == "VERY GOOD")
            {
                scintillationScale.Image = VGScale;
            }
            else if (mainNewCaptureControl.lpData.ScintillationScale == "GOOD")
            {
                scintillationScale.Image = GScale;
            }
            else
            {
                scintillationScale.Image = FScale;
            }
      
            // ToUpper is called on the shape name, so a null name would throw. This method only
            // hides the symmetry bar and its label and never shows them again.
            if (mainNewCaptureControl.lpData.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND" && !gpConfig.Settings.ShowOpticalSymmetryRound)
            {
                symmetryScale.Visible = false;
                symmetryLbl.Visible = false;
            }
            else if (mainNewCaptureControl.lpData.getStoneInfoText("ShapeCatName").ToUpper() != "ROUND" && !gpConfig.Settings.ShowOpticalSymmetryFancy)
            {
                symmetryScale.Visible = false;
                symmetryLbl.Visible = false;
            }
        }
    }
}
