/*
 * Supplies the light-performance feature's left and right panels to its host through IFeature. The
 * constructor builds all three controls once from the shared managers, and the getters return
 * those same instances. The right panel is chosen on each call by whether the ISI device is
 * calibrated.
 */
using System.Windows.Forms;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Common;

namespace ALRELIA.GP.Main.Features.Light_performance
{
    class Light_performance:IFeature
    {
        Control leftControl;
        Control rightControl;
        Control rightControlCalibrate;


        #region Constructor
        public Light_performance(CaptureManager a_CaptureManager, CameraManager a_CameraManager, AutoAlignManager a_AutoAlignManager,
                                 IsiDeviceManager a_IsiDeviceManager, LPManager a_LPManager)
        {
            leftControl = new Light_performance_Left(a_CaptureManager, a_AutoAlignManager, a_CameraManager, a_IsiDeviceManager);
            rightControl = new Light_performance_Right(a_CaptureManager, a_AutoAlignManager, a_CameraManager, a_IsiDeviceManager, a_LPManager);
            rightControlCalibrate = new Capture_Right_Calibrate(a_IsiDeviceManager, a_CameraManager);
        }
        #endregion

        #region IFeature Members

        public void Activate()
        {
        }

        public void DeActivate()
        {
        }

        public Control GetLeftControl()
        {
            ((Light_performance_Left)leftControl).RefreshThresholds();
            return leftControl;
        }

        public Control GetRightControl()
        {
            // This is checked on each call, so the measuring panel is returned once calibration
            // succeeds, without rebuilding the feature.
            if (IsiDeviceManager.IsiCalibrated())
                return rightControl;
            else
                return rightControlCalibrate;
        }
        #endregion
        public void updateAlignSettings()
        {
        }
        public void updateCompareScreenSymSettings()
        {
            // This always targets the measuring panel, even while the calibration panel is the one
            // being returned.
            Light_performance_Right rp = (Light_performance_Right)(rightControl);
            rp.updateCompareScreenSymmetrySettings();
        }

    }
}
