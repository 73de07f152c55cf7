namespace ALRELIA.GP.Main.Features.AllInOne
{
    using ALRELIA.GP.Logic;
    using System.Windows.Forms;
    using System.Drawing.Imaging;
    using ALRELIA.GP.gpIsiDevice;

    using TIS.Imaging;

    /// <summary>
    /// Main class of the All-In-One feature
    /// </summary>
    class AllInOne : IFeature
    {
        #region Fields

        /// <summary> All-In-One Capture control </summary>
        private Control leftControl;
        /// <summary> ISI Media Capture control </summary>
        private Control rightControl;
        private Control rightControlCalibrate;
        #endregion

        #region Constructors

        /// <summary>
        /// All panels are built once here, so every Get call returns the same instances and their
        /// state carries over between activations.
        /// </summary>
        public AllInOne(AutoAlignManager a_AutoAlignManager,
            CameraManager a_CameraManager, CaptureManager a_CaptureManager,
            IsiDeviceManager a_IsiDeviceManager, LPManager a_LPManager, ICImagingControl sec_control, ICImagingControl pri_control)
        {
            this.leftControl = new AllInOne_Left(a_IsiDeviceManager, a_CameraManager, a_CaptureManager, a_AutoAlignManager);
            this.rightControl = new AllInOne_Right(a_IsiDeviceManager, a_AutoAlignManager, a_CameraManager, a_CaptureManager,
                a_LPManager, sec_control, pri_control);
            // Calibrate control for use when not in calibrated state.
            this.rightControlCalibrate = new Capture_Right_Calibrate(a_IsiDeviceManager, a_CameraManager);
        }

        #endregion Constructors

        #region IFeature Members

        /// <summary>
        /// Called when feature is activated
        /// </summary>
        public void Activate()
        {
        }

        /// <summary>
        /// Called when feature is deactivated
        /// </summary>
        public void DeActivate()
        {
        }

        /// <summary>
        /// Thresholds are reloaded each time the panel is requested, so it never shows values from
        /// an earlier fetch.
        /// </summary>
        public Control GetLeftControl()
        {
            (leftControl as AllInOne_Left).RefreshThresholds();
            return this.leftControl;
        }

        public Control GetRightControl()
        {
            // Calibration is checked on every call rather than cached, so the device panel
            // replaces the calibration panel on the first call after calibration succeeds.
            if (IsiDeviceManager.IsiCalibrated())
                return this.rightControl;
            else
                return this.rightControlCalibrate;
        }

        #endregion IFeature Members
    }
}
