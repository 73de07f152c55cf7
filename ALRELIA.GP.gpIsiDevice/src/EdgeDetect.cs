using System;
using System.Drawing;

namespace ALRELIA.GP.gpIsiDevice
{
    /// <summary>
    /// Finds the stone in a top (secondary camera) photo: the box around the strong edges
    /// (Sobel gradient) that the stone draws on the plain background.
    /// </summary>
    public class EdgeDetect
    {
        private readonly Bitmap m_image;
        private Point m_center;
        private int m_xRange;
        private int m_yRange;

        public EdgeDetect(Bitmap image)
        {
            m_image = image;
        }

        /// <summary>
        /// Marks as edges the pixels whose gradient reaches a quarter of the strongest one, and
        /// takes the rows and columns holding at least two of them as the stone's extent. A photo
        /// without edges gives the image centre and zero ranges.
        /// </summary>
        public void EdgeDetection()
        {
            int w = m_image.Width;
            int h = m_image.Height;
            byte[] g = BitmapManager.ReadGrey(m_image);
            var mag = new int[w * h];
            int max = 0;
            for (int y = 1; y < h - 1; y++)
            {
                for (int x = 1; x < w - 1; x++)
                {
                    int i = y * w + x;
                    int gx = g[i - w + 1] + 2 * g[i + 1] + g[i + w + 1] - g[i - w - 1] - 2 * g[i - 1] - g[i + w - 1];
                    int gy = g[i + w - 1] + 2 * g[i + w] + g[i + w + 1] - g[i - w - 1] - 2 * g[i - w] - g[i - w + 1];
                    mag[i] = Math.Abs(gx) + Math.Abs(gy);
                    max = Math.Max(max, mag[i]);
                }
            }

            var rows = new int[h];
            var cols = new int[w];
            int threshold = Math.Max(max / 4, 40);
            for (int i = 0; i < mag.Length; i++)
            {
                if (mag[i] >= threshold)
                {
                    rows[i / w]++;
                    cols[i % w]++;
                }
            }
            int x0 = First(cols, 1);
            int y0 = First(rows, 1);
            if (x0 < 0 || y0 < 0)
            {
                m_center = new Point(w / 2, h / 2);
                m_xRange = 0;
                m_yRange = 0;
                return;
            }
            int x1 = First(cols, -1);
            int y1 = First(rows, -1);
            m_xRange = x1 - x0 + 1;
            m_yRange = y1 - y0 + 1;
            m_center = new Point((x0 + x1) / 2, (y0 + y1) / 2);
        }

        /// <summary>Index of the first (step 1) or last (step -1) count of at least two.</summary>
        private static int First(int[] counts, int step)
        {
            for (int i = step > 0 ? 0 : counts.Length - 1; i >= 0 && i < counts.Length; i += step)
            {
                if (counts[i] >= 2)
                {
                    return i;
                }
            }
            return -1;
        }

        public Point GetDiamondCenter()
        {
            return m_center;
        }

        public int Get_X_range()
        {
            return m_xRange;
        }

        public int Get_Y_range()
        {
            return m_yRange;
        }
    }
}
