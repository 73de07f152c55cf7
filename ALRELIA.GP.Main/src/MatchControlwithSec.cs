/*
 * After the base verification succeeds, loads the top photo stored with the record and snaps a
 * live photo from the secondary imaging control, shown side by side in two added picture boxes.
 * Live video is started only for the snap when it was not already running, then left as it was
 * found. A failed base verification takes no photo, and set_empty_status clears both pictures with
 * the rest of the result.
 */
using System.Drawing;
using System.Windows.Forms;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic.Managers;
using TIS.Imaging;

namespace ALRELIA.GP.Main
{
    /// <summary>
    /// MatchControl that, after each verification, also takes the top photo of the stone with the
    /// secondary camera and shows it beside the photo stored with the record.
    /// </summary>
    public class MatchControlwithSec : MatchControl
    {
        private ICImagingControl m_SecControl;
        /// <summary>
        /// Placed under the results grid, which ends at y = 302; these boxes run from y = 306 to
        /// 376, inside the control's height of 378.
        /// </summary>
        private PictureBox storedSecPictureBox = new PictureBox { Name = "storedSecPictureBox", Location = new Point(3, 306), Size = new Size(90, 70), SizeMode = PictureBoxSizeMode.Zoom };
        private PictureBox liveSecPictureBox = new PictureBox { Name = "liveSecPictureBox", Location = new Point(100, 306), Size = new Size(90, 70), SizeMode = PictureBoxSizeMode.Zoom };

        public MatchControlwithSec(CaptureManager a_CaptureManager, IsiDeviceManager a_IsiDeviceManager, CameraManager a_CameraManager, AutoAlignManager a_AutoAlignManager, ICImagingControl Seccontrol, ICImagingControl Pricontrol)
            : base(a_CaptureManager, a_IsiDeviceManager, a_CameraManager, a_AutoAlignManager)
        {
            m_SecControl = Seccontrol;
            Controls.Add(storedSecPictureBox);
            Controls.Add(liveSecPictureBox);
        }

        public override bool Verify()
        {
            // No photos are taken when the base verification gave no result.
            if (!base.Verify())
            {
                return false;
            }
            storedSecPictureBox.Image = DataManager.GetSecPhoto(gpRecord.DiamondCode);
            // Assigns the configured camera only when the control has no valid device yet.
            if (!m_SecControl.DeviceValid)
            {
                m_SecControl.Device = Settings.SecondaryCameraName;
            }
            // Remembers whether live video was already running, so the same state can be restored
            // after the snap.
            bool live = m_SecControl.LiveVideoRunning;
            if (!live)
            {
                m_SecControl.LiveStart();
            }
            m_SecControl.MemorySnapImage();
            // Shows a copy of the bitmap, kept separate from the control's active buffer.
            liveSecPictureBox.Image = (Bitmap)m_SecControl.ImageActiveBuffer.Bitmap.Clone();
            if (!live)
            {
                m_SecControl.LiveStop();
            }
            return true;
        }

        public override void set_empty_status()
        {
            base.set_empty_status();
            storedSecPictureBox.Image = null;
            liveSecPictureBox.Image = null;
        }
    }
}
