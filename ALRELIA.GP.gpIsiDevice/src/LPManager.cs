using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ALRELIA.GP.gpConfig;
using SixLabors.ImageSharp.Formats.Gif;
using SixLabors.ImageSharp.PixelFormats;
using GifMetadataExtensions = SixLabors.ImageSharp.MetadataExtensions;

namespace ALRELIA.GP.gpIsiDevice
{
    /// <summary>
    /// Light performance (LP): the nine-view run over the gimbal and the primary camera, the
    /// scores of a view (spots, brightness, rotational symmetry) and the pictures made from the
    /// nine views (overlays, symmetry picture, thumbnails, animated GIFs).
    /// </summary>
    public class LPManager
    {
        private static readonly string[] PositionNames = { "Center", "TR", "MR", "BR", "BC", "BL", "ML", "TL", "TC" };

        /// <summary>Gimbal direction (roll, pitch) of each view; pitch grows downwards.</summary>
        private static readonly int[,] Directions = { { 0, 0 }, { 1, -1 }, { 1, 0 }, { 1, 1 }, { 0, 1 }, { -1, 1 }, { -1, 0 }, { -1, -1 }, { 0, -1 } };

        /// <summary>Gimbal steps of the tilt to the eight outer views.</summary>
        private const int TiltSteps = 10;

        /// <summary>Lowest grey level counted as part of a spot.</summary>
        private const int SpotThreshold = 48;

        /// <summary>Smallest spot, in pixels.</summary>
        private const int MinSpotArea = 3;

        /// <summary>Delay between GIF frames, in hundredths of a second.</summary>
        private const int GifFrameDelay = 50;

        private static readonly object s_imagesLock = new object();
        private static Bitmap[] s_allImages = new Bitmap[0];
        private static Bitmap[] s_enhancedImages = new Bitmap[0];

        private readonly CameraManager m_CameraManager;

        public LPManager(CameraManager cameraManager)
        {
            m_CameraManager = cameraManager;
        }

        /// <summary>
        /// Takes the nine views: the centre, then the gimbal tilted to TR, MR, BR, BC, BL, ML, TL
        /// and TC, and back to the centre at the end (also on failure or cancel). Each view is
        /// scored, the views and their overlays are saved under logDir and kept for
        /// retrieveAllImages. From a window the run shows its progress and can be cancelled; a
        /// cancel throws an exception whose message contains "cancelled". The two ints and the bool
        /// are passed by the callers but change nothing.
        /// </summary>
        public LPData doLightPerofrmance(string logDir, int reserved1, int reserved2, bool lpScreen, string shapeCat, decimal weight)
        {
            if (!IsiDeviceManager.isMotorSupported())
            {
                throw new InvalidOperationException("Light performance needs the gimbal motors of the scanner.");
            }
            if (!Settings.LaserOn)
            {
                IsiDeviceManager.TurnLaserOn();
            }
            LaserManager.SetPowerLevel(Settings.PowerLevel);
            if (!Settings.GimbleMotorEnable)
            {
                IsiDeviceManager.EnableMotor(true);
            }

            var data = new LPData();
            LPProgressForm progress = Application.MessageLoop ? new LPProgressForm() : null;
            int roll = 0;
            int pitch = 0;
            try
            {
                if (progress != null)
                {
                    progress.Show();
                }
                for (int i = 0; i < LPData.Positions; i++)
                {
                    int r = Directions[i, 0] * TiltSteps;
                    int p = Directions[i, 1] * TiltSteps;
                    if (r != roll || p != pitch)
                    {
                        IsiDeviceManager.MoveMotor((sbyte)(r - roll), (sbyte)(p - pitch));
                        roll = r;
                        pitch = p;
                        Thread.Sleep(Settings.MotorSleepTime);
                    }
                    Bitmap view;
                    using (Bitmap raw = m_CameraManager.CaptureBMP(Settings.FramesPerImage))
                    {
                        view = BitmapManager.WriteGrey(BitmapManager.SquareView(raw), BitmapManager.GPImageSize, BitmapManager.GPImageSize);
                    }
                    int spots = 0;
                    int brightness = 0;
                    CalculateScores_BLOB(view, ref spots, ref brightness);
                    data.setRawImage(i, view);
                    data.setNumSpots(spots, i);
                    data.setBrightness(brightness, i);
                    Logging.LogMessage("LP view " + PositionNames[i] + ": " + spots + " spots, brightness " + brightness);
                    if (progress != null)
                    {
                        progress.ShowStep(i + 1);
                        Application.DoEvents();
                        if (progress.Cancelled)
                        {
                            throw new Exception("Light performance run cancelled by the user.");
                        }
                    }
                }
            }
            finally
            {
                if (roll != 0 || pitch != 0)
                {
                    IsiDeviceManager.MoveMotor((sbyte)(-roll), (sbyte)(-pitch));
                }
                if (progress != null)
                {
                    progress.Close();
                }
            }

            data.setStoneInfo("ShapeCatName", shapeCat);
            data.setStoneInfo("Weight", weight.ToString());
            using (Bitmap centre = data.getRawImage(0))
            {
                data.setRotationalSymScore(RotationalSymmetry(centre, LPData.IsRound(shapeCat)));
            }
            data.UpdateScales();

            var all = new Bitmap[17];
            for (int i = 0; i < LPData.Positions; i++)
            {
                all[i] = data.getRawImage(i);
            }
            Bitmap[] overlays = getAllOverlayImagesMT(all);
            Array.Copy(overlays, 0, all, 9, overlays.Length);
            var enhanced = new Bitmap[all.Length];
            for (int i = 0; i < all.Length; i++)
            {
                enhanced[i] = (Bitmap)brightenSpots(all[i], 1);
            }

            Directory.CreateDirectory(logDir);
            for (int i = 0; i < all.Length; i++)
            {
                string name = i < 9 ? PositionNames[i] : "Overlay" + (i - 8);
                SaveBmp(all[i], logDir + i + "_" + name + ".bmp");
                if (Settings.EnhanceLPImages)
                {
                    SaveBmp(enhanced[i], logDir + i + "_" + name + "_enhanced.bmp");
                }
            }

            lock (s_imagesLock)
            {
                s_allImages = all;
                s_enhancedImages = enhanced;
            }
            return data;
        }

        /// <summary>
        /// Grades both measurements and returns the better one itself: more grades higher, then
        /// more spots; a tie keeps the first.
        /// </summary>
        public static LPData pick_better_data(LPData first, LPData second)
        {
            first.UpdateScales();
            if (ReferenceEquals(first, second))
            {
                return first;
            }
            second.UpdateScales();
            int rankFirst = LPData.GradeRank(first.LightReturnScale) + LPData.GradeRank(first.ScintillationScale) + LPData.GradeRank(first.OpticalSymmetryScale);
            int rankSecond = LPData.GradeRank(second.LightReturnScale) + LPData.GradeRank(second.ScintillationScale) + LPData.GradeRank(second.OpticalSymmetryScale);
            if (rankSecond != rankFirst)
            {
                return rankSecond > rankFirst ? second : first;
            }
            return second.getTotalNumSpots() > first.getTotalNumSpots() ? second : first;
        }

        /// <summary>
        /// The eight overlays of the nine views (slots 0-8 of imgs; later slots are ignored):
        /// overlay k shows the centre view and views 1 to k+1, each moved so its light centre lies
        /// on the centre view's, brightest pixel winning. The last overlay combines all nine; with
        /// a folder it is also written there as &lt;folder name&gt;.bmp.
        /// </summary>
        public static Bitmap[] getAllOverlayImagesMT(Bitmap[] imgs, string saveDir = null)
        {
            if (imgs == null || imgs.Length < LPData.Positions)
            {
                throw new ArgumentException("The nine light performance views are needed.");
            }
            int w = imgs[0].Width;
            int h = imgs[0].Height;
            var grey = new byte[LPData.Positions][];
            for (int i = 0; i < LPData.Positions; i++)
            {
                if (imgs[i].Width == w && imgs[i].Height == h)
                {
                    grey[i] = BitmapManager.ReadGrey(imgs[i]);
                }
                else
                {
                    using (Bitmap sized = BitmapManager.resizeImage(imgs[i], w, h))
                    {
                        grey[i] = BitmapManager.ReadGrey(sized);
                    }
                }
            }
            PointF centre = LightCentre(grey[0], w, h);
            Parallel.For(1, LPData.Positions, i =>
            {
                PointF c = LightCentre(grey[i], w, h);
                grey[i] = Shift(grey[i], w, h, (int)Math.Round(centre.X - c.X), (int)Math.Round(centre.Y - c.Y));
            });

            var overlays = new Bitmap[LPData.Positions - 1];
            var acc = (byte[])grey[0].Clone();
            for (int k = 1; k < LPData.Positions; k++)
            {
                for (int j = 0; j < acc.Length; j++)
                {
                    acc[j] = Math.Max(acc[j], grey[k][j]);
                }
                overlays[k - 1] = BitmapManager.WriteGrey(acc, w, h);
            }

            if (saveDir != null)
            {
                string folder = saveDir.TrimEnd('\\', '/');
                string name = folder.Substring(Math.Max(folder.LastIndexOf('\\'), folder.LastIndexOf('/')) + 1);
                string separator = saveDir.EndsWith("\\") || saveDir.EndsWith("/") ? "" : "\\";
                SaveBmp(overlays[overlays.Length - 1], saveDir + separator + name + ".bmp");
            }
            return overlays;
        }

        /// <summary>
        /// Writes a BMP through a file stream into its folder, made as the stream sees it: under
        /// MONO_IOMAP=all a file stream reads backslashes as folder separators, while
        /// Directory.CreateDirectory keeps them in one folder name.
        /// </summary>
        static void SaveBmp(Bitmap image, string path)
        {
            new FileInfo(path).Directory.Create();
            using (FileStream stream = File.Create(path))
            {
                image.Save(stream, ImageFormat.Bmp);
            }
        }

        /// <summary>The light return picture: the overlay of all nine views.</summary>
        public static Image getLRImageMT(Bitmap[] imgs)
        {
            Bitmap[] overlays = getAllOverlayImagesMT(imgs);
            return overlays[overlays.Length - 1];
        }

        /// <summary>Symmetry picture of a round stone's centre view (eight-fold).</summary>
        public static Bitmap constructSymmetryImage(Bitmap centre)
        {
            return SymmetryImage(centre, 8);
        }

        /// <summary>Symmetry picture of a square or fancy stone's centre view (four-fold).</summary>
        public static Bitmap constructSymmetryImageSQ(Bitmap centre)
        {
            return SymmetryImage(centre, 4);
        }

        /// <summary>
        /// The view averaged with its turns about its light centre: spots that the turns bring
        /// onto other spots stay bright, lone ones fade. The turn directions are drawn in blue.
        /// </summary>
        private static Bitmap SymmetryImage(Bitmap view, int folds)
        {
            int w = view.Width;
            int h = view.Height;
            byte[] grey = BitmapManager.ReadGrey(view);
            PointF c = LightCentre(grey, w, h);
            var cos = new double[folds];
            var sin = new double[folds];
            for (int k = 0; k < folds; k++)
            {
                cos[k] = Math.Cos(2 * Math.PI * k / folds);
                sin[k] = Math.Sin(2 * Math.PI * k / folds);
            }
            var avg = new byte[grey.Length];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int sum = 0;
                    for (int k = 0; k < folds; k++)
                    {
                        int sx = (int)Math.Round(c.X + (x - c.X) * cos[k] - (y - c.Y) * sin[k]);
                        int sy = (int)Math.Round(c.Y + (x - c.X) * sin[k] + (y - c.Y) * cos[k]);
                        if (sx >= 0 && sx < w && sy >= 0 && sy < h)
                        {
                            sum += grey[sy * w + sx];
                        }
                    }
                    avg[y * w + x] = (byte)(sum / folds);
                }
            }
            Bitmap result = BitmapManager.WriteGrey(avg, w, h);
            using (Graphics g = Graphics.FromImage(result))
            using (var pen = new Pen(Color.FromArgb(60, 90, 200)))
            {
                double length = Math.Sqrt(w * w + h * h);
                for (int k = 0; k < folds; k++)
                {
                    g.DrawLine(pen, c.X, c.Y, c.X + (float)(cos[k] * length), c.Y + (float)(sin[k] * length));
                }
            }
            return result;
        }

        /// <summary>Spots grown by factor pixels per 256 of width and doubled in brightness.</summary>
        public static Image brightenSpots(Bitmap image, int factor)
        {
            int w = image.Width;
            int h = image.Height;
            byte[] grey = BitmapManager.ReadGrey(image);
            int r = factor * Math.Max(1, w / 256);
            var grown = new byte[grey.Length];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int best = 0;
                    for (int yy = Math.Max(0, y - r); yy <= Math.Min(h - 1, y + r); yy++)
                    {
                        for (int xx = Math.Max(0, x - r); xx <= Math.Min(w - 1, x + r); xx++)
                        {
                            best = Math.Max(best, grey[yy * w + xx]);
                        }
                    }
                    grown[y * w + x] = (byte)Math.Min(255, best * 2);
                }
            }
            return BitmapManager.WriteGrey(grown, w, h);
        }

        /// <summary>A print-friendly thumbnail: dark spots on white.</summary>
        public static Bitmap whitenSpots(Bitmap thumbnail)
        {
            byte[] grey = BitmapManager.ReadGrey(thumbnail);
            for (int i = 0; i < grey.Length; i++)
            {
                grey[i] = (byte)(255 - grey[i]);
            }
            return BitmapManager.WriteGrey(grey, thumbnail.Width, thumbnail.Height);
        }

        /// <summary>
        /// Spots of a view and its brightness: each spot counts 0 to 3 by its peak grey level
        /// (peak / 85, summed and rounded).
        /// </summary>
        public static void CalculateScores_BLOB(Bitmap image, ref int spots, ref int brightness)
        {
            List<Spot> found = FindSpots(BitmapManager.ReadGrey(image), image.Width, image.Height);
            double sum = 0;
            foreach (Spot s in found)
            {
                sum += s.Peak / 85.0;
            }
            spots = found.Count;
            brightness = (int)Math.Round(sum);
        }

        /// <summary>
        /// Rotational symmetry of a view, 0 to 1: the share of spots that a turn about the light
        /// centre (by 45 degrees for a round stone, by 90 otherwise) brings within LPSymTolerance
        /// pixels of another spot, over every turn of the full circle.
        /// </summary>
        internal static double RotationalSymmetry(Bitmap view, bool round)
        {
            List<Spot> spots = FindSpots(BitmapManager.ReadGrey(view), view.Width, view.Height);
            if (spots.Count < 3)
            {
                return 0;
            }
            double cx = 0;
            double cy = 0;
            double weight = 0;
            foreach (Spot s in spots)
            {
                cx += s.X * s.Sum;
                cy += s.Y * s.Sum;
                weight += s.Sum;
            }
            cx /= weight;
            cy /= weight;
            int folds = round ? 8 : 4;
            double tolerance = Math.Max(1, Settings.LPSymTolerance);
            int matched = 0;
            for (int k = 1; k < folds; k++)
            {
                double a = 2 * Math.PI * k / folds;
                double cos = Math.Cos(a);
                double sin = Math.Sin(a);
                foreach (Spot s in spots)
                {
                    double x = cx + (s.X - cx) * cos - (s.Y - cy) * sin;
                    double y = cy + (s.X - cx) * sin + (s.Y - cy) * cos;
                    foreach (Spot t in spots)
                    {
                        if ((t.X - x) * (t.X - x) + (t.Y - y) * (t.Y - y) <= tolerance * tolerance)
                        {
                            matched++;
                            break;
                        }
                    }
                }
            }
            return (double)matched / (spots.Count * (folds - 1));
        }

        /// <summary>The 17 images of the last run: the nine views, then the eight overlays.</summary>
        public static Bitmap[] retrieveAllImages()
        {
            lock (s_imagesLock)
            {
                return (Bitmap[])s_allImages.Clone();
            }
        }

        /// <summary>The 17 images of the last run with their spots brightened.</summary>
        public static Bitmap[] retrieveEnhancedImages()
        {
            lock (s_imagesLock)
            {
                return (Bitmap[])s_enhancedImages.Clone();
            }
        }

        /// <summary>
        /// The animated blue scintillation of a stone (the 17 frames: nine views, eight overlays)
        /// as &lt;Bmp_Folder&gt;/&lt;stone&gt;/&lt;stone&gt;.gif.
        /// </summary>
        public static void GenerateGlowGIF(Bitmap[] frames, string stoneNumber)
        {
            WriteGlowGif(Frames(frames, 0), null, 0, 0, GifPath(stoneNumber));
        }

        /// <summary>
        /// As GenerateGlowGIF for a service: "8x" services show only the eight overlays; "Astor
        /// OLP" and "Radiant Star" put the glow on the stone's background picture
        /// (&lt;stone&gt;-Scin-01 copy.png, else -02, in ScintillationBackgroundFolder) when there
        /// is one. Shape and retailer are the callers' and change nothing here.
        /// </summary>
        public static void GenerateGlowGIF(Bitmap[] frames, string stoneNumber, string service, string shape, string retailer)
        {
            service = service ?? "";
            Bitmap background = null;
            if (service == "Astor OLP" || service.Contains("Radiant Star"))
            {
                string folder = ConfigurationManager.AppSettings["ScintillationBackgroundFolder"] ?? "";
                foreach (string suffix in new[] { "-Scin-01 copy.png", "-Scin-02 copy.png" })
                {
                    string file = Path.Combine(folder, stoneNumber + suffix);
                    if (background == null && File.Exists(file))
                    {
                        using (var loaded = new Bitmap(file))
                        {
                            background = new Bitmap(loaded);
                        }
                    }
                }
            }
            int first = service.ToLowerInvariant().Contains("8x") ? 9 : 0;
            WriteGlowGif(Frames(frames, first), background, 0, 0, GifPath(stoneNumber));
        }

        /// <summary>The blue scintillation of a record found by its GN diamond code.</summary>
        public static void GenerateGNBlueGIF(Bitmap[] frames, string diamondCode)
        {
            WriteGlowGif(Frames(frames, 0), null, 0, 0, GifPath(diamondCode));
        }

        /// <summary>
        /// The blue scintillation with frames shaped like the stone's outline: width to height as
        /// dim1 to dim2 (square when either is not positive).
        /// </summary>
        public static void GenerateGlowGIFGCALIndia(Bitmap[] frames, string stoneNumber, string shape, double dim1, double dim2)
        {
            WriteGlowGif(Frames(frames, 0), null, dim1, dim2, GifPath(stoneNumber));
        }

        private static string GifPath(string name)
        {
            string folder = Path.Combine(ConfigurationManager.AppSettings["Bmp_Folder"] ?? "", name);
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name + ".gif");
        }

        /// <summary>The frames from index first to 16 that are set.</summary>
        private static List<Bitmap> Frames(Bitmap[] frames, int first)
        {
            var list = new List<Bitmap>();
            for (int i = first; i < Math.Min(frames.Length, 17); i++)
            {
                if (frames[i] != null)
                {
                    list.Add(frames[i]);
                }
            }
            if (list.Count == 0)
            {
                throw new ArgumentException("No light performance images to animate.");
            }
            return list;
        }

        /// <summary>
        /// Writes the frames as a looping GIF, each as a blue glow (the spots plus a soft halo)
        /// laid on the background when there is one, resized to dim1:dim2 when both are positive.
        /// </summary>
        private static void WriteGlowGif(List<Bitmap> frames, Bitmap background, double dim1, double dim2, string path)
        {
            int w = frames[0].Width;
            int h = frames[0].Height;
            if (dim1 > 0 && dim2 > 0)
            {
                w = (int)Math.Round(h * dim1 / dim2);
            }
            SixLabors.ImageSharp.Image<Rgba32> gif = null;
            try
            {
                foreach (Bitmap frame in frames)
                {
                    using (Bitmap sized = BitmapManager.resizeImage(frame, w, h))
                    using (Bitmap back = background == null ? null : BitmapManager.resizeImage(background, w, h))
                    using (Bitmap glow = Glow(sized, back))
                    using (var ms = new MemoryStream())
                    {
                        glow.Save(ms, ImageFormat.Png);
                        ms.Position = 0;
                        var image = SixLabors.ImageSharp.Image.Load<Rgba32>(ms);
                        GifMetadataExtensions.GetGifMetadata(image.Frames.RootFrame.Metadata).FrameDelay = GifFrameDelay;
                        if (gif == null)
                        {
                            gif = image;
                        }
                        else
                        {
                            gif.Frames.AddFrame(image.Frames.RootFrame);
                            image.Dispose();
                        }
                    }
                }
                GifMetadataExtensions.GetGifMetadata(gif.Metadata).RepeatCount = 0;
                using (FileStream fs = File.Create(path))
                {
                    gif.Save(fs, new GifEncoder());
                }
            }
            finally
            {
                if (gif != null)
                {
                    gif.Dispose();
                }
                if (background != null)
                {
                    background.Dispose();
                }
            }
        }

        /// <summary>A frame's spots in blue with a halo, screened onto the background if given.</summary>
        private static Bitmap Glow(Bitmap frame, Bitmap background)
        {
            int w = frame.Width;
            int h = frame.Height;
            byte[] grey = BitmapManager.ReadGrey(frame);
            byte[] halo = BoxBlur(BoxBlur(grey, w, h, 4), w, h, 4);
            byte[] back = background == null ? null : ReadRgb(background);
            var result = new Bitmap(w, h, PixelFormat.Format24bppRgb);
            BitmapData data = result.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            var row = new byte[data.Stride];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int i = y * w + x;
                    int v = Math.Min(255, grey[i] + 3 * halo[i]);
                    int[] bgr = { v, v * 3 / 5, v / 4 };
                    for (int c = 0; c < 3; c++)
                    {
                        int b = back == null ? 0 : back[i * 3 + c];
                        row[x * 3 + c] = (byte)(255 - (255 - b) * (255 - bgr[c]) / 255);
                    }
                }
                System.Runtime.InteropServices.Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, data.Stride);
            }
            result.UnlockBits(data);
            return result;
        }

        /// <summary>Blue, green and red of every pixel, row by row without padding.</summary>
        private static byte[] ReadRgb(Bitmap bmp)
        {
            int w = bmp.Width;
            int h = bmp.Height;
            var bgr = new byte[w * h * 3];
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            var row = new byte[data.Stride];
            for (int y = 0; y < h; y++)
            {
                System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, data.Stride);
                Array.Copy(row, 0, bgr, y * w * 3, w * 3);
            }
            bmp.UnlockBits(data);
            return bgr;
        }

        /// <summary>Mean over a (2r+1) square, done as a row pass then a column pass.</summary>
        private static byte[] BoxBlur(byte[] src, int w, int h, int r)
        {
            var tmp = new byte[src.Length];
            var dst = new byte[src.Length];
            int n = 2 * r + 1;
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int sum = 0;
                    for (int d = -r; d <= r; d++)
                    {
                        int xx = Math.Min(w - 1, Math.Max(0, x + d));
                        sum += src[y * w + xx];
                    }
                    tmp[y * w + x] = (byte)(sum / n);
                }
            }
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int sum = 0;
                    for (int d = -r; d <= r; d++)
                    {
                        int yy = Math.Min(h - 1, Math.Max(0, y + d));
                        sum += tmp[yy * w + x];
                    }
                    dst[y * w + x] = (byte)(sum / n);
                }
            }
            return dst;
        }

        /// <summary>A spot: centre, size, brightest and total grey level.</summary>
        private struct Spot
        {
            public double X;
            public double Y;
            public int Area;
            public int Peak;
            public long Sum;
        }

        /// <summary>
        /// The spots of a grey image: 4-connected pixels at or above the spot level (SpotThreshold
        /// or, on a bright background, three deviations above the mean) of at least MinSpotArea
        /// pixels.
        /// </summary>
        private static List<Spot> FindSpots(byte[] grey, int w, int h)
        {
            long sum = 0;
            long sumSq = 0;
            foreach (byte b in grey)
            {
                sum += b;
                sumSq += b * b;
            }
            double mean = (double)sum / grey.Length;
            double sd = Math.Sqrt(Math.Max(0, (double)sumSq / grey.Length - mean * mean));
            int level = (int)Math.Max(SpotThreshold, mean + 3 * sd);

            var spots = new List<Spot>();
            var seen = new bool[grey.Length];
            var stack = new Stack<int>();
            for (int start = 0; start < grey.Length; start++)
            {
                if (seen[start] || grey[start] < level)
                {
                    continue;
                }
                var spot = new Spot();
                double sx = 0;
                double sy = 0;
                seen[start] = true;
                stack.Push(start);
                while (stack.Count > 0)
                {
                    int i = stack.Pop();
                    int x = i % w;
                    int y = i / w;
                    spot.Area++;
                    spot.Sum += grey[i];
                    spot.Peak = Math.Max(spot.Peak, grey[i]);
                    sx += (double)x * grey[i];
                    sy += (double)y * grey[i];
                    foreach (int j in new[] { x > 0 ? i - 1 : -1, x < w - 1 ? i + 1 : -1, y > 0 ? i - w : -1, y < h - 1 ? i + w : -1 })
                    {
                        if (j >= 0 && !seen[j] && grey[j] >= level)
                        {
                            seen[j] = true;
                            stack.Push(j);
                        }
                    }
                }
                if (spot.Area >= MinSpotArea)
                {
                    spot.X = sx / spot.Sum;
                    spot.Y = sy / spot.Sum;
                    spots.Add(spot);
                }
            }
            return spots;
        }

        /// <summary>The brightness-weighted centre of a view's spots; the image centre without spots.</summary>
        private static PointF LightCentre(byte[] grey, int w, int h)
        {
            double sx = 0;
            double sy = 0;
            double total = 0;
            for (int i = 0; i < grey.Length; i++)
            {
                if (grey[i] >= SpotThreshold)
                {
                    sx += (double)(i % w) * grey[i];
                    sy += (double)(i / w) * grey[i];
                    total += grey[i];
                }
            }
            return total == 0 ? new PointF(w / 2f, h / 2f) : new PointF((float)(sx / total), (float)(sy / total));
        }

        /// <summary>The image moved by (dx, dy); uncovered pixels are black.</summary>
        private static byte[] Shift(byte[] grey, int w, int h, int dx, int dy)
        {
            var moved = new byte[grey.Length];
            for (int y = Math.Max(0, dy); y < Math.Min(h, h + dy); y++)
            {
                for (int x = Math.Max(0, dx); x < Math.Min(w, w + dx); x++)
                {
                    moved[y * w + x] = grey[(y - dy) * w + x - dx];
                }
            }
            return moved;
        }

        /// <summary>Progress of a run with a Cancel button.</summary>
        private sealed class LPProgressForm : Form
        {
            private readonly ProgressBar m_bar;

            public bool Cancelled { get; private set; }

            public LPProgressForm()
            {
                Text = "Light Performance";
                FormBorderStyle = FormBorderStyle.FixedDialog;
                StartPosition = FormStartPosition.CenterScreen;
                ControlBox = false;
                ClientSize = new Size(320, 80);
                m_bar = new ProgressBar { Maximum = LPData.Positions, Location = new System.Drawing.Point(12, 12), Size = new Size(296, 20) };
                var cancel = new Button { Text = "Cancel", Location = new System.Drawing.Point(233, 45), Size = new Size(75, 23) };
                cancel.Click += (s, e) => Cancelled = true;
                Controls.Add(m_bar);
                Controls.Add(cancel);
            }

            public void ShowStep(int done)
            {
                m_bar.Value = done;
            }
        }
    }
}
