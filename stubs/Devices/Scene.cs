// Stand-in for what the instrument's two cameras see. The primary camera looks at the screen the
// laser's reflections fall on: a spot pattern derived from the name of the stone on the stage (read
// from the file named by the appSettings key SimulatedStageFile at every frame), dark while the laser
// is off, with more and brighter spots at higher power, shifted by the gimbal and the stage and turned
// by the yaw. The secondary camera looks down on the stone: a bright faceted shape on a plain
// background. Frames are 32-bit RGB; one frame is kept per camera until the scene changes.
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace Devices
{
    /// <summary>One rendered frame: BGRX bytes, row by row.</summary>
    internal sealed class Frame
    {
        public int Width;
        public int Height;
        public byte[] Pixels;
        public string Key;

        /// <summary>A new 32-bit RGB bitmap holding the frame.</summary>
        public Bitmap ToBitmap()
        {
            var bmp = new Bitmap(Width, Height, PixelFormat.Format32bppRgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            for (int y = 0; y < Height; y++)
            {
                Marshal.Copy(Pixels, y * Width * 4, data.Scan0 + y * data.Stride, Width * 4);
            }
            bmp.UnlockBits(data);
            return bmp;
        }
    }

    internal static class Scene
    {
        /// <summary>Pixels the pattern moves per gimbal step and per stage step.</summary>
        private const double GimbalPixelsPerStep = 6;
        private const double StagePixelsPerStep = 3;
        /// <summary>Raw laser level at which the strongest reflection reaches full brightness.</summary>
        private const double ReferencePower = 40;

        private static readonly string StageFile = ConfigurationManager.AppSettings["SimulatedStageFile"];
        private static readonly string PrimaryCamera = ConfigurationManager.AppSettings["PrimaryCameraName"];
        private static readonly string SecondaryCamera = ConfigurationManager.AppSettings["SecondaryCameraName"];
        private static readonly object sync = new object();
        private static Frame primaryFrame;
        private static Frame secondaryFrame;

        public static bool IsDevice(string name)
        {
            return name != null && (name == PrimaryCamera || name == SecondaryCamera);
        }

        /// <summary>The stone named in the stage file; empty when the file is missing or empty.</summary>
        private static string StoneOnStage()
        {
            try
            {
                return string.IsNullOrEmpty(StageFile) || !File.Exists(StageFile) ? "" : File.ReadAllText(StageFile).Trim();
            }
            catch (IOException)
            {
                return "";
            }
        }

        /// <summary>The present frame of the named camera at the given size.</summary>
        public static Frame Render(string device, int width, int height)
        {
            string stone = StoneOnStage();
            lock (sync)
            {
                if (device == SecondaryCamera)
                {
                    string key = width + "x" + height + "|" + stone + "|" + SimulatedScanner.Iris;
                    if (secondaryFrame == null || secondaryFrame.Key != key)
                    {
                        secondaryFrame = null;
                        secondaryFrame = RenderTopView(key, width, height, stone, SimulatedScanner.Iris);
                    }
                    return secondaryFrame;
                }
                else
                {
                    bool laser = SimulatedScanner.LaserOn;
                    int raw = SimulatedScanner.RawPower;
                    string key = width + "x" + height + "|" + stone + "|" + laser + "|" + raw + "|" + SimulatedScanner.Roll + "|" + SimulatedScanner.Pitch
                        + "|" + SimulatedScanner.Yaw + "|" + SimulatedScanner.StageX + "|" + SimulatedScanner.StageY;
                    if (primaryFrame == null || primaryFrame.Key != key)
                    {
                        primaryFrame = null;
                        primaryFrame = RenderSpots(key, width, height, laser ? stone : "", laser ? raw : 0);
                    }
                    return primaryFrame;
                }
            }
        }

        private static Frame RenderSpots(string key, int w, int h, string stone, int raw)
        {
            var frame = new Frame { Key = key, Width = w, Height = h, Pixels = new byte[w * h * 4] };
            // Stray light of the laser lifts the background a little.
            byte background = (byte)(raw / 128);
            if (background > 0)
            {
                for (int i = 0; i < frame.Pixels.Length; i++)
                {
                    frame.Pixels[i] = background;
                }
            }
            if (stone.Length == 0)
            {
                return frame;
            }
            var rng = new Rng(stone);
            double cx = w / 2.0 + rng.Next(-25, 26) + SimulatedScanner.Roll * GimbalPixelsPerStep + SimulatedScanner.StageX * StagePixelsPerStep;
            double cy = h / 2.0 + rng.Next(-25, 26) + SimulatedScanner.Pitch * GimbalPixelsPerStep + SimulatedScanner.StageY * StagePixelsPerStep;
            double yaw = SimulatedScanner.Yaw * Math.PI / 180;
            int count = 300 + rng.Next(0, 200);
            for (int i = 0; i < count; i++)
            {
                double rho = 30 + 790 * Math.Sqrt(rng.NextDouble());
                double theta = 2 * Math.PI * rng.NextDouble();
                double u = rng.NextDouble();
                int size = 6 + rng.Next(0, 3);
                // Strengths spread over three decades: more of the weak reflections show as the
                // power rises, while the strong ones saturate.
                double strength = Math.Exp(-6.9 * u);
                int level = (int)Math.Min(250, 255 * strength * raw / ReferencePower);
                if (level >= 12)
                {
                    DrawSpot(frame, cx + rho * Math.Cos(theta + yaw), cy + rho * Math.Sin(theta + yaw), size, level);
                }
            }
            return frame;
        }

        /// <summary>A round spot with a flat core and a soft rim, drawn brightest-wins.</summary>
        private static void DrawSpot(Frame f, double x, double y, int radius, int level)
        {
            for (int py = (int)(y - radius); py <= (int)(y + radius); py++)
            {
                if (py < 0 || py >= f.Height)
                {
                    continue;
                }
                for (int px = (int)(x - radius); px <= (int)(x + radius); px++)
                {
                    if (px < 0 || px >= f.Width)
                    {
                        continue;
                    }
                    double d = Math.Sqrt((px - x) * (px - x) + (py - y) * (py - y));
                    if (d > radius)
                    {
                        continue;
                    }
                    byte v = (byte)(d <= radius - 2 ? level : level * (radius - d) / 2);
                    int i = (py * f.Width + px) * 4;
                    if (v > f.Pixels[i])
                    {
                        f.Pixels[i] = v;
                        f.Pixels[i + 1] = v;
                        f.Pixels[i + 2] = v;
                    }
                }
            }
        }

        /// <summary>
        /// The stone seen from above: an octagon of shaded facets whose size and turn come from the
        /// name, on a plain dark background; the iris scales the light.
        /// </summary>
        private static Frame RenderTopView(string key, int w, int h, string stone, int iris)
        {
            double light = 1 + iris / 100.0;
            using (var bmp = new Bitmap(w, h, PixelFormat.Format32bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    int back = (int)(40 * light);
                    g.Clear(Color.FromArgb(back, back, back + 8));
                    if (stone.Length > 0)
                    {
                        var rng = new Rng(stone);
                        double radius = 250 + rng.Next(0, 200);
                        double turn = rng.NextDouble() * Math.PI / 4;
                        var centre = new PointF(w / 2f + rng.Next(-40, 41), h / 2f + rng.Next(-40, 41));
                        for (int k = 0; k < 8; k++)
                        {
                            double a0 = turn + k * Math.PI / 4;
                            double a1 = a0 + Math.PI / 4;
                            var facet = new[]
                            {
                                centre,
                                new PointF(centre.X + (float)(radius * Math.Cos(a0)), centre.Y + (float)(radius * Math.Sin(a0))),
                                new PointF(centre.X + (float)(radius * Math.Cos(a1)), centre.Y + (float)(radius * Math.Sin(a1)))
                            };
                            int v = Math.Min(255, (int)((180 + rng.Next(0, 70)) * light));
                            using (var brush = new SolidBrush(Color.FromArgb(v, v, v)))
                            {
                                g.FillPolygon(brush, facet);
                            }
                        }
                    }
                }
                var frame = new Frame { Key = key, Width = w, Height = h, Pixels = new byte[w * h * 4] };
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
                for (int y = 0; y < h; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, frame.Pixels, y * w * 4, w * 4);
                }
                bmp.UnlockBits(data);
                return frame;
            }
        }

        /// <summary>A small deterministic generator seeded from a name (FNV-1a, then xorshift).</summary>
        private sealed class Rng
        {
            private uint state;

            public Rng(string name)
            {
                state = 2166136261;
                foreach (char c in name)
                {
                    state = (state ^ c) * 16777619;
                }
                if (state == 0)
                {
                    state = 1;
                }
                // Names that differ in one letter still start far apart.
                for (int i = 0; i < 8; i++)
                {
                    NextDouble();
                }
            }

            public double NextDouble()
            {
                state ^= state << 13;
                state ^= state >> 17;
                state ^= state << 5;
                return state / 4294967296.0;
            }

            /// <summary>From min inclusive to max exclusive.</summary>
            public int Next(int min, int max)
            {
                return min + (int)(NextDouble() * (max - min));
            }
        }
    }
}
