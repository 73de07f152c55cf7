/*
 * Builds the repair screen's left and right panels once, in the constructor, and hands them out
 * through IFeature; Activate and DeActivate do nothing. Each request for the left panel first
 * refreshes its thresholds. Each request for the right panel checks the ISI device's calibration
 * state. The caller gets the same panel instances back every time.
 */
using System.Windows.Forms;
using ALRELIA.GP.gpIsiDevice;
using TIS.Imaging;

namespace ALRELIA.GP.Main.Features.Repair
{
    internal class Repair : IFeature
    {
        #region --- Member variables ---

        Control leftControl;
        Control rightControl;
        Control rightControlCalibrate;
        #endregion

        public Repair (AutoAlignManager a_AutoAlignManager,CameraManager a_CameraManager, CaptureManager a_CaptureManager, IsiDeviceManager a_IsiDeviceManager,LPManager a_LPManager, ICImagingControl Seccontrol,ICImagingControl Pricontrol)
        {
          leftControl = new Repair_Left(a_IsiDeviceManager, a_CaptureManager,a_CameraManager,a_AutoAlignManager);
          rightControl = new Repair_Right(a_IsiDeviceManager, a_AutoAlignManager,a_CameraManager, a_CaptureManager, a_LPManager,Seccontrol,Pricontrol); 
          rightControlCalibrate = new Capture_Right_Calibrate(a_IsiDeviceManager, a_CameraManager);
        }


        #region --- IFeature methods ---

        /// <see cref="IFeature.Activate"/>
        public void Activate() { }

        /// <see cref="IFeature.DeActivate"/>
        public void DeActivate() { }

        /// <see cref="IFeature.GetLeftControl"/>
        public Control GetLeftControl() 
        {
            (leftControl as Repair_Left).RefreshThresholds();
            return leftControl; 
        }

		/// <see cref="IFeature.GetRightControl"/>
        public Control GetRightControl()
        {
            // This is checked on every call, so once calibration succeeds the next request returns
            // the repair panel instead of the calibration panel, with no rebuild.
            if (IsiDeviceManager.IsiCalibrated())
                return rightControl;
            else
                return rightControlCalibrate;
        }

        #endregion
    }
}
