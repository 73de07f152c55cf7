/*
 * Supplies the left and right panels for a search feature, building all three controls once in the
 * constructor and reusing them. The right panel depends on device calibration, with a calibration
 * panel shown until it is done.
 */
using System.Windows.Forms;
using ALRELIA.GP.gpIsiDevice;

namespace ALRELIA.GP.Main.Features.Search
{
	internal class Search : IFeature
	{
		private Control leftControl;

        private Control rightControl;

        private Control rightControlCalibrate;

        public Search(CaptureManager a_CaptureManager, CameraManager a_CameraManager, AutoAlignManager a_AutoAlignManager, IsiDeviceManager a_IsiDeviceManager)
        {
            this.leftControl = new Search_Left();
            this.rightControl = new Search_Right(a_CaptureManager, a_CameraManager, a_AutoAlignManager, a_IsiDeviceManager);
            this.rightControlCalibrate = new Capture_Right_Calibrate(a_IsiDeviceManager, a_CameraManager);
        }

        /// <summary>
        /// Has no effect; the panels keep their state between activations.
        /// </summary>
        public void Activate()
        {
        }

        public void DeActivate()
        {
        }

        public Control GetLeftControl()
        {
            return this.leftControl;
        }

        public Control GetRightControl()
        {
            // Checked on each call, so the panel returned follows calibration that happens after
            // construction.
            if (IsiDeviceManager.IsiCalibrated())
            {
                return this.rightControl;
            }

            return this.rightControlCalibrate;
        }
    }
}
