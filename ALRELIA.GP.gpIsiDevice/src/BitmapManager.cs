using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using ALRELIA.GP.gpConfig;

namespace ALRELIA.GP.gpIsiDevice
{
    /// <summary>
    /// Image helpers of the device layer: turns a raw primary-camera frame into the GP image the
    /// matcher reads, and resizes pictures.
    /// </summary>
    public class BitmapManager
    {
        /// <summary>Side of the square GP image.</summary>
        internal const int GPImageSize = 512;

        /// <summary>
        /// Raw frame (or a saved calibration screen) to GP image: the 512x512 square around the
        /// laser axis (SquareView), with the background below the noise floor cut and the spots
        /// stretched so the brightest reaches 255. rawPower is the raw laser level the frame was
        /// taken at: the noise floor never goes below the stray light that level gives. mode 0 is
        /// the only mode.
        /// </summary>
        public static Bitmap _ISiProcessImage(Bitmap raw, int rawPower, int mode)
        {
            byte[] pooled = SquareView(raw);
            int n = pooled.Length;
            long sum = 0;
            long sumSq = 0;
            int peak = 0;
            foreach (byte b in pooled)
            {
                sum += b;
                sumSq += b * b;
                peak = Math.Max(peak, b);
            }
            double mean = (double)sum / n;
            double sd = Math.Sqrt(Math.Max(0, (double)sumSq / n - mean * mean));
            int floor = (int)Math.Max(mean + 2 * sd, StrayLight(rawPower));
            var grey = new byte[n];
            if (peak > floor)
            {
                for (int i = 0; i < n; i++)
                {
                    grey[i] = pooled[i] <= floor ? (byte)0 : (byte)((pooled[i] - floor) * 255 / (peak - floor));
                }
            }
            return WriteGrey(grey, GPImageSize, GPImageSize);
        }

        /// <summary>
        /// The brightness of the centred square of a frame (the laser axis), corrected for lens
        /// distortion when DoDistortionCorrection is set and reduced to 512x512 so that no spot
        /// is lost: each pixel takes the brightest of its block.
        /// </summary>
        internal static byte[] SquareView(Bitmap raw)
        {
            int side = Math.Min(raw.Width, raw.Height);
            int left = (raw.Width - side) / 2;
            int top = (raw.Height - side) / 2;
            byte[] src = ReadGrey(raw);
            int stride = raw.Width;
            double half = side / 2.0;
            int reach = Math.Max(1, (int)Math.Ceiling((double)side / GPImageSize / 2));
            bool correct = Settings.DoDistortionCorrection;
            double k1 = Settings.DistortionCorrectionFactorK1;
            double k2 = Settings.DistortionCorrectionFactorK2;
            double k3 = Settings.DistortionCorrectionFactorK3;

            var pooled = new byte[GPImageSize * GPImageSize];
            for (int v = 0; v < GPImageSize; v++)
            {
                for (int u = 0; u < GPImageSize; u++)
                {
                    double x = (u + 0.5) / GPImageSize * 2 - 1;
                    double y = (v + 0.5) / GPImageSize * 2 - 1;
                    if (correct)
                    {
                        double r2 = x * x + y * y;
                        double f = 1 + k1 * r2 + k2 * r2 * r2 + k3 * r2 * r2 * r2;
                        x *= f;
                        y *= f;
                    }
                    int cx = left + (int)(half + x * half);
                    int cy = top + (int)(half + y * half);
                    int best = 0;
                    for (int sy = Math.Max(0, cy - reach); sy < Math.Min(raw.Height, cy + reach); sy++)
                    {
                        for (int sx = Math.Max(0, cx - reach); sx < Math.Min(raw.Width, cx + reach); sx++)
                        {
                            best = Math.Max(best, src[sy * stride + sx]);
                        }
                    }
                    pooled[v * GPImageSize + u] = (byte)best;
                }
            }
            return pooled;
        }

        /// <summary>
        /// Grey level of the stray light at a raw laser level (raw levels run to about 1000 and
        /// leak at most a few grey levels into the background).
        /// </summary>
        private static int StrayLight(int rawPower)
        {
            return 8 + Math.Max(0, rawPower) / 64;
        }

        /// <summary>
        /// The image read from the stream, copied so that it no longer needs the stream, which the
        /// caller may close.
        /// </summary>
        public static Bitmap copyFromStream(System.IO.Stream stream)
        {
            using (Image img = Image.FromStream(stream))
            {
                return new Bitmap(img);
            }
        }

        /// <summary>Scales an image to the given size with high-quality interpolation.</summary>
        public static Bitmap resizeImage(Image img, int width, int height)
        {
            var result = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.DrawImage(img, new Rectangle(0, 0, width, height));
            }
            return result;
        }

        /// <summary>
        /// Brightness of every pixel (the largest of R, G and B), row by row without padding.
        /// </summary>
        internal static byte[] ReadGrey(Bitmap bmp)
        {
            Bitmap work = bmp;
            if (bmp.PixelFormat != PixelFormat.Format32bppArgb && bmp.PixelFormat != PixelFormat.Format32bppRgb)
            {
                work = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format32bppArgb);
                using (Graphics g = Graphics.FromImage(work))
                {
                    g.DrawImage(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                }
            }
            int w = work.Width;
            int h = work.Height;
            var grey = new byte[w * h];
            BitmapData data = work.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, work.PixelFormat);
            try
            {
                var row = new byte[w * 4];
                for (int y = 0; y < h; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                    for (int x = 0; x < w; x++)
                    {
                        grey[y * w + x] = Math.Max(row[x * 4], Math.Max(row[x * 4 + 1], row[x * 4 + 2]));
                    }
                }
            }
            finally
            {
                work.UnlockBits(data);
                if (work != bmp)
                {
                    work.Dispose();
                }
            }
            return grey;
        }

        /// <summary>A 24-bit bitmap with the given brightness in R, G and B.</summary>
        internal static Bitmap WriteGrey(byte[] grey, int w, int h)
        {
            var bmp = new Bitmap(w, h, PixelFormat.Format24bppRgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            var row = new byte[data.Stride];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    byte v = grey[y * w + x];
                    row[x * 3] = v;
                    row[x * 3 + 1] = v;
                    row[x * 3 + 2] = v;
                }
                Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, data.Stride);
            }
            bmp.UnlockBits(data);
            return bmp;
        }
    }
}
