/*
 * Builds the secondary camera screen's panels once and hands them out through IFeature, returning
 * the streaming panel as the right control on every call. StopStreamming and ResumeStreamming let
 * the owner pause and restart the stream on that same panel instance.
 */
using System.Windows.Forms;
using ALRELIA.GP.gpIsiDevice;
using TIS.Imaging;

namespace ALRELIA.GP.Main.Features.SecondaryCamera
{
	internal class SecondaryCamera : IFeature
	{
        #region --- Member variables ---

        Control leftControl;
        Control rightControl;
        Control rightControlCalibrate;

        #endregion

        /// <summary>
        /// The web server and camera manager go to the streaming panel, while the left panel takes
        /// no dependencies.
        /// </summary>
        public SecondaryCamera(CameraManager a_CameraManager, IsiDeviceManager a_IsiDeviceManager, Web.SolreNo.Interfaces.WebServer server) {
			leftControl = new SecondaryCamera_Left();
            rightControl = new SecondaryCamera_Right(server, a_CameraManager);
            rightControlCalibrate = new Capture_Right_Calibrate(a_IsiDeviceManager, a_CameraManager);
		}

        /// <summary>
        /// The cast holds because the constructor always assigns a SecondaryCamera_Right to
        /// rightControl.
        /// </summary>
        public void StopStreamming()
        {
            ((SecondaryCamera_Right)rightControl).StopStreamming();
        }

        public void ResumeStreamming()
        {
            ((SecondaryCamera_Right)rightControl).ResumeStreamming();
        }

		#region --- IFeature methods ---

		/// <see cref="IFeature.Activate"/>
		public void Activate() { }

		/// <see cref="IFeature.DeActivate"/>
		public void DeActivate() { }

		/// <see cref="IFeature.GetLeftControl"/>
		public Control GetLeftControl() { return leftControl; }

        /// <see cref="IFeature.GetRightControl"/>
        public Control GetRightControl()
        {			
			return rightControl;
		}

		#endregion

        public void updateAlignSettings()
        {

        }

        public void ClearAlignSettings()
        {
 
        }

        public void SetAlignSettings_TableOnly()
        {
          
        }

    }
}
