/*
 * Serves the verify screen's panels, all built once in the constructor: the left one with its
 * thresholds refreshed, and a right one chosen by the device's calibration state.
 */
using System.Windows.Forms;
using TIS.Imaging;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Common;
using ALRELIA.GP.GPMATCH.GPMATCH;

namespace ALRELIA.GP.Main.Features.Verify
{
    class Verify : IFeature
    {
        Control leftControl;
        Control rightControl;
        Control rightControlCalibrate;

        public Verify(
            AutoAlignManager a_AutoAlignManager,
            CameraManager a_CameraManager,
            CaptureManager a_CaptureManager,
            IsiDeviceManager a_IsiDeviceManager,
                TIS.Imaging.ICImagingControl Seccontrol, TIS.Imaging.ICImagingControl Pricontrol)
        {
            this.leftControl = new Verify_Left(a_IsiDeviceManager, a_AutoAlignManager, a_CameraManager, a_CaptureManager);
            this.rightControl = new Verify_Right(a_IsiDeviceManager, a_CaptureManager, a_CameraManager, a_AutoAlignManager, Seccontrol, Pricontrol);
            this.rightControlCalibrate = new Capture_Right_Calibrate(a_IsiDeviceManager, a_CameraManager);
        }
        /// <summary>
        /// No setup or teardown happens here; all panels are built in the constructor.
        /// </summary>
        public void Activate()
        {
        }

        public void DeActivate()
        {
        }

        public Control GetLeftControl()
        {
            (this.leftControl as Verify_Left).RefreshThresholds();
            return this.leftControl;
        }

        public Control GetRightControl()
        {
            // Checked on each call, so the calibration panel gives way to the verify panel once
            // calibration is reported.
            if (IsiDeviceManager.IsiCalibrated())
                return this.rightControl;
            return this.rightControlCalibrate;
        }
    }

}
