/*
 * Provides a registration feature whose left and right panels are created once at construction and
 * returned on request; its activation and align-setting methods have empty bodies.
 */
using System.Windows.Forms;
using ALRELIA.GP.gpIsiDevice;

namespace ALRELIA.GP.Main.Features.Registration
{

    internal class Registration : IFeature
    {
        private Control leftControl;
        private Control rightControl;
        private Control rightControlCalibrate;
        /// <summary>
        /// Each getter returns the instance created here, so repeated calls hand back the same
        /// control; the calibrate control is built with the device and camera managers.
        /// </summary>
        public Registration(IsiDeviceManager a_IsiDeviceManager, CameraManager a_CameraManager)
        {
            leftControl = new Registration_Left();
            rightControl = new Registration_Right();
            rightControlCalibrate = new Capture_Right_Calibrate(a_IsiDeviceManager, a_CameraManager);
        }
        /// <summary>
        /// Activate and DeActivate change no state.
        /// </summary>
        public void Activate()
        {
        }

        public void DeActivate()
        {
        }
        public System.Windows.Forms.Control GetLeftControl()
        {
            return leftControl;
        }

        public System.Windows.Forms.Control GetRightControl()
        {
            return rightControl;
        }

        #region Member Methods
        /// <summary>
        /// Calling this or the other align-setting methods has no effect.
        /// </summary>
        public void updateAlignSettings()
        {


        }
        #endregion

        #region Member Methods
        public void ClearAlignSettings()
        {
        }

        public void SetAlignSettings_TableOnly()
        {
        }
        #endregion


    }
}
