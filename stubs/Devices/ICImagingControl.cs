// Stand-in for the camera SDK's imaging control (TIS.Imaging): the members the program uses. While
// live it shows the frames of the simulated scene (Scene.cs) for its device, zoomed and placed as
// set, with the overlay rectangles; snaps fill ImageActiveBuffer; ImageAvailable is raised per frame
// while LiveCaptureContinuous is set. Frames come at most twice a second.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Devices;

namespace TIS.Imaging
{
    public class ICImagingControl : UserControl, ISupportInitialize
    {
        public class ImageAvailableEventArgs : EventArgs
        {
            public readonly int bufferIndex;

            public ImageAvailableEventArgs(int index)
            {
                bufferIndex = index;
            }
        }

        private readonly object sync = new object();
        private readonly Dictionary<PathPositions, OverlayBitmap> overlays = new Dictionary<PathPositions, OverlayBitmap> { { PathPositions.Device, new OverlayBitmap() } };
        private readonly ImageBuffer[] ring = new ImageBuffer[2];
        private string device;
        private string videoFormat = "Y16 (2592x1944)";
        private int frameWidth = 2592;
        private int frameHeight = 1944;
        private bool live;
        private bool liveDisplay = true;
        private bool liveDisplayDefault = true;
        private float zoom = 1;
        private Point displayPosition;
        private System.Threading.Timer timer;
        private int ticking;
        private int nextBuffer;
        private Frame shownFrame;
        private Bitmap display;
        /// <summary>The frame shown when the display bitmap was made, and its zoom.</summary>
        private Frame displayFrame;
        private float displayZoom;
        private ImageBuffer active;

        public event EventHandler LivePrepared;
        public event EventHandler<ImageAvailableEventArgs> ImageAvailable;

        public ICImagingControl()
        {
            DoubleBuffered = true;
            for (int i = 0; i < ring.Length; i++)
            {
                ring[i] = new ImageBuffer(null);
            }
        }

        /// <summary>The camera's name; only the simulated instrument's two cameras exist.</summary>
        public string Device
        {
            get { return device; }
            set
            {
                if (!Scene.IsDevice(value))
                {
                    throw new ArgumentException("Device not found: " + value);
                }
                device = value;
            }
        }

        public bool DeviceValid
        {
            get { return device != null; }
        }

        /// <summary>A format such as "Y16 (2592x1944)"; frames are always delivered as 32-bit RGB.</summary>
        public string VideoFormat
        {
            get { return videoFormat; }
            set
            {
                Match m = Regex.Match(value ?? "", @"\((\d+)x(\d+)\)");
                if (!m.Success)
                {
                    throw new ArgumentException("Unknown video format: " + value);
                }
                videoFormat = value;
                frameWidth = int.Parse(m.Groups[1].Value);
                frameHeight = int.Parse(m.Groups[2].Value);
                UpdateScrollSize();
            }
        }

        public float DeviceFrameRate { get; set; } = 15;
        public bool LiveCaptureContinuous { get; set; }
        /// <summary>
        /// Sink is only stored here and nothing reads it, so its SnapMode and FrameType change
        /// nothing in this stub. In the library, the sink decides whether frames are snapped or
        /// streamed and in what frame type they arrive.
        /// </summary>
        public FrameHandlerSink Sink { get; set; }
        /// <summary>
        /// This stub never raises a device-lost event, so this setting is stored and never used. In
        /// the library, it decides on which thread that event runs.
        /// </summary>
        public EventExecutionMode DeviceLostExecutionMode { get; set; }
        public EventExecutionMode ImageAvailableExecutionMode { get; set; }
        public PathPositions OverlayBitmapPosition { get; set; }

        public Dictionary<PathPositions, OverlayBitmap> OverlayBitmapAtPath
        {
            get { return overlays; }
        }

        public bool LiveVideoRunning
        {
            get { return live; }
        }

        public bool LiveDisplay
        {
            get { return liveDisplay; }
            set { liveDisplay = value; Invalidate(); }
        }

        /// <summary>True: the frame at its own size; false: zoomed and placed as set.</summary>
        public bool LiveDisplayDefault
        {
            get { return liveDisplayDefault; }
            set { liveDisplayDefault = value; Redisplay(); }
        }

        public float LiveDisplayZoomFactor
        {
            get { return zoom; }
            set { zoom = value; Redisplay(); }
        }

        public Point LiveDisplayPosition
        {
            get { return displayPosition; }
            set { displayPosition = value; Invalidate(); }
        }

        public bool ScrollbarsEnabled
        {
            get { return AutoScroll; }
            set { AutoScroll = value; UpdateScrollSize(); }
        }

        /// <summary>The last snapped or delivered buffer; a black one before any.</summary>
        public ImageBuffer ImageActiveBuffer
        {
            get
            {
                if (active == null || active.Bitmap == null)
                {
                    active = new ImageBuffer(new Bitmap(frameWidth, frameHeight, PixelFormat.Format32bppRgb));
                }
                return active;
            }
        }

        public ImageBuffer[] ImageBuffers
        {
            get { return ring; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void LiveStart()
        {
            if (device == null)
            {
                throw new InvalidOperationException("No video capture device is set.");
            }
            if (live)
            {
                return;
            }
            live = true;
            if (LivePrepared != null)
            {
                LivePrepared(this, EventArgs.Empty);
            }
            ShowFrame(Scene.Render(device, frameWidth, frameHeight));
            // DeviceFrameRate is clamped to 0.5 to 2 frames per second here, so the default of 15
            // still gives a tick every 1000 / 2 = 500 ms. The library's control captures at the
            // rate that is set.
            int period = (int)(1000 / Math.Max(0.5f, Math.Min(2f, DeviceFrameRate)));
            timer = new System.Threading.Timer(Tick, null, period, period);
        }

        public void LiveStop()
        {
            live = false;
            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }
        }

        /// <summary>Grabs the present frame into ImageActiveBuffer.</summary>
        public void MemorySnapImage()
        {
            if (!live)
            {
                throw new InvalidOperationException("Live video is not running.");
            }
            Frame frame = Scene.Render(device, frameWidth, frameHeight);
            active = new ImageBuffer(frame.ToBitmap());
            ShowFrame(frame);
        }

        public void DisplayImageBuffer(ImageBuffer buffer)
        {
            if (buffer != null && buffer.Bitmap != null)
            {
                SetDisplay(Scale(buffer.Bitmap));
                Repaint();
            }
        }

        public void SaveDeviceStateToFile(string path)
        {
            // This stub writes three plain Device=, VideoFormat= and FrameRate= lines and ignores
            // every other camera property. The library's control saves the full device state as
            // XML.
            File.WriteAllText(path, "Device=" + device + Environment.NewLine + "VideoFormat=" + videoFormat + Environment.NewLine + "FrameRate=" + DeviceFrameRate + Environment.NewLine);
        }

        private void Tick(object state)
        {
            if (Interlocked.Exchange(ref ticking, 1) == 1)
            {
                return;
            }
            try
            {
                if (!live)
                {
                    return;
                }
                Frame frame = Scene.Render(device, frameWidth, frameHeight);
                if (frame != shownFrame)
                {
                    ShowFrame(frame);
                }
                EventHandler<ImageAvailableEventArgs> handler = ImageAvailable;
                if (LiveCaptureContinuous && handler != null)
                {
                    int index = nextBuffer;
                    nextBuffer = (nextBuffer + 1) % ring.Length;
                    ring[index].Dispose();
                    ring[index] = new ImageBuffer(frame.ToBitmap());
                    active = ring[index];
                    var args = new ImageAvailableEventArgs(index);
                    if (ImageAvailableExecutionMode == EventExecutionMode.AsyncInvoke && IsHandleCreated)
                    {
                        BeginInvoke(handler, this, args);
                    }
                    else
                    {
                        handler(this, args);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            finally
            {
                Interlocked.Exchange(ref ticking, 0);
            }
        }

        private float DisplayZoom
        {
            get { return liveDisplayDefault ? 1f : Math.Max(0.01f, zoom); }
        }

        /// <summary>The display is made from the frame when it is next painted.</summary>
        private void ShowFrame(Frame frame)
        {
            shownFrame = frame;
            Repaint();
        }

        private void Redisplay()
        {
            UpdateScrollSize();
            Repaint();
        }

        private void SetDisplay(Bitmap bmp)
        {
            lock (sync)
            {
                if (display != null)
                {
                    display.Dispose();
                }
                display = bmp;
                displayFrame = shownFrame;
                displayZoom = DisplayZoom;
            }
        }

        private void Repaint()
        {
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(Invalidate));
            }
        }

        /// <summary>The frame reduced or enlarged to the display zoom (nearest pixel).</summary>
        private Bitmap Scale(Frame frame)
        {
            float z = DisplayZoom;
            int w = Math.Max(1, (int)(frame.Width * z));
            int h = Math.Max(1, (int)(frame.Height * z));
            var bmp = new Bitmap(w, h, PixelFormat.Format32bppRgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            var row = new byte[w * 4];
            for (int y = 0; y < h; y++)
            {
                int line = Math.Min(frame.Height - 1, (int)(y / z)) * frame.Width * 4;
                for (int x = 0; x < w; x++)
                {
                    int i = line + Math.Min(frame.Width - 1, (int)(x / z)) * 4;
                    row[x * 4] = frame.Pixels[i];
                    row[x * 4 + 1] = frame.Pixels[i + 1];
                    row[x * 4 + 2] = frame.Pixels[i + 2];
                }
                Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
            }
            bmp.UnlockBits(data);
            return bmp;
        }

        private Bitmap Scale(Bitmap source)
        {
            float z = DisplayZoom;
            var bmp = new Bitmap(Math.Max(1, (int)(source.Width * z)), Math.Max(1, (int)(source.Height * z)), PixelFormat.Format32bppRgb);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.DrawImage(source, 0, 0, bmp.Width, bmp.Height);
            }
            return bmp;
        }

        private void UpdateScrollSize()
        {
            AutoScrollMinSize = AutoScroll ? new Size((int)(frameWidth * DisplayZoom), (int)(frameHeight * DisplayZoom)) : Size.Empty;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!liveDisplay)
            {
                return;
            }
            int ox = displayPosition.X + AutoScrollPosition.X;
            int oy = displayPosition.Y + AutoScrollPosition.Y;
            Frame frame = shownFrame;
            if (frame != null && (frame != displayFrame || display == null || displayZoom != DisplayZoom))
            {
                SetDisplay(Scale(frame));
            }
            lock (sync)
            {
                if (display != null)
                {
                    e.Graphics.DrawImageUnscaled(display, ox, oy);
                }
            }
            OverlayBitmap overlay = overlays[PathPositions.Device];
            if ((OverlayBitmapPosition & PathPositions.Device) != 0 && overlay.Enable)
            {
                overlay.Paint(e.Graphics, ox, oy, DisplayZoom);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                LiveStop();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>One captured frame.</summary>
    public class ImageBuffer : IDisposable
    {
        public ImageBuffer(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        /// <summary>The frame; null once disposed.</summary>
        public Bitmap Bitmap { get; private set; }

        public void Dispose()
        {
            if (Bitmap != null)
            {
                Bitmap.Dispose();
                Bitmap = null;
            }
        }
    }

    public class FrameType
    {
        public FrameType(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class FrameHandlerSink
    {
        public FrameHandlerSink(bool snapMode, FrameType frameType)
        {
            SnapMode = snapMode;
            FrameType = frameType;
        }

        public bool SnapMode { get; private set; }
        public FrameType FrameType { get; private set; }
    }

    /// <summary>Rectangles drawn over the live display, in frame pixels.</summary>
    public class OverlayBitmap
    {
        private readonly List<KeyValuePair<Color, Rectangle>> frames = new List<KeyValuePair<Color, Rectangle>>();

        public bool Enable { get; set; }
        /// <summary>
        /// ColorMode is stored and never used in this stub, where rectangles are always drawn in
        /// the colour they were given. In the library, the mode changes how overlay colours are
        /// rendered.
        /// </summary>
        public OverlayColorModes ColorMode { get; set; }

        public void DrawFrameRect(Color color, int x1, int y1, int x2, int y2)
        {
            lock (frames)
            {
                frames.Add(new KeyValuePair<Color, Rectangle>(color, Rectangle.FromLTRB(x1, y1, x2, y2)));
            }
        }

        internal void Paint(Graphics g, int ox, int oy, float zoom)
        {
            lock (frames)
            {
                foreach (KeyValuePair<Color, Rectangle> f in frames)
                {
                    using (var pen = new Pen(f.Key))
                    {
                        g.DrawRectangle(pen, ox + f.Value.X * zoom, oy + f.Value.Y * zoom, f.Value.Width * zoom, f.Value.Height * zoom);
                    }
                }
            }
        }
    }

    [Flags]
    public enum PathPositions
    {
        None = 0,
        Device = 1
    }

    public enum OverlayColorModes
    {
        BestFit
    }

    public enum EventExecutionMode
    {
        AsyncInvoke,
        MultiThreaded
    }
}
