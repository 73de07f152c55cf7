/*
 * Shows a second camera's live video in a WinForms panel and drives its gimbal, focus and iris
 * motors. Switching to this camera sets the imaging device to 2592x1944 RGB32 at 5 fps and starts
 * live capture. From then on the ImageAvailable callback crops, displays, halves and JPEG-encodes
 * every frame and hands it to the web server. The number returned by CheckWhichCameraisEnable
 * decides what the enable, resume and back buttons do. The Mode field then selects the capture
 * path: either a single snapshot opened in a cropping dialog, or a brilliance path that
 * edge-detects, crops, whitens the background and writes BMP files to a fixed temp folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Main.Dialogs;
using ALRELIA.GP.Ui.Helpers;
using ALRELIA.GP.Web.SolreNo.Interfaces;
using ALRELIA.PhotoCapture.DB;
using TIS.Imaging;

namespace ALRELIA.GP.Main.Features.SecondaryCamera
{
    /// <summary>
    /// Panel for the secondary top camera. It shows live video, streams cropped JPEG frames to the
    /// web server, drives the gimbal, focus and iris motors, and captures top or brilliance images.
    /// </summary>
    public class SecondaryCamera_Right : UserControl
    {
        //WebServer  starts
        private WebServer m_server = null;
        /// <summary>
        /// Queried for the active camera number before any device switch, and set to 3 once this
        /// panel has taken over the imaging device.
        /// </summary>
        private CameraManager m_CameraManager = null;
        /// <summary>
        /// Intensity shown in the top LED label, with 0 meaning off. The constructor and
        /// ResumeStreamming load it from settings, and BackToPri_button_Click resets it to 0.
        /// </summary>
        int TopLEDPower = 0;
        int BottomLEDPower = 0;
        /// <summary>
        /// Ten times the live display zoom. It stays 0 until a live start sets 8.4, and the zoom
        /// buttons then change it in place.
        /// </summary>
        double currentZoomFactor = 0;
        //WebServer ends

        int Mode = 0;
        /// <summary>
        /// Latest 2048x1450 crop of a frame. The imaging thread overwrites and disposes it on every
        /// callback, so it holds nothing usable outside that callback.
        /// </summary>
        Bitmap output;
        /// <summary>
        /// Half-size copy of the crop that is JPEG-encoded for the server. It is disposed together
        /// with output at the end of each callback.
        /// </summary>
        Bitmap helpoutput;
        /// <summary>
        /// m_server may be null; the frame callback checks it before each send. InitializeComponent
        /// must run before the label writes below because it creates the labels.
        /// </summary>
        public SecondaryCamera_Right(WebServer server, CameraManager a_cameraManager)
        {
            m_server = server;
            m_CameraManager = a_cameraManager;
            InitializeComponent();
            // LED labels are only initialised when the camera state is 2. Otherwise they keep the
            // designer value "0" in red.
            if (m_CameraManager.CheckWhichCameraisEnable() == 2)
            {
                // LED2On drives the top label and LED1On the bottom label. Each label shows the
                // stored intensity in green when on and 0 in red when off.
                if (Settings.LED2On)
                {
                    TopLEDPower = Settings.PhotoTopLedIntensity;
                    TopLED_Current_Intensity.Text = TopLEDPower.ToString();
                    TopLED_Current_Intensity.ForeColor = Color.Green;

                }
                else
                {
                    TopLEDPower = 0;
                    TopLED_Current_Intensity.Text = TopLEDPower.ToString();
                    TopLED_Current_Intensity.ForeColor = Color.Red;
                }
                // Same pattern for the bottom LED, reading its own flag and intensity setting.
                if (Settings.LED1On)
                {
                    BottomLEDPower = Settings.PhotoBottomLedIntensity;
                    BottomLED_Current_Intensity.Text = BottomLEDPower.ToString();
                    BottomLED_Current_Intensity.ForeColor = Color.Green;

                }
                else
                {
                    BottomLEDPower = 0;
                    BottomLED_Current_Intensity.Text = BottomLEDPower.ToString();
                    BottomLED_Current_Intensity.ForeColor = Color.Red;
                }

            }
        }
        /// <summary>
        /// Scales the image down to fit within 640x480, keeping aspect, and never scales up. It
        /// then centres the result on the background bitmap and returns a 24bpp copy. Example:
        /// 1000x500 gives ratios 1.5625 and 1.04. Width is the larger, so Ratio = 0.64, giving
        /// 640x320 drawn at (0, 80).
        /// </summary>
        private static Bitmap GetResizeImage(Bitmap b)
        {
            // A ratio above 1 means that side is larger than the 640x480 box and has to shrink.
            float X_Ratio = b.Width/(float) 640;
            float Y_Ratio = b.Height/(float) 480;
            double Ratio = -1;
            if (X_Ratio > 1 && Y_Ratio <= 1)
            {
                // Only the width is too large. Example: 800x400 gives Ratio 0.8 and a 640x320
                // result.
                Ratio = (float) 640/b.Width;
            }
            if (Y_Ratio > 1 && X_Ratio <= 1)
            {
                // Only the height is too large. Example: 600x960 gives Ratio 0.5 and a 300x480
                // result.
                Ratio = (float) 480/b.Height;
            }
            if (Y_Ratio > 1 && X_Ratio > 1)
            {
                // When both sides are too large, scaling by the larger ratio makes both fit. A tie
                // uses the height branch, which gives the same scale.
                if (X_Ratio > Y_Ratio)
                {
                    Ratio = (float) 640/b.Width;
                }
                else
                {
                    Ratio = (float) 480/b.Height;
                }
            }
            Bitmap smallerIMage;
            // Ratio stays -1 when the image already fits within 640x480, and it is then drawn at
            // its own size.
            if (Ratio != -1)
            {
                 // Convert.ToInt16 rounds to the nearest whole pixel, halves to even, so a side
                 // can land on 640 or 480 even when the float product is a hair below.
                 smallerIMage = BitmapManager.resizeImage(b,
                    (int) (Convert.ToInt16(b.Width*Ratio)),
                    (int) (Convert.ToInt16(b.Height*Ratio)));
            }
            else
            {
                // No copy is made here, so smallerIMage refers to the caller's bitmap and that
                // bitmap is only read from.
                smallerIMage = b;
            }

            Bitmap imgSource;
            // load the source image
            using (
                var fs = new FileStream("C:\\Fendevo 5\\temp\\NewCameraBrillanceBG.bmp", FileMode.Open, FileAccess.Read))
            {
                // The FileStream is closed when the using block ends. FileStream throws if the
                // background file is missing, and nothing here catches that.
                imgSource = BitmapManager.copyFromStream(fs);
            }
            //get smaller SmallerIMage place
            int startX = 320 - smallerIMage.Width/2;
            // 320 and 240 are the centre of a 640x480 background. Example: an unscaled 400x300
            // image is drawn at (120, 90).
            int startY = 240 - smallerIMage.Height/2;

            //put it in the middle of image source
            using (Graphics G = Graphics.FromImage(imgSource))
            {
                // The source and destination rectangles are the same size, so the image is copied
                // pixel for pixel with no further scaling.
                G.DrawImage(smallerIMage,
                    new Rectangle(startX, startY, smallerIMage.Width, smallerIMage.Height),
                    // Destination size
                    new Rectangle(0, 0, smallerIMage.Width, smallerIMage.Height),
                    // Source rectangle
                    GraphicsUnit.Pixel);
            }
            Bitmap n = ConvertTo24bpp(imgSource);

            return n;
        }

        /// <summary>
        /// Drawing onto a new Format24bppRgb bitmap drops any alpha channel. The caller owns the
        /// returned bitmap. The source is left as is.
        /// </summary>
        public static Bitmap ConvertTo24bpp(Image img)
        {
            // The new bitmap has the same pixel size as the input, fixed at 24 bits per pixel.
            var bmp = new Bitmap(img.Width, img.Height, PixelFormat.Format24bppRgb);

            // Drawing into an explicit rectangle forces the pixel size to match even when the
            // input has a different DPI. Without the rectangle, DrawImage would scale by
            // resolution.
            using (Graphics gr = Graphics.FromImage(bmp))
                gr.DrawImage(img, new Rectangle(0, 0, img.Width, img.Height));

            return bmp;
        }

        //WebServer starts
        public void StopStreamming()
        {
            // LiveStop is only called while video runs, so repeated calls do nothing.
            if (icImagingControl1.LiveVideoRunning)
            {
                icImagingControl1.LiveStop();
            }
        }

        //WebServer ends

        public void ResumeStreamming()
        {
            // These LED values are refreshed from settings, but the intensity labels are not
            // updated here.
            TopLEDPower = Settings.PhotoTopLedIntensity;
            BottomLEDPower = Settings.PhotoBottomLedIntensity;
            // State 3 means the enable button has already configured the device, so only a stopped
            // stream is restarted. Both checks call CheckWhichCameraisEnable afresh.
            if (m_CameraManager.CheckWhichCameraisEnable() == 3 && !icImagingControl1.LiveVideoRunning)
            {
                icImagingControl1.LiveStart();
            }
            if (m_CameraManager.CheckWhichCameraisEnable() == 2)
            {
                // The device, format and frame rate are set before LiveStart. Zoom and scroll are
                // set after it.
                icImagingControl1.Device = Settings.SecondaryCameraName;
                // The crop rectangle in the frame callback assumes exactly this 2592x1944 format.
                // Changing the format means changing that crop too.
                icImagingControl1.VideoFormat = "RGB32 (2592x1944)";
                icImagingControl1.DeviceFrameRate = 5;
                // With the default display turned off, the zoom factor and scroll position set
                // below take effect. Continuous capture lets frames reach the ImageAvailable
                // handler.
                icImagingControl1.LiveDisplayDefault = false;
                icImagingControl1.LiveCaptureContinuous = true;
                icImagingControl1.LiveStart();
                currentZoomFactor = 8.4;
                // The display zoom is the factor divided by 10, so 8.4 gives 0.84.
                icImagingControl1.LiveDisplayZoomFactor = (float) (currentZoomFactor/10);
                Point p = GetScollBarCorrectPosition(currentZoomFactor);
                // Points given to the AutoScrollPosition setter are positive offsets into the
                // scrolled content.
                icImagingControl1.AutoScrollPosition = new Point(p.X, p.Y);
            }
        }

        private void EnableSecondaryCamera_btn_Click(object sender, EventArgs e)
        {
            // Mode selects the capture path in CaptureAndSaveBtn_Click. It is set even when the
            // camera switch below is skipped.
            Mode = 1;
            // The device switch runs only from state 1. In any other state the button just sets
            // Mode and the caption.
            if (m_CameraManager.CheckWhichCameraisEnable() == 1)
            {
                // Order matters. The motor and laser are turned off with pauses, the other live
                // views are told to release, and DoEvents lets them process that before this
                // control takes the device.
                IsiDeviceManager.EnableMotor(false);
                // The 500 ms pauses separate the motor and laser commands from each other and from
                // the device switch that follows.
                Thread.Sleep(500);
                IsiDeviceManager.TurnLaserOFF();
                Thread.Sleep(500);
                UIEvents.RaiseUIEvent("DisableAllLiveView");
                // DoEvents handles pending messages at this point, including any UI event handlers
                // that run through the message queue, before this control claims the device.
                Application.DoEvents();
                icImagingControl1.Device = Settings.SecondaryCameraName;
                icImagingControl1.VideoFormat = "RGB32 (2592x1944)";
                icImagingControl1.DeviceFrameRate = 5;
                icImagingControl1.LiveDisplayDefault = false;
                icImagingControl1.LiveCaptureContinuous = true;
                icImagingControl1.LiveStart();
                currentZoomFactor = 8.4;
                icImagingControl1.LiveDisplayZoomFactor = (float) (currentZoomFactor/10);
                Point p = GetScollBarCorrectPosition(currentZoomFactor);
                icImagingControl1.AutoScrollPosition = new Point(p.X, p.Y);
                // The motor is turned back on only after live video has started on this camera.
                IsiDeviceManager.EnableMotor(true);
                // Camera number 3 is what ResumeStreamming and BackToPri_button_Click check for
                // this mode.
                m_CameraManager.SetCameraNo(3);
                if (!Settings.GimbleMotorEnable)
                {
                    // When the setting is off, a further enable with a 300 ms pause follows, the
                    // same pattern the gimbal buttons use before moving.
                    IsiDeviceManager.EnableMotor(true);
                    Thread.Sleep(300);
                }
            }


            // The caption tells the user that the capture button now takes a top image, matching
            // Mode 1.
            CaptureAndSaveBtn.Text = "Capture Top Image";
        }

        /// <summary>
        /// ImageAvailableExecutionMode is MultiThreaded, so this runs off the UI thread. Each frame
        /// overwrites the output and helpoutput fields. Exceptions are only traced, so one bad
        /// frame does not end the stream.
        /// </summary>
        private void icImagingControl1_ImageAvailable(object sender, ICImagingControl.ImageAvailableEventArgs e)
        {
            #region webserver
            try
            {
                ImageBuffer buffer = null;
                // Retrieve image buffer from the ImageBuffers collection, using
                // the index delivered by e.
                buffer = icImagingControl1.ImageBuffers[e.bufferIndex];
                // The crop takes a fixed window of the full 2592x1944 frame: 372 pixels in from
                // the left and 432 down from the top.
                var rect = new Rectangle();
                // The crop fits inside the 2592x1944 format: the right edge is 372 + 2048 = 2420
                // and the bottom is 432 + 1450 = 1882.
                rect.X = 372;
                rect.Y = 432;
                rect.Width = 2048;
                rect.Height = 1450;
                // Each frame gets a new bitmap assigned to the shared field. The finally block
                // releases it again.
                output = new Bitmap(rect.Width, rect.Height);

                using (var G = Graphics.FromImage(output))
                {
                    // The destination and source rectangles are both 2048x1450, so this is a
                    // one-to-one copy of the crop window.
                    G.DrawImage(buffer.Bitmap, new Rectangle(0, 0, 2048, 1450), rect, GraphicsUnit.Pixel);
                }

                //Display the image buffer. This call blocks the callback until the
                //image has been displayed.
                icImagingControl1.DisplayImageBuffer(buffer);
                // 1024x725 is exactly half of the 2048x1450 crop, so the aspect ratio is kept.
                helpoutput = BitmapManager.resizeImage(output, 1024, 725);
                using (var memorystream = new MemoryStream())
                {
                    // Saving uses the default JPEG encoder settings. The stream exists only for
                    // the length of this using block.
                    helpoutput.Save(memorystream, ImageFormat.Jpeg);
                    var imageBytes = new byte[memorystream.Length];
                    // ToArray already returns a buffer of exactly Length bytes, and it is copied
                    // into imageBytes, which has the same size.
                    memorystream.ToArray().CopyTo(imageBytes, 0);
                    // Frames are still displayed when no server was supplied; only the send is
                    // skipped.
                    if (m_server != null)
                    {
                        // SendImg runs on the imaging thread once per frame, about five times a
                        // second at the configured frame rate.
                        m_server.SendImg(imageBytes);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                // The finally block runs on success and on failure. Disposing a bitmap that is
                // already disposed does nothing, so a failure before reassignment is harmless
                // here.
                if (helpoutput != null) helpoutput.Dispose();
                if (output != null) output.Dispose();
            }
            #endregion
        }
        private void BackToPri_button_Click(object sender, EventArgs e)
        {
            // Mode 0 makes the capture button do nothing until a mode is chosen again.
            Mode = 0;
            // Only state 3, which the enable button sets, is handled. The labels and motors are
            // left alone in every other state.
            if (m_CameraManager.CheckWhichCameraisEnable() == 3)
            {
                if (icImagingControl1.LiveVideoRunning)
                    icImagingControl1.LiveStop();

                // Both LED values are zeroed and the labels turn red, matching the off display the
                // constructor uses.
                TopLEDPower = 0;
                BottomLEDPower = 0;
                TopLED_Current_Intensity.Text = TopLEDPower.ToString();
                BottomLED_Current_Intensity.Text = BottomLEDPower.ToString();
                TopLED_Current_Intensity.ForeColor = Color.Red;
                BottomLED_Current_Intensity.ForeColor = Color.Red;

                if (Settings.GimbleMotorEnable)
                {
                    // The motor is disabled and re-enabled with a 500 ms gap, but only while the
                    // gimbal setting is on.
                    IsiDeviceManager.EnableMotor(false);
                    Thread.Sleep(500);
                    IsiDeviceManager.EnableMotor(true);
                }
                // The primary live view is asked to return only after this control has stopped its
                // own live video.
                UIEvents.RaiseUIEvent("ShowPrimaryLiveView");
            }
            // The caption goes back to its plain text, matching Mode 0.
            CaptureAndSaveBtn.Text = "Capture";
        }

        private void ZoomPosibutton_Click(object sender, EventArgs e)
        {
            // Each press adds 0.3 to the factor, which is 0.03 of display zoom. The minus button
            // steps by 0.1.
            currentZoomFactor += 0.3;
            // Example: 8.4 plus 0.3 gives 8.7, display zoom 0.87, and a scroll point of about
            // (844, 624). The int cast in GetScollBarCorrectPosition truncates after double
            // rounding.
            icImagingControl1.LiveDisplayZoomFactor = (float) (currentZoomFactor/10);
            Point p = GetScollBarCorrectPosition(currentZoomFactor);
            icImagingControl1.AutoScrollPosition = new Point(p.X, p.Y);
        }

        /// <summary>
        /// Maps the zoom factor to a scroll offset. At the default 8.4 it gives X = 155 + 5.0 * 130
        /// = 805 and Y = 165 + 4.8 * 90 = 597. Just above 3.4, Y falls below 165; for example, 3.45
        /// gives (161, 151).
        /// </summary>
        private Point GetScollBarCorrectPosition(double zoomfactor)
        {
            var p = new Point();
            // Factors up to 3.4 get a fixed scroll point near the top-left.
            if (zoomfactor <= 3.4)
            {
                p.X = 155;
                p.Y = 150;
            }
            else if (zoomfactor == 3.5)
            {
                // This branch matches only a double that is exactly 3.5. A factor that reaches 3.5
                // through repeated 0.1 or 0.3 steps may carry rounding error and fall through to
                // the formula.
                p.X = 168;
                p.Y = 150;
            }
            else
            {
                // Both offsets grow linearly with the factor, and the int casts truncate toward
                // zero. The X slope of 130 is steeper than the Y slope of 90.
                p.X = (int) (155 + (zoomfactor - 3.4)*130);
                p.Y = (int) (165 + (zoomfactor - 3.6)*90);
            }
            return p;
        }

        private void PitchNegbutton_Click(object sender, EventArgs e)
        {
            // When the setting is off, the motor is enabled first and given 300 ms before the move
            // command is sent.
            if (!Settings.GimbleMotorEnable)
            {
                IsiDeviceManager.EnableMotor(true);
                Thread.Sleep(300);
            }
            // Text that is not a whole number makes int.Parse throw. Zero passes the check and
            // sends a zero move.
            int stepnum = int.Parse(GimbleStepTextBox.Text.Trim());
            if (stepnum < 0)
            {
                MessageBox.Show("Step cannot be Negative");
                return;
            }
            // The value is negated only after the sign check, so the user always types a
            // magnitude. Example: 5 becomes -5.
            stepnum *= -1;
            // The cast to sbyte keeps only the low byte in the default unchecked context. Steps
            // above 127 wrap, so 200 becomes -56 and -200 becomes 56. The first argument moves
            // roll and the second moves pitch.
            IsiDeviceManager.MoveMotor(0, (sbyte) stepnum);
        }

        private void RollNegbutton_Click(object sender, EventArgs e)
        {
            if (!Settings.GimbleMotorEnable)
            {
                IsiDeviceManager.EnableMotor(true);
                Thread.Sleep(300);
            }
            // Same parse and sign check as the pitch buttons. A non-numeric entry throws here,
            // before any motor move.
            int stepnum = int.Parse(GimbleStepTextBox.Text.Trim());
            if (stepnum < 0)
            {
                MessageBox.Show("Step cannot be Negative");
                return;
            }
            stepnum *= -1;
            // Roll goes in the first argument; pitch stays 0.
            IsiDeviceManager.MoveMotor((sbyte) stepnum, 0);
        }

        private void RollPosibutton_Click(object sender, EventArgs e)
        {
            if (!Settings.GimbleMotorEnable)
            {
                IsiDeviceManager.EnableMotor(true);
                Thread.Sleep(300);
            }
            int stepnum = int.Parse(GimbleStepTextBox.Text.Trim());
            if (stepnum < 0)
            {
                MessageBox.Show("Step cannot be Negative");
                return;
            }
            // A positive roll step goes through unchanged. The sbyte cast wraps values above 127,
            // as in the pitch handlers.
            IsiDeviceManager.MoveMotor((sbyte) stepnum, 0);
        }

        private void PitchPosibutton_Click(object sender, EventArgs e)
        {
            if (!Settings.GimbleMotorEnable)
            {
                IsiDeviceManager.EnableMotor(true);
                Thread.Sleep(300);
            }
            int stepnum = int.Parse(GimbleStepTextBox.Text.Trim());
            if (stepnum < 0)
            {
                MessageBox.Show("Step cannot be Negative");
                return;
            }
            // A positive pitch step goes in the second argument while roll stays 0.
            IsiDeviceManager.MoveMotor(0, (sbyte) stepnum);
        }

        private void XYUp_btn_Click(object sender, EventArgs e)
        {
            if (!Settings.GimbleMotorEnable)
            {
                IsiDeviceManager.EnableMotor(true);
                Thread.Sleep(300);
            }
            int stepnum = int.Parse(XYSteptextBox.Text.Trim());
            if (stepnum < 0)
            {
                MessageBox.Show("Step cannot be Negative");
                return;
            }
            stepnum *= -1;
        }



        private void XYDown_btn_Click(object sender, EventArgs e)
        {
            if (!Settings.GimbleMotorEnable)
            {
                IsiDeviceManager.EnableMotor(true);
                Thread.Sleep(300);
            }
            int stepnum = int.Parse(XYSteptextBox.Text.Trim());
            if (stepnum < 0)
            {
                MessageBox.Show("Step cannot be Negative");
                return;
            }
        }

        private void XYLeftbutton_Click(object sender, EventArgs e)
        {
            if (!Settings.GimbleMotorEnable)
            {
                IsiDeviceManager.EnableMotor(true);
                Thread.Sleep(300);
            }
            int stepnum = int.Parse(XYSteptextBox.Text.Trim());
            if (stepnum < 0)
            {
                MessageBox.Show("Step cannot be Negative");
                return;
            }
            stepnum *= -1;
        }

        private void XYRightbutton_Click(object sender, EventArgs e)
        {
            if (!Settings.GimbleMotorEnable)
            {
                IsiDeviceManager.EnableMotor(true);
                Thread.Sleep(300);
            }
            int stepnum = int.Parse(XYSteptextBox.Text.Trim());
            if (stepnum < 0)
            {
                MessageBox.Show("Step cannot be Negative");
                return;
            }
        }

        private void YawPosibutton_Click(object sender, EventArgs e)
        {
        }

        private void YawNegbutton_Click(object sender, EventArgs e)
        {
        }

        private void TopLEDUpbutton_Click(object sender, EventArgs e)
        {

        }

        private void TopLEDDownbutton_Click(object sender, EventArgs e)
        {

        }

        private void ButtonLEDUpbutton_Click(object sender, EventArgs e)
        {

        }

        private void BottomLEDDownbutton_Click(object sender, EventArgs e)
        {

        }

        private void ZoomNegbutton_Click(object sender, EventArgs e)
        {
            // Example: from 8.4, one press gives 8.3, display zoom 0.83, and a scroll point of
            // about (792, 588).
            currentZoomFactor -= 0.1;
            icImagingControl1.LiveDisplayZoomFactor = (float) (currentZoomFactor/10);
            Point p = GetScollBarCorrectPosition(currentZoomFactor);
            icImagingControl1.AutoScrollPosition = new Point(p.X, p.Y);

        }

        private void FocusPosbutton_Click(object sender, EventArgs e)
        {

            // Focus moves by a fixed 45 steps per press. Motor errors are shown rather than
            // thrown.
            int num = 45;
            try
            {
                IsiDeviceManager.MoveSecondaryCamerafocus(num);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Couldn't Move Secondary Camera focus: " + ex.Message, "Motor Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FocusNegbutton_Click(object sender, EventArgs e)
        {

            int num = -45;
            try
            {
                // The same fixed 45 steps as the plus button, in the opposite direction, with the
                // same error dialog.
                IsiDeviceManager.MoveSecondaryCamerafocus(num);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Couldn't Move Secondary Camera focus: " + ex.Message, "Motor Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void IrisPosibutton_Click(object sender, EventArgs e)
        {

            // The iris moves by a fixed 10 steps per press.
            int stepnum = 10;
            try
            {
                IsiDeviceManager.MoveSecondaryCameraIRIS(stepnum);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Couldn't Move Secondary Camera IRIS: " + ex.Message, "Motor Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void IrisNegbutton_Click(object sender, EventArgs e)
        {

            int stepnum = -10;
            try
            {
                // Mirrors the plus button with -10 steps. Motor errors are shown in a dialog.
                IsiDeviceManager.MoveSecondaryCameraIRIS(stepnum);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Couldn't Move Secondary Camera IRIS: " + ex.Message, "Motor Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void CaptureAndSaveBtn_Click(object sender, EventArgs e)
        {
            // Mode 1 is set by the enable and Top Photo Mode buttons. Mode 0, set by the back
            // button, falls through both branches and does nothing.
            if (Mode == 1) //normal top capture
            {
                Bitmap image = null;
                if (icImagingControl1.LiveVideoRunning)
                {
                    // Continuous capture is switched off around the single snap and restored
                    // afterwards. The property is only changed while live video is stopped, and
                    // live video is restarted before the snap.
                    icImagingControl1.LiveStop();
                    icImagingControl1.LiveCaptureContinuous = false;
                    icImagingControl1.LiveStart();
                    // MemorySnapImage waits for one frame and stores it in the control's active
                    // buffer. Continuous capture is off at that moment.
                    icImagingControl1.MemorySnapImage();
                    // The bitmap comes straight from the control's active buffer. No copy is made
                    // here before live video restarts.
                    image = icImagingControl1.ImageActiveBuffer.Bitmap;
                    icImagingControl1.LiveStop();
                    icImagingControl1.LiveCaptureContinuous = true;
                    icImagingControl1.LiveStart();
                }
                else
                {
                    // With live video stopped, image stays null and no dialog opens.
                    MessageBox.Show("Can not capture an Image with Extend display open. Please close the Extend windows and Try again");
                }
                if (image != null)
                {
#pragma warning disable 0612
                    var form = new SecPhotoCropping(image, false, false) {StartPosition = FormStartPosition.CenterParent};
#pragma warning restore 0612
                    // ShowDialog blocks the UI thread until the cropping dialog closes.
                    form.ShowDialog();
                }
            }
            else if (Mode == 2) //brillance
            {
                EdgeDetect detector = null;
                if (icImagingControl1.LiveVideoRunning)
                {
                    icImagingControl1.LiveStop();
                    icImagingControl1.LiveCaptureContinuous = false;
                    icImagingControl1.LiveStart();
                    icImagingControl1.MemorySnapImage();
                    // Edge detection runs on the freshly snapped frame, before continuous capture
                    // resumes.
                    detector = new EdgeDetect(icImagingControl1.ImageActiveBuffer.Bitmap);
                    detector.EdgeDetection();
                    icImagingControl1.LiveStop();
                    icImagingControl1.LiveCaptureContinuous = true;
                    icImagingControl1.LiveStart();
                }
                // SecCrop reads the active buffer again after live video has restarted and needs a
                // non-null detector. It is only given one when live video was running.
                Bitmap b = SecCrop(icImagingControl1.ImageActiveBuffer.Bitmap, detector);

                // The uncropped-background crop is written out first as an intermediate file.
                b.Save("C:\\Fendevo 5\\temp\\brtest.bmp");
                // This local output hides the frame field of the same name. The crop's dark border
                // is whitened, then fitted and centred on the 640x480 background.
                Bitmap output = GetResizeImage(ColorBGforBrilliance(b));
                // Any earlier br.bmp is removed so the save below writes a fresh file.
                if (File.Exists("C:\\Fendevo 5\\temp\\br.bmp"))
                {
                    File.Delete("C:\\Fendevo 5\\temp\\br.bmp");
                }
                // The final brilliance image is written as BMP to a fixed path.
                output.Save("C:\\Fendevo 5\\temp\\br.bmp", ImageFormat.Bmp);
            }
        }

        /// <summary>
        /// Same edge-inward whitening as ColorBGforBrilliance. Here the stop test reads Guide, with
        /// threshold 50, and the writes go into a copy of Source. Guide must be at least as large
        /// as Source.
        /// </summary>
        private Bitmap GetFinalBrillianceImage(Bitmap Source, Bitmap Guide)
        {
            // Both inputs are copied into new bitmaps, so neither caller bitmap is changed.
            var bt2 = new Bitmap(Source);
            var bt = new Bitmap(Guide);

            var data = new ImageData();
            data.FromBitmap(bt2);
            var data2 = new ImageData();
            data2.FromBitmap(bt);

            // Writes go to a clone while reads come from data2, so whitening never changes the
            // stop test.
            ImageData DestData = data.Clone();
            int R, G, B;
            for (int i = 0; i < bt2.Height; i++)
            {
                for (int j = 0; j < bt2.Width; j++)
                {
                    R = data2.R[j, i];
                    G = data2.G[j, i];
                    B = data2.B[j, i];
                    // A pixel counts as dark when any one channel is below 50. The left pass stops
                    // at the first pixel with all three channels at 50 or more.
                    if (R < 50 || G < 50 || B < 50)
                    {
                        DestData.R[j, i] = Convert.ToByte(255);
                        DestData.G[j, i] = Convert.ToByte(255);
                        DestData.B[j, i] = Convert.ToByte(255);
                        continue;
                    }
                    break;
                }
            }

            for (int i = 0; i < bt2.Height; i++)
            {
                // The right-hand pass runs while j > 0, so column 0 is only reached by the left
                // pass.
                for (int j = bt2.Width - 1; j > 0; j--)
                {
                    R = data2.R[j, i];
                    G = data2.G[j, i];
                    B = data2.B[j, i];
                    if (R < 50 || G < 50 || B < 50)
                    {
                        DestData.R[j, i] = Convert.ToByte(255);
                        DestData.G[j, i] = Convert.ToByte(255);
                        DestData.B[j, i] = Convert.ToByte(255);
                        continue;
                    }
                    break;
                }
            }
            // ToBitmap builds a new bitmap from the edited pixel data.
            return DestData.ToBitmap();
        }

        // this function will return the brillianceResult image
        private Image ProcessBrillianceImage()
        {
            try
            {
                const string exefilename = @"C:\Fendevo 5\temp\dpl640File.exe";
                const string procname = "Light Return";
                // The helper process is started when it is not already running. Otherwise the
                // running instance is notified.
                if (!ALRELIA.PhotoCapture.DB.Util.IsProcessOpen(procname))
                {
                    ALRELIA.PhotoCapture.DB.Util.startProcess(exefilename);
                }
                else
                {
                    ALRELIA.PhotoCapture.DB.Util.NotifyDPL(procname);
                }

                // The image is read from the clipboard after a fixed 500 ms wait, so it depends on
                // the other process having placed it there within that time. Clipboard access
                // needs an STA thread.
                Thread.Sleep(500);
                Image image = Clipboard.GetImage();
                // The clipboard image is cast to Bitmap and fitted to a 640x640 background.
                Image fixImage = FixFinalBrillanceImage((Bitmap) image, 640, 640);

                return fixImage;
            }
#pragma warning disable 0168
            catch (Exception ex)
#pragma warning restore 0168
            {
                // Any failure is shown to the user and null is returned instead of an image.
                MessageBox.Show("Error: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Locates the marker-coloured bounds in the image and cuts out that region. It then
        /// whitens the area outside the marker outline and centres the result on the background
        /// resized to the given size.
        /// </summary>
        private static Bitmap FixFinalBrillanceImage(Bitmap bmp, int orginal_width, int orginal_height)
        {
            var data = new ImageData();
            data.FromBitmap(bmp);

            // Searches read from DestData so the whitening in the first pass takes effect. data
            // keeps the original colours.
            ImageData DestData = data.Clone();

            //locate the diamond mark
            int R, G, B;
            var DiaPoint1 = new Point();
            var DiaPoint2 = new Point();
            var DiaPoint3 = new Point();
            var DiaPoint4 = new Point();
            bool b1 = false, b2 = false, b3 = false, b4 = false;
            // The first pass visits every pixel, with columns as the first index and rows as the
            // second.
            for (int i = 0; i < bmp.Height; i++)
            {
                for (int j = 0; j < bmp.Width; j++)
                {
                    R = data.R[j, i];
                    G = data.G[j, i];
                    B = data.B[j, i];
                    // Pixels of exactly this colour are turned white first, so the non-white
                    // search below skips them.
                    if (R == 255 && G == 150 && B == 255)
                    {
                        DestData.R[j, i] = Convert.ToByte(255);
                        DestData.G[j, i] = Convert.ToByte(255);
                        DestData.B[j, i] = Convert.ToByte(255);
                    }
                }
            }

            // Scans from the bottom row upward for the first row that holds any non-white pixel.
            // Row 0 is never visited because the loop stops at i > 0. The found Y is moved up by
            // 10 pixels as a margin.
            for (int i = bmp.Height - 1; i > 0; i--)
            {
                if (b1)
                {
                    break;
                }

                for (int j = 0; j < bmp.Width; j++)
                {
                    R = DestData.R[j, i];
                    G = DestData.G[j, i];
                    B = DestData.B[j, i];
                    if (!(R == 255 && G == 255 && B == 255))
                    {
                        DiaPoint1.X = j;
                        DiaPoint1.Y = i - 10;

                        b1 = true;
                        break;
                    }
                }

                if (b1)
                {
                    break;
                }
            }

            // Top-down row scan for the first strongly red pixel. Its row minus 10 becomes the top
            // edge of the crop.
            for (int i = 0; i < bmp.Height; i++)
            {
                if (b2)
                {
                    break;
                }

                for (int j = 0; j < bmp.Width; j++)
                {
                    R = DestData.R[j, i];
                    G = DestData.G[j, i];
                    B = DestData.B[j, i];
                    // Matches pixels with R above 240 and G and B below 20. If a search matches
                    // nothing, its point stays at (0,0) and the crop rectangle below is built from
                    // those zeros.
                    if (R > 240 && G < 20 && B < 20)
                    {
                        DiaPoint2.X = j;
                        DiaPoint2.Y = i - 10;
                        b2 = true;
                        break;
                    }
                }
                if (b2)
                {
                    break;
                }
            }

            // Column scan from the left. The first column holding a red pixel, minus 10, becomes
            // the left edge.
            for (int i = 0; i < bmp.Width; i++)
            {
                if (b3)
                {
                    break;
                }

                for (int j = 0; j < bmp.Height; j++)
                {
                    R = DestData.R[i, j];
                    G = DestData.G[i, j];
                    B = DestData.B[i, j];
                    if (R > 240 && G < 20 && B < 20)
                    {
                        DiaPoint3.X = i - 10;
                        DiaPoint3.Y = j;
                        b3 = true;
                        break;
                    }
                }
                if (b3)
                {
                    break;
                }
            }

            // Column scan from the right. The first red column, plus 10, becomes the right edge.
            // Column 0 is never visited.
            for (int i = bmp.Width - 1; i > 0; i--)
            {
                if (b4)
                {
                    break;
                }

                for (int j = 0; j < bmp.Height; j++)
                {
                    R = DestData.R[i, j];
                    G = DestData.G[i, j];
                    B = DestData.B[i, j];
                    if (R > 240 && G < 20 && B < 20)
                    {
                        DiaPoint4.X = i + 10;
                        DiaPoint4.Y = j;
                        b4 = true;
                        break;
                    }
                }
                if (b4)
                {
                    break;
                }
            }
            //cut out the outer circle band
            var newrect = new Rectangle(DiaPoint3.X, DiaPoint2.Y, DiaPoint4.X - DiaPoint3.X + 1,
                DiaPoint1.Y - DiaPoint2.Y + 1);
            // Example: left 100, right 520, top 50 and bottom 470 give a 421x421 rectangle
            // starting at (100, 50).
            var partBitmap = new Bitmap(newrect.Width, newrect.Height);
            using (Graphics g = Graphics.FromImage(partBitmap))
            {
                // DestData, with the marker colour already whitened, is copied one to one from the
                // rectangle into the crop.
                g.DrawImage(DestData.ToBitmap(),
                    new Rectangle(0, 0, newrect.Width, newrect.Height),
                    // Destination size
                    newrect,
                    // Source rectangle
                    GraphicsUnit.Pixel);
            }

            //cut out the outside wave

            var data2 = new ImageData();
            // Pixel data is read again from the crop, so later coordinates are relative to the
            // crop's top-left corner.
            data2.FromBitmap(partBitmap);
            ImageData DestData2 = data2.Clone();

            // b1 is reused for a new search. This time DiaPoint1 takes the lowest row holding a
            // red pixel inside the crop, with no margin.
            b1 = false;
            // Rows are scanned from the bottom; the first red pixel found sets the split row.
            for (int i = partBitmap.Height - 1; i > 0; i--)
            {
                if (b1)
                {
                    break;
                }

                for (int j = 0; j < partBitmap.Width; j++)
                {
                    R = data2.R[j, i];
                    G = data2.G[j, i];
                    B = data2.B[j, i];
                    if (R > 240 && G < 20 && B < 20)
                    {
                        DiaPoint1.X = j;
                        DiaPoint1.Y = i;

                        b1 = true;
                        break;
                    }
                }

                if (b1)
                {
                    break;
                }
            }

            // These passes read from data2 and write to DestData2. Whitening done by the left pass
            // therefore never moves where the right pass stops.
            for (int i = 0; i < DiaPoint1.Y; i++)
            {
                // Above the split row, each row is whitened from the left up to the first red
                // pixel. A row with no red pixel is whitened across its whole width.
                for (int j = 0; j < partBitmap.Width; j++)
                {
                    R = data2.R[j, i];
                    G = data2.G[j, i];
                    B = data2.B[j, i];
                    if (R > 240 && G < 20 && B < 20)
                        break;
                    DestData2.R[j, i] = Convert.ToByte(255);
                    DestData2.G[j, i] = Convert.ToByte(255);
                    DestData2.B[j, i] = Convert.ToByte(255);
                }
            }

            for (int i = 0; i < DiaPoint1.Y; i++)
            {
                // The right-hand pass stops at j > 0, so column 0 is left to the left-hand pass.
                for (int j = partBitmap.Width - 1; j > 0; j--)
                {
                    R = data2.R[j, i];
                    G = data2.G[j, i];
                    B = data2.B[j, i];
                    if (R > 240 && G < 20 && B < 20)
                        break;
                    DestData2.R[j, i] = Convert.ToByte(255);
                    DestData2.G[j, i] = Convert.ToByte(255);
                    DestData2.B[j, i] = Convert.ToByte(255);
                }
            }

            // From the marker row down, each side is whitened until the first pure black pixel
            // instead of the marker colour.
            for (int i = DiaPoint1.Y; i < partBitmap.Height; i++)
            {
                // Pure black (0,0,0) is the stop colour here. A row with no black pixel is
                // whitened completely.
                for (int j = 0; j < partBitmap.Width; j++)
                {
                    R = data2.R[j, i];
                    G = data2.G[j, i];
                    B = data2.B[j, i];
                    if (R == 0 && G == 0 && B == 0)
                    {
                        break;
                    }
                    DestData2.R[j, i] = Convert.ToByte(255);
                    DestData2.G[j, i] = Convert.ToByte(255);
                    DestData2.B[j, i] = Convert.ToByte(255);
                }
            }

            for (int i = DiaPoint1.Y; i < partBitmap.Height; i++)
            {
                // Mirrors the left pass from the right edge, also stopping at pure black.
                for (int j = partBitmap.Width - 1; j > 0; j--)
                {
                    R = data2.R[j, i];
                    G = data2.G[j, i];
                    B = data2.B[j, i];
                    if (R == 0 && G == 0 && B == 0)
                        break;
                    DestData2.R[j, i] = Convert.ToByte(255);
                    DestData2.G[j, i] = Convert.ToByte(255);
                    DestData2.B[j, i] = Convert.ToByte(255);
                }
            }

            Bitmap imgSource;
            // load the source image
            using (
                var fs = new FileStream("C:\\Fendevo 5\\temp\\NewCameraBrillanceBG.bmp", FileMode.Open, FileAccess.Read)
                )
            {
                imgSource = BitmapManager.copyFromStream(fs);
            }
            // The background is stretched to the requested size, 640x640 from
            // ProcessBrillianceImage, before the crop is placed on it.
            Bitmap smallerIMage = BitmapManager.resizeImage(imgSource, orginal_width, orginal_height);

            // Centres the crop on the resized background. Example: 640 wide and a 421-wide crop
            // give startX = 109. A crop larger than the background gives a negative start, and
            // only the overlapping part is drawn.
            int startX = (smallerIMage.Width - partBitmap.Width)/2; //get smaller image place
            // Integer division rounds toward zero, so an odd difference leaves the extra pixel on
            // the bottom or right side.
            int startY = (smallerIMage.Height - partBitmap.Height)/2;

            // put it in the middle of image source
            using (Graphics g = Graphics.FromImage(smallerIMage))
            {
                // The edited crop is drawn one to one onto the resized background.
                g.DrawImage(DestData2.ToBitmap(),
                    new Rectangle(startX, startY, partBitmap.Width, partBitmap.Height),
                    // Destination size
                    new Rectangle(0, 0, partBitmap.Width, partBitmap.Height),
                    // Source rectangle
                    GraphicsUnit.Pixel);
            }
            // The resized background, with the crop drawn on it, is the returned image.
            return smallerIMage;
        }

        /// <summary>
        /// For each row, whitens pixels from each edge inward until the first pixel whose three
        /// channels are all at least 250. Example: a row starting 10, 30, 252 (grey levels) gets
        /// its first two pixels set to 255 and stops at the third. The right-hand pass stops at j
        /// &gt; 0, so column 0 is only handled by the left pass.
        /// </summary>
        private Bitmap ColorBGforBrilliance(Bitmap img)
        {
            // Working on a copy leaves the caller's bitmap unchanged.
            var bt2 = new Bitmap(img);

            var data = new ImageData();
            data.FromBitmap(bt2);
            // Reads come from data and writes go to the clone, so whitening never moves where a
            // pass stops.
            ImageData DestData = data.Clone();
            int R, G, B;
            for (int i = 0; i < bt2.Height; i++)
            {
                for (int j = 0; j < bt2.Width; j++)
                {
                    R = data.R[j, i];
                    G = data.G[j, i];
                    B = data.B[j, i];
                    // Any channel below 250 counts as background. Only near-white pixels stop a
                    // pass.
                    if (R < 250 || G < 250 || B < 250)
                    {
                        DestData.R[j, i] = Convert.ToByte(255);
                        DestData.G[j, i] = Convert.ToByte(255);
                        DestData.B[j, i] = Convert.ToByte(255);
                        continue;
                    }
                    break;
                }
            }

            for (int i = 0; i < bt2.Height; i++)
            {
                // The right-hand pass restarts from the original pixels in data, so it stops at
                // the same near-white pixels whatever the left pass did.
                for (int j = bt2.Width - 1; j > 0; j--)
                {
                    R = data.R[j, i];
                    G = data.G[j, i];
                    B = data.B[j, i];
                    if (R < 250 || G < 250 || B < 250)
                    {
                        DestData.R[j, i] = Convert.ToByte(255);
                        DestData.G[j, i] = Convert.ToByte(255);
                        DestData.B[j, i] = Convert.ToByte(255);
                        continue;
                    }
                    break;
                }
            }
            // A row with no near-white pixel ends up fully white after both passes.
            return DestData.ToBitmap();
        }

        private Bitmap SecCrop(Bitmap b, EdgeDetect detector)
        {
            var SourceRectangle = new Rectangle();
            // Crops a box 10% larger than the detected range, centred on the diamond. Example:
            // centre (1296, 972) with ranges 1000 and 800 gives (746, 532, 1100, 880).
            // Convert.ToInt32 rounds halves to the nearest even number.
            SourceRectangle.X = detector.GetDiamondCenter().X - Convert.ToInt32(detector.Get_X_range()/2*1.1);
            SourceRectangle.Y = detector.GetDiamondCenter().Y - Convert.ToInt32(detector.Get_Y_range()/2*1.1);
            SourceRectangle.Width = Convert.ToInt32(detector.Get_X_range()*1.1);
            SourceRectangle.Height = Convert.ToInt32(detector.Get_Y_range()*1.1);
            // The output size follows the detected range scaled by 1.1 and rounded, so it changes
            // from one capture to the next.
            var output = new Bitmap(SourceRectangle.Width, SourceRectangle.Height);
            using (var G = Graphics.FromImage(output))
            {
                // The source rectangle is stretched into an output of the same size, which amounts
                // to a plain copy of that region.
                G.DrawImage(b,
                    new Rectangle(0, 0, output.Width, output.Height),
                    // Destination size
                    SourceRectangle,
                    // Source rectangle
                    GraphicsUnit.Pixel);
            }
            return output;
        }

        private void Reset_button_Click(object sender, EventArgs e)
        {
            // Selects the top-capture path without touching the camera or the capture button
            // caption.
            Mode = 1;
        }

        private void TopLEDOn_Btn_Click(object sender, EventArgs e)
        {
        }

        private void TopLEDOff_Btn_Click(object sender, EventArgs e)
        {

        }

        private void BottomLEDOn_Btn_Click(object sender, EventArgs e)
        {

        }

        private void BottomLEDOff_Btn_Click(object sender, EventArgs e)
        {

        }

        private void BrillianceMode_btn_Click(object sender, EventArgs e)
        {
            // The first seventeen moves sum to (-65, -70) and the last adds (65, 70), so the net
            // offset is zero. The gimbal ends where it started, as long as each call is a relative
            // step. Keep this balance when editing the sequence.
            IsiDeviceManager.MoveMotor(-15, -45);
            IsiDeviceManager.MoveMotor(15, -5);
            IsiDeviceManager.MoveMotor(25, 5);
            IsiDeviceManager.MoveMotor(25, 10);
            IsiDeviceManager.MoveMotor(-5, 10);
            IsiDeviceManager.MoveMotor(3, 15);
            IsiDeviceManager.MoveMotor(2, 10);
            IsiDeviceManager.MoveMotor(-10, 15);
            IsiDeviceManager.MoveMotor(-10, 15);
            IsiDeviceManager.MoveMotor(-20, 5);
            IsiDeviceManager.MoveMotor(-15, 0);
            IsiDeviceManager.MoveMotor(-15, 3);
            IsiDeviceManager.MoveMotor(-30, -3);
            IsiDeviceManager.MoveMotor(-10, -25);
            IsiDeviceManager.MoveMotor(-10, -25);
            IsiDeviceManager.MoveMotor(-10, -35);
            IsiDeviceManager.MoveMotor(15, -20);

            // The return move of (65, 70) stays within the sbyte range of -128 to 127 that each
            // MoveMotor argument takes.
            IsiDeviceManager.MoveMotor(65, 70);
            
        }

        #region Component Designer generated code

        private IContainer components = null;

        /// <summary>
        /// InitializeComponent never assigns components, so the container check is skipped. The
        /// child controls are disposed through base.Dispose and the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires their click handlers. BeginInit and EndInit bracket the
        /// imaging control's settings, including the ImageAvailable handler and its multithreaded
        /// execution mode.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new Panel();
            BrillianceMode_btn = new Button();
            CaptureAndSaveBtn = new Button();
            Reset_button = new Button();
            groupBox9 = new GroupBox();
            BottomLED_Current_Intensity = new Label();
            BottomLEDOff_Btn = new Button();
            BottomLEDOn_Btn = new Button();
            BottomLEDSteptextBox = new TextBox();
            BottomLEDDownbutton = new Button();
            ButtonLEDUpbutton = new Button();
            groupBox8 = new GroupBox();
            TopLED_Current_Intensity = new Label();
            TopLEDOff_Btn = new Button();
            TopLEDOn_Btn = new Button();
            TopLEDSteptextBox = new TextBox();
            TopLEDDownbutton = new Button();
            TopLEDUpbutton = new Button();
            groupBox7 = new GroupBox();
            IrisNegbutton = new Button();
            IrisPosibutton = new Button();
            groupBox6 = new GroupBox();
            ZoomNegbutton = new Button();
            ZoomPosibutton = new Button();
            BackToPri_button = new Button();
            groupBox4 = new GroupBox();
            FocusNegbutton = new Button();
            FocusPosbutton = new Button();
            groupBox3 = new GroupBox();
            YawSteptextBox = new TextBox();
            YawNegbutton = new Button();
            YawPosibutton = new Button();
            groupBox2 = new GroupBox();
            XYSteptextBox = new TextBox();
            XYDown_btn = new Button();
            XYLeftbutton = new Button();
            XYRightbutton = new Button();
            XYUp_btn = new Button();
            groupBox1 = new GroupBox();
            GimbleStepTextBox = new TextBox();
            PitchPosibutton = new Button();
            RollPosibutton = new Button();
            RollNegbutton = new Button();
            PitchNegbutton = new Button();
            EnableSecondaryCamera_btn = new Button();
            icImagingControl1 = new ICImagingControl();
            panel1.SuspendLayout();
            groupBox9.SuspendLayout();
            groupBox8.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            ((ISupportInitialize) icImagingControl1).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.ControlLight;
            panel1.Controls.Add(BrillianceMode_btn);
            panel1.Controls.Add(CaptureAndSaveBtn);
            panel1.Controls.Add(Reset_button);
            panel1.Controls.Add(groupBox9);
            panel1.Controls.Add(groupBox8);
            panel1.Controls.Add(groupBox7);
            panel1.Controls.Add(groupBox6);
            panel1.Controls.Add(BackToPri_button);
            panel1.Controls.Add(groupBox4);
            panel1.Controls.Add(groupBox3);
            panel1.Controls.Add(groupBox2);
            panel1.Controls.Add(groupBox1);
            panel1.Controls.Add(EnableSecondaryCamera_btn);
            panel1.Controls.Add(icImagingControl1);
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(891, 634);
            panel1.TabIndex = 0;
            // 
            // BrillianceMode_btn
            // 
            BrillianceMode_btn.Location = new Point(329, 569);
            BrillianceMode_btn.Name = "BrillianceMode_btn";
            BrillianceMode_btn.Size = new Size(67, 58);
            BrillianceMode_btn.TabIndex = 16;
            BrillianceMode_btn.Text = "Top Show";
            BrillianceMode_btn.UseVisualStyleBackColor = true;
            BrillianceMode_btn.Click += BrillianceMode_btn_Click;
            // 
            // CaptureAndSaveBtn
            // 
            CaptureAndSaveBtn.Location = new Point(734, 570);
            CaptureAndSaveBtn.Name = "CaptureAndSaveBtn";
            CaptureAndSaveBtn.Size = new Size(142, 58);
            CaptureAndSaveBtn.TabIndex = 2;
            CaptureAndSaveBtn.Text = "Capture";
            CaptureAndSaveBtn.UseVisualStyleBackColor = true;
            CaptureAndSaveBtn.Click += CaptureAndSaveBtn_Click;
            // 
            // Reset_button
            // 
            Reset_button.Location = new Point(398, 569);
            Reset_button.Name = "Reset_button";
            Reset_button.Size = new Size(67, 58);
            Reset_button.TabIndex = 15;
            Reset_button.Text = "Top Photo Mode";
            Reset_button.UseVisualStyleBackColor = true;
            Reset_button.Click += Reset_button_Click;
            // 
            // groupBox9
            // 
            groupBox9.Controls.Add(BottomLED_Current_Intensity);
            groupBox9.Controls.Add(BottomLEDOff_Btn);
            groupBox9.Controls.Add(BottomLEDOn_Btn);
            groupBox9.Controls.Add(BottomLEDSteptextBox);
            groupBox9.Controls.Add(BottomLEDDownbutton);
            groupBox9.Controls.Add(ButtonLEDUpbutton);
            groupBox9.Location = new Point(733, 468);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new Size(142, 99);
            groupBox9.TabIndex = 14;
            groupBox9.TabStop = false;
            groupBox9.Text = "Top LED Light Control";
            // 
            // BottomLED_Current_Intensity
            // 
            BottomLED_Current_Intensity.AutoSize = true;
            BottomLED_Current_Intensity.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            BottomLED_Current_Intensity.ForeColor = Color.Red;
            BottomLED_Current_Intensity.Location = new Point(56, 23);
            BottomLED_Current_Intensity.Name = "BottomLED_Current_Intensity";
            BottomLED_Current_Intensity.Size = new Size(14, 13);
            BottomLED_Current_Intensity.TabIndex = 20;
            BottomLED_Current_Intensity.Text = "0";
            // 
            // BottomLEDOff_Btn
            // 
            BottomLEDOff_Btn.Location = new Point(77, 68);
            BottomLEDOff_Btn.Name = "BottomLEDOff_Btn";
            BottomLEDOff_Btn.Size = new Size(56, 25);
            BottomLEDOff_Btn.TabIndex = 19;
            BottomLEDOff_Btn.Text = "Off";
            BottomLEDOff_Btn.UseVisualStyleBackColor = true;
            BottomLEDOff_Btn.Click += BottomLEDOff_Btn_Click;
            // 
            // BottomLEDOn_Btn
            // 
            BottomLEDOn_Btn.Location = new Point(7, 68);
            BottomLEDOn_Btn.Name = "BottomLEDOn_Btn";
            BottomLEDOn_Btn.Size = new Size(57, 25);
            BottomLEDOn_Btn.TabIndex = 18;
            BottomLEDOn_Btn.Text = "On";
            BottomLEDOn_Btn.UseVisualStyleBackColor = true;
            BottomLEDOn_Btn.Click += BottomLEDOn_Btn_Click;
            // 
            // BottomLEDSteptextBox
            // 
            BottomLEDSteptextBox.Location = new Point(59, 42);
            BottomLEDSteptextBox.Name = "BottomLEDSteptextBox";
            BottomLEDSteptextBox.Size = new Size(25, 20);
            BottomLEDSteptextBox.TabIndex = 17;
            BottomLEDSteptextBox.Text = "10";
            // 
            // BottomLEDDownbutton
            // 
            BottomLEDDownbutton.BackgroundImage = Properties.Resources.FoucsMines;
            BottomLEDDownbutton.BackgroundImageLayout = ImageLayout.Stretch;
            BottomLEDDownbutton.Location = new Point(90, 19);
            BottomLEDDownbutton.Name = "BottomLEDDownbutton";
            BottomLEDDownbutton.Size = new Size(45, 45);
            BottomLEDDownbutton.TabIndex = 8;
            BottomLEDDownbutton.UseVisualStyleBackColor = true;
            BottomLEDDownbutton.Click += BottomLEDDownbutton_Click;
            // 
            // ButtonLEDUpbutton
            // 
            ButtonLEDUpbutton.BackgroundImage = Properties.Resources.FoucsPlus;
            ButtonLEDUpbutton.BackgroundImageLayout = ImageLayout.Stretch;
            ButtonLEDUpbutton.Location = new Point(7, 19);
            ButtonLEDUpbutton.Name = "ButtonLEDUpbutton";
            ButtonLEDUpbutton.Size = new Size(45, 45);
            ButtonLEDUpbutton.TabIndex = 0;
            ButtonLEDUpbutton.UseVisualStyleBackColor = true;
            ButtonLEDUpbutton.Click += ButtonLEDUpbutton_Click;
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(TopLED_Current_Intensity);
            groupBox8.Controls.Add(TopLEDOff_Btn);
            groupBox8.Controls.Add(TopLEDOn_Btn);
            groupBox8.Controls.Add(TopLEDSteptextBox);
            groupBox8.Controls.Add(TopLEDDownbutton);
            groupBox8.Controls.Add(TopLEDUpbutton);
            groupBox8.Location = new Point(733, 369);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new Size(142, 97);
            groupBox8.TabIndex = 13;
            groupBox8.TabStop = false;
            groupBox8.Text = "Bottom LED Light Control";
            // 
            // TopLED_Current_Intensity
            // 
            TopLED_Current_Intensity.AutoSize = true;
            TopLED_Current_Intensity.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            TopLED_Current_Intensity.ForeColor = Color.Red;
            TopLED_Current_Intensity.Location = new Point(56, 22);
            TopLED_Current_Intensity.Name = "TopLED_Current_Intensity";
            TopLED_Current_Intensity.Size = new Size(14, 13);
            TopLED_Current_Intensity.TabIndex = 18;
            TopLED_Current_Intensity.Text = "0";
            // 
            // TopLEDOff_Btn
            // 
            TopLEDOff_Btn.Location = new Point(78, 66);
            TopLEDOff_Btn.Name = "TopLEDOff_Btn";
            TopLEDOff_Btn.Size = new Size(56, 25);
            TopLEDOff_Btn.TabIndex = 17;
            TopLEDOff_Btn.Text = "Off";
            TopLEDOff_Btn.UseVisualStyleBackColor = true;
            TopLEDOff_Btn.Click += TopLEDOff_Btn_Click;
            // 
            // TopLEDOn_Btn
            // 
            TopLEDOn_Btn.Location = new Point(8, 66);
            TopLEDOn_Btn.Name = "TopLEDOn_Btn";
            TopLEDOn_Btn.Size = new Size(57, 25);
            TopLEDOn_Btn.TabIndex = 16;
            TopLEDOn_Btn.Text = "On";
            TopLEDOn_Btn.UseVisualStyleBackColor = true;
            TopLEDOn_Btn.Click += TopLEDOn_Btn_Click;
            // 
            // TopLEDSteptextBox
            // 
            TopLEDSteptextBox.Location = new Point(59, 41);
            TopLEDSteptextBox.Name = "TopLEDSteptextBox";
            TopLEDSteptextBox.Size = new Size(25, 20);
            TopLEDSteptextBox.TabIndex = 17;
            TopLEDSteptextBox.Text = "10";
            // 
            // TopLEDDownbutton
            // 
            TopLEDDownbutton.BackgroundImage = Properties.Resources.FoucsMines;
            TopLEDDownbutton.BackgroundImageLayout = ImageLayout.Stretch;
            TopLEDDownbutton.Location = new Point(89, 18);
            TopLEDDownbutton.Name = "TopLEDDownbutton";
            TopLEDDownbutton.Size = new Size(45, 45);
            TopLEDDownbutton.TabIndex = 8;
            TopLEDDownbutton.UseVisualStyleBackColor = true;
            TopLEDDownbutton.Click += TopLEDDownbutton_Click;
            // 
            // TopLEDUpbutton
            // 
            TopLEDUpbutton.BackgroundImage = Properties.Resources.FoucsPlus;
            TopLEDUpbutton.BackgroundImageLayout = ImageLayout.Stretch;
            TopLEDUpbutton.Location = new Point(8, 18);
            TopLEDUpbutton.Name = "TopLEDUpbutton";
            TopLEDUpbutton.Size = new Size(45, 45);
            TopLEDUpbutton.TabIndex = 0;
            TopLEDUpbutton.UseVisualStyleBackColor = true;
            TopLEDUpbutton.Click += TopLEDUpbutton_Click;
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(IrisNegbutton);
            groupBox7.Controls.Add(IrisPosibutton);
            groupBox7.Location = new Point(216, 557);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new Size(103, 73);
            groupBox7.TabIndex = 12;
            groupBox7.TabStop = false;
            groupBox7.Text = "Iris Control";
            // 
            // IrisNegbutton
            // 
            IrisNegbutton.BackgroundImage = Properties.Resources.FoucsMines;
            IrisNegbutton.BackgroundImageLayout = ImageLayout.Stretch;
            IrisNegbutton.Location = new Point(53, 19);
            IrisNegbutton.Name = "IrisNegbutton";
            IrisNegbutton.Size = new Size(45, 45);
            IrisNegbutton.TabIndex = 8;
            IrisNegbutton.UseVisualStyleBackColor = true;
            IrisNegbutton.Click += IrisNegbutton_Click;
            // 
            // IrisPosibutton
            // 
            IrisPosibutton.BackgroundImage = Properties.Resources.FoucsPlus;
            IrisPosibutton.BackgroundImageLayout = ImageLayout.Stretch;
            IrisPosibutton.Location = new Point(6, 19);
            IrisPosibutton.Name = "IrisPosibutton";
            IrisPosibutton.Size = new Size(45, 45);
            IrisPosibutton.TabIndex = 0;
            IrisPosibutton.UseVisualStyleBackColor = true;
            IrisPosibutton.Click += IrisPosibutton_Click;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(ZoomNegbutton);
            groupBox6.Controls.Add(ZoomPosibutton);
            groupBox6.Location = new Point(110, 557);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(104, 73);
            groupBox6.TabIndex = 11;
            groupBox6.TabStop = false;
            groupBox6.Text = "Zoom Control";
            // 
            // ZoomNegbutton
            // 
            ZoomNegbutton.BackgroundImage = Properties.Resources.FoucsMines;
            ZoomNegbutton.BackgroundImageLayout = ImageLayout.Stretch;
            ZoomNegbutton.Location = new Point(53, 19);
            ZoomNegbutton.Name = "ZoomNegbutton";
            ZoomNegbutton.Size = new Size(45, 45);
            ZoomNegbutton.TabIndex = 8;
            ZoomNegbutton.UseVisualStyleBackColor = true;
            ZoomNegbutton.Click += ZoomNegbutton_Click;
            // 
            // ZoomPosibutton
            // 
            ZoomPosibutton.BackgroundImage = Properties.Resources.FoucsPlus;
            ZoomPosibutton.BackgroundImageLayout = ImageLayout.Stretch;
            ZoomPosibutton.Location = new Point(5, 19);
            ZoomPosibutton.Name = "ZoomPosibutton";
            ZoomPosibutton.Size = new Size(45, 45);
            ZoomPosibutton.TabIndex = 0;
            ZoomPosibutton.UseVisualStyleBackColor = true;
            ZoomPosibutton.Click += ZoomPosibutton_Click;
            // 
            // BackToPri_button
            // 
            BackToPri_button.Location = new Point(470, 569);
            BackToPri_button.Name = "BackToPri_button";
            BackToPri_button.Size = new Size(111, 58);
            BackToPri_button.TabIndex = 10;
            BackToPri_button.Text = "BackTo Primary";
            BackToPri_button.UseVisualStyleBackColor = true;
            BackToPri_button.Click += BackToPri_button_Click;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(FocusNegbutton);
            groupBox4.Controls.Add(FocusPosbutton);
            groupBox4.Location = new Point(5, 557);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(104, 73);
            groupBox4.TabIndex = 8;
            groupBox4.TabStop = false;
            groupBox4.Text = "Focus Control";
            // 
            // FocusNegbutton
            // 
            FocusNegbutton.BackgroundImage = Properties.Resources.FoucsMines;
            FocusNegbutton.BackgroundImageLayout = ImageLayout.Stretch;
            FocusNegbutton.Location = new Point(54, 19);
            FocusNegbutton.Name = "FocusNegbutton";
            FocusNegbutton.Size = new Size(45, 45);
            FocusNegbutton.TabIndex = 8;
            FocusNegbutton.UseVisualStyleBackColor = true;
            FocusNegbutton.Click += FocusNegbutton_Click;
            // 
            // FocusPosbutton
            // 
            FocusPosbutton.BackgroundImage = Properties.Resources.FoucsPlus;
            FocusPosbutton.BackgroundImageLayout = ImageLayout.Stretch;
            FocusPosbutton.Location = new Point(7, 19);
            FocusPosbutton.Name = "FocusPosbutton";
            FocusPosbutton.Size = new Size(45, 45);
            FocusPosbutton.TabIndex = 0;
            FocusPosbutton.UseVisualStyleBackColor = true;
            FocusPosbutton.Click += FocusPosbutton_Click;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(YawSteptextBox);
            groupBox3.Controls.Add(YawNegbutton);
            groupBox3.Controls.Add(YawPosibutton);
            groupBox3.Location = new Point(733, 294);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(140, 73);
            groupBox3.TabIndex = 7;
            groupBox3.TabStop = false;
            groupBox3.Text = "Yaw Control";
            // 
            // YawSteptextBox
            // 
            YawSteptextBox.Location = new Point(57, 33);
            YawSteptextBox.Name = "YawSteptextBox";
            YawSteptextBox.Size = new Size(25, 20);
            YawSteptextBox.TabIndex = 16;
            YawSteptextBox.Text = "90";
            // 
            // YawNegbutton
            // 
            YawNegbutton.BackgroundImage = Properties.Resources.RotationNagetive;
            YawNegbutton.BackgroundImageLayout = ImageLayout.Stretch;
            YawNegbutton.Location = new Point(89, 19);
            YawNegbutton.Name = "YawNegbutton";
            YawNegbutton.Size = new Size(45, 45);
            YawNegbutton.TabIndex = 8;
            YawNegbutton.UseVisualStyleBackColor = true;
            YawNegbutton.Click += YawNegbutton_Click;
            // 
            // YawPosibutton
            // 
            YawPosibutton.BackgroundImage = Properties.Resources.RotationPositive;
            YawPosibutton.BackgroundImageLayout = ImageLayout.Stretch;
            YawPosibutton.Location = new Point(6, 19);
            YawPosibutton.Name = "YawPosibutton";
            YawPosibutton.Size = new Size(45, 45);
            YawPosibutton.TabIndex = 0;
            YawPosibutton.UseVisualStyleBackColor = true;
            YawPosibutton.Click += YawPosibutton_Click;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(XYSteptextBox);
            groupBox2.Controls.Add(XYDown_btn);
            groupBox2.Controls.Add(XYLeftbutton);
            groupBox2.Controls.Add(XYRightbutton);
            groupBox2.Controls.Add(XYUp_btn);
            groupBox2.Location = new Point(731, 146);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(141, 146);
            groupBox2.TabIndex = 6;
            groupBox2.TabStop = false;
            groupBox2.Text = "XY Control";
            // 
            // XYSteptextBox
            // 
            XYSteptextBox.Location = new Point(58, 69);
            XYSteptextBox.Name = "XYSteptextBox";
            XYSteptextBox.Size = new Size(25, 20);
            XYSteptextBox.TabIndex = 15;
            XYSteptextBox.Text = "50";
            // 
            // XYDown_btn
            // 
            XYDown_btn.BackgroundImage = Properties.Resources.XYdown;
            XYDown_btn.BackgroundImageLayout = ImageLayout.Stretch;
            XYDown_btn.Location = new Point(49, 97);
            XYDown_btn.Name = "XYDown_btn";
            XYDown_btn.Size = new Size(45, 45);
            XYDown_btn.TabIndex = 8;
            XYDown_btn.UseVisualStyleBackColor = true;
            XYDown_btn.Click += XYDown_btn_Click;
            // 
            // XYLeftbutton
            // 
            XYLeftbutton.BackgroundImage = Properties.Resources.XYLeft;
            XYLeftbutton.BackgroundImageLayout = ImageLayout.Stretch;
            XYLeftbutton.Location = new Point(7, 54);
            XYLeftbutton.Name = "XYLeftbutton";
            XYLeftbutton.Size = new Size(45, 45);
            XYLeftbutton.TabIndex = 6;
            XYLeftbutton.UseVisualStyleBackColor = true;
            XYLeftbutton.Click += XYLeftbutton_Click;
            // 
            // XYRightbutton
            // 
            XYRightbutton.BackgroundImage = Properties.Resources.XYRight;
            XYRightbutton.BackgroundImageLayout = ImageLayout.Stretch;
            XYRightbutton.Location = new Point(90, 54);
            XYRightbutton.Name = "XYRightbutton";
            XYRightbutton.Size = new Size(45, 45);
            XYRightbutton.TabIndex = 7;
            XYRightbutton.UseVisualStyleBackColor = true;
            XYRightbutton.Click += XYRightbutton_Click;
            // 
            // XYUp_btn
            // 
            XYUp_btn.BackgroundImage = Properties.Resources.XYUp;
            XYUp_btn.BackgroundImageLayout = ImageLayout.Stretch;
            XYUp_btn.Location = new Point(49, 12);
            XYUp_btn.Name = "XYUp_btn";
            XYUp_btn.Size = new Size(45, 45);
            XYUp_btn.TabIndex = 0;
            XYUp_btn.UseVisualStyleBackColor = true;
            XYUp_btn.Click += XYUp_btn_Click;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(GimbleStepTextBox);
            groupBox1.Controls.Add(PitchPosibutton);
            groupBox1.Controls.Add(RollPosibutton);
            groupBox1.Controls.Add(RollNegbutton);
            groupBox1.Controls.Add(PitchNegbutton);
            groupBox1.Location = new Point(731, 4);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(140, 141);
            groupBox1.TabIndex = 5;
            groupBox1.TabStop = false;
            groupBox1.Text = "Gimble Control";
            // 
            // GimbleStepTextBox
            // 
            GimbleStepTextBox.Location = new Point(57, 62);
            GimbleStepTextBox.Name = "GimbleStepTextBox";
            GimbleStepTextBox.Size = new Size(25, 20);
            GimbleStepTextBox.TabIndex = 9;
            GimbleStepTextBox.Text = "5";
            // 
            // PitchPosibutton
            // 
            PitchPosibutton.BackgroundImage = Properties.Resources.GimbleDownRight;
            PitchPosibutton.BackgroundImageLayout = ImageLayout.Stretch;
            PitchPosibutton.Location = new Point(80, 82);
            PitchPosibutton.Name = "PitchPosibutton";
            PitchPosibutton.Size = new Size(45, 45);
            PitchPosibutton.TabIndex = 8;
            PitchPosibutton.UseVisualStyleBackColor = true;
            PitchPosibutton.Click += PitchPosibutton_Click;
            // 
            // RollPosibutton
            // 
            RollPosibutton.BackgroundImage = Properties.Resources.GimbleDownLeft;
            RollPosibutton.BackgroundImageLayout = ImageLayout.Stretch;
            RollPosibutton.Location = new Point(13, 81);
            RollPosibutton.Name = "RollPosibutton";
            RollPosibutton.Size = new Size(45, 45);
            RollPosibutton.TabIndex = 6;
            RollPosibutton.UseVisualStyleBackColor = true;
            RollPosibutton.Click += RollPosibutton_Click;
            // 
            // RollNegbutton
            // 
            RollNegbutton.BackgroundImage = Properties.Resources.GimbleUpRight;
            RollNegbutton.BackgroundImageLayout = ImageLayout.Stretch;
            RollNegbutton.Location = new Point(80, 16);
            RollNegbutton.Name = "RollNegbutton";
            RollNegbutton.Size = new Size(45, 45);
            RollNegbutton.TabIndex = 7;
            RollNegbutton.UseVisualStyleBackColor = true;
            RollNegbutton.Click += RollNegbutton_Click;
            // 
            // PitchNegbutton
            // 
            PitchNegbutton.BackgroundImage = Properties.Resources.GimbleUpLeft;
            PitchNegbutton.BackgroundImageLayout = ImageLayout.Stretch;
            PitchNegbutton.Location = new Point(12, 16);
            PitchNegbutton.Name = "PitchNegbutton";
            PitchNegbutton.Size = new Size(45, 45);
            PitchNegbutton.TabIndex = 0;
            PitchNegbutton.UseVisualStyleBackColor = true;
            PitchNegbutton.Click += PitchNegbutton_Click;
            // 
            // EnableSecondaryCamera_btn
            // 
            EnableSecondaryCamera_btn.Location = new Point(586, 569);
            EnableSecondaryCamera_btn.Name = "EnableSecondaryCamera_btn";
            EnableSecondaryCamera_btn.Size = new Size(142, 58);
            EnableSecondaryCamera_btn.TabIndex = 4;
            EnableSecondaryCamera_btn.Text = "Enable Secondary Camera (Top Photo Mode)";
            EnableSecondaryCamera_btn.UseVisualStyleBackColor = true;
            EnableSecondaryCamera_btn.Click += EnableSecondaryCamera_btn_Click;
            // 
            // icImagingControl1
            // 
            icImagingControl1.AutoScroll = true;
            icImagingControl1.AutoScrollMinSize = new Size(150, 150);
            icImagingControl1.BackColor = Color.White;
            icImagingControl1.DeviceLostExecutionMode = EventExecutionMode.AsyncInvoke;
            icImagingControl1.ImageAvailableExecutionMode = EventExecutionMode.MultiThreaded;
            icImagingControl1.ImageAvailable += icImagingControl1_ImageAvailable;
            icImagingControl1.LiveDisplayPosition = new Point(0, 0);
            icImagingControl1.LiveDisplayZoomFactor = 0.3F;
            icImagingControl1.Location = new Point(5, 3);
            icImagingControl1.Name = "icImagingControl1";
            icImagingControl1.ScrollbarsEnabled = true;
            icImagingControl1.Size = new Size(712, 548);
            icImagingControl1.TabIndex = 3;
            // 
            // SecondaryCamera_Right
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panel1);
            Name = "SecondaryCamera_Right";
            Size = new Size(894, 637);
            panel1.ResumeLayout(false);
            groupBox9.ResumeLayout(false);
            groupBox9.PerformLayout();
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            groupBox7.ResumeLayout(false);
            groupBox6.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize) icImagingControl1).EndInit();
            ResumeLayout(false);
        }

        private Panel panel1;
        /// <summary>
        /// The single imaging control used for live view, single snaps and the frame callback.
        /// </summary>
        private ICImagingControl icImagingControl1;
        private Button EnableSecondaryCamera_btn;
        private GroupBox groupBox1;
        private Button PitchNegbutton;
        private Button PitchPosibutton;
        private Button RollPosibutton;
        private Button RollNegbutton;
        private GroupBox groupBox4;
        private Button FocusNegbutton;
        private Button FocusPosbutton;
        private GroupBox groupBox3;
        private Button YawNegbutton;
        private Button YawPosibutton;
        private GroupBox groupBox2;
        private Button XYDown_btn;
        private Button XYLeftbutton;
        private Button XYRightbutton;
        private Button XYUp_btn;
        private Button CaptureAndSaveBtn;
        private Button BackToPri_button;
        private GroupBox groupBox6;
        private Button ZoomNegbutton;
        private Button ZoomPosibutton;
        private GroupBox groupBox7;
        private Button IrisNegbutton;
        private Button IrisPosibutton;
        private GroupBox groupBox9;
        private Button BottomLEDDownbutton;
        private Button ButtonLEDUpbutton;
        private GroupBox groupBox8;
        private Button TopLEDDownbutton;
        private Button TopLEDUpbutton;
        /// <summary>
        /// Read by all four gimbal buttons. It defaults to 5 steps, and non-numeric text makes
        /// int.Parse throw.
        /// </summary>
        private TextBox GimbleStepTextBox;
        /// <summary>
        /// Parsed and sign-checked by the four XY buttons, with a default of 50.
        /// </summary>
        private TextBox XYSteptextBox;
        private TextBox YawSteptextBox;
        private TextBox BottomLEDSteptextBox;
        private TextBox TopLEDSteptextBox;
        private Button Reset_button;
        private Button TopLEDOff_Btn;
        private Button TopLEDOn_Btn;
        private Button BottomLEDOff_Btn;
        private Button BottomLEDOn_Btn;
        private Button BrillianceMode_btn;
        /// <summary>
        /// Shows the top LED intensity: green when on and red with 0 when off.
        /// </summary>
        private Label TopLED_Current_Intensity;
        /// <summary>
        /// Shows the bottom LED intensity in the same way. The constructor and the back button
        /// update it.
        /// </summary>
        private Label BottomLED_Current_Intensity;

        #endregion
    }
}
