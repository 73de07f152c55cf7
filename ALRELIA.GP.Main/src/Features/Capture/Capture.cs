/*
 * Builds the capture feature's left and right panels once, sharing the same device, camera,
 * capture and alignment managers among them. The left panel refreshes its thresholds whenever it
 * is requested. The right panel is chosen on each request by the device's calibration state.
 */
using System.Windows.Forms;

using ALRELIA.GP.gpIsiDevice;

namespace ALRELIA.GP.Main.Features.Capture
{
    class Capture : IFeature
    {
        private Control leftControl;
        private Control rightControl;
        private Control rightControlCalibrate;

        public Capture(AutoAlignManager a_AutoAlignManager, CameraManager a_CameraManager, CaptureManager a_CaptureManager, IsiDeviceManager a_IsiDeviceManager, LPManager a_LPManager)
        {
            leftControl = new Capture_Left(a_IsiDeviceManager, a_CameraManager, a_CaptureManager, a_AutoAlignManager);
            rightControl = new Capture_Right(a_IsiDeviceManager, a_AutoAlignManager, a_CameraManager, a_CaptureManager, a_LPManager);
            rightControlCalibrate = new Capture_Right_Calibrate(a_IsiDeviceManager, a_CameraManager);
        }
        
        public void Activate()
        {
            /* Nothing */
        }
        public void DeActivate()
        {
            /* Nothing */
        }

        /// <summary>
        /// Thresholds are refreshed on every call, so the panel shows current values each time it
        /// is displayed.
        /// </summary>
        public Control GetLeftControl()
        {
            ((Capture_Left)leftControl).RefreshThresholds();

            return leftControl;
        }

        public Control GetRightControl()
        {
            Control l_Result;
            // Checked on every call, so once calibration succeeds the next request returns the
            // normal panel without rebuilding anything.
            if (IsiDeviceManager.IsiCalibrated())
            {
                l_Result = rightControl;
            }
            else
            {
                l_Result = rightControlCalibrate;
            }
            return l_Result;
        }
    }
}
