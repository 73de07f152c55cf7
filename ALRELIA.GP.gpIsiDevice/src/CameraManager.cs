using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using ALRELIA.GP.gpConfig;
using TIS.Imaging;

namespace ALRELIA.GP.gpIsiDevice
{
    /// <summary>
    /// The primary (fingerprint) camera on the main window's first imaging control, and which
    /// camera view the window shows: 1 primary, 2 secondary on the second control, 3 the Secondary
    /// Camera screen's own control.
    /// </summary>
    public class CameraManager
    {
        private readonly ICImagingControl primary;
        private int cameraNo = 1;

        public CameraManager(ICImagingControl primaryControl)
        {
            primary = primaryControl;
        }

        /// <summary>False between ChangeCameraDevice(false) and (true): captures take the stone turned 180 degrees.</summary>
        internal bool NormalView { get; private set; } = true;

        public int CheckWhichCameraisEnable()
        {
            return cameraNo;
        }

        public void SetCameraNo(int no)
        {
            cameraNo = no;
        }

        /// <summary>Frames reach the sink only when snapped (captures).</summary>
        public void SetCameraSnapMode()
        {
            primary.Sink = new FrameHandlerSink(true, new FrameType("RGB32"));
        }

        /// <summary>Every frame reaches the sink (live view).</summary>
        public void SetCameraStreamMode()
        {
            primary.Sink = new FrameHandlerSink(false, new FrameType("RGB32"));
        }

        /// <summary>
        /// Back to the normal view, the stone is turned back at once, so that an alignment or LP run
        /// that follows sees it as unturned as the next capture does.
        /// </summary>
        public void ChangeCameraDevice(bool normal)
        {
            NormalView = normal;
            if (normal && IsiDeviceManager.isMotorSupported())
            {
                IsiDeviceManager.MoveToZeroPosition_Yaw();
            }
        }

        /// <summary>Laser at 500, zoom tenfold/10 scrolled to the saved position, laser-hole box shown.</summary>
        public void ZoomIn(float tenfold)
        {
            LaserManager.SetPowerLevel(500);
            primary.LiveDisplayDefault = false;
            primary.LiveDisplayZoomFactor = tenfold / 10;
            primary.AutoScroll = true;
            primary.AutoScrollPosition = new Point(Settings.PriCameraScrollX, Settings.PriCameraScrollY);
            SetOverlay(PathPositions.Device);
        }

        /// <summary>Laser at the capture level, zoom tenfold/10 at a fixed place, no box.</summary>
        public void ZoomOut(float tenfold)
        {
            LaserManager.SetPowerLevel(Settings.PowerLevel);
            primary.LiveDisplayDefault = false;
            primary.LiveDisplayZoomFactor = tenfold / 10;
            primary.ScrollbarsEnabled = false;
            primary.LiveDisplayPosition = new Point(-58, -40);
            SetOverlay(PathPositions.None);
        }

        /// <summary>The overlay changes only while live video is stopped.</summary>
        private void SetOverlay(PathPositions position)
        {
            bool running = primary.LiveVideoRunning;
            if (running)
            {
                primary.LiveStop();
            }
            primary.OverlayBitmapPosition = position;
            if (running)
            {
                primary.LiveStart();
            }
        }

        /// <summary>One raw frame of the primary camera (started if needed).</summary>
        public Bitmap CaptureBMP()
        {
            lock (primary)
            {
                if (!primary.DeviceValid)
                {
                    primary.Device = Settings.PrimaryCameraName;
                }
                if (!primary.LiveVideoRunning)
                {
                    primary.LiveStart();
                }
                primary.MemorySnapImage();
                return (Bitmap)primary.ImageActiveBuffer.Bitmap.Clone();
            }
        }

        /// <summary>The mean of several raw frames, which evens out the camera's noise.</summary>
        internal Bitmap CaptureBMP(int frames)
        {
            Bitmap first = CaptureBMP();
            if (frames <= 1)
            {
                return first;
            }
            var rect = new Rectangle(0, 0, first.Width, first.Height);
            BitmapData data = first.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb);
            var sum = new int[data.Stride * first.Height];
            var bytes = new byte[sum.Length];
            Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
            for (int f = 0; f < frames; f++)
            {
                if (f > 0)
                {
                    using (Bitmap next = CaptureBMP())
                    {
                        BitmapData nd = next.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
                        Marshal.Copy(nd.Scan0, bytes, 0, bytes.Length);
                        next.UnlockBits(nd);
                    }
                }
                for (int i = 0; i < bytes.Length; i++)
                {
                    sum[i] += bytes[i];
                }
            }
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = (byte)(sum[i] / frames);
            }
            Marshal.Copy(bytes, 0, data.Scan0, bytes.Length);
            first.UnlockBits(data);
            return first;
        }

        /// <summary>Sets the laser to the level and returns the processed (GP) image of one capture.</summary>
        internal Bitmap CaptureGP(int level)
        {
            LaserManager.SetPowerLevel(level);
            using (Bitmap raw = CaptureBMP(Settings.FramesPerImage))
            {
                return BitmapManager._ISiProcessImage(raw, LaserManager.RawPowerLevel(level), 0);
            }
        }
    }
}
