using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace ALRELIA.GP.GPMATCH.GPMATCH
{
    /// <summary>
    /// One bright spot of a fingerprint image (pixel coordinates).
    /// </summary>
    public class Blob
    {
        public Rectangle rect;
        public PointF center;
        public int area;
        internal List<int> pixels;
    }

    public class BlobMap
    {
        public Blob[] blobs = new Blob[0];
    }

    /// <summary>
    /// The features of one fingerprint image. Each spot is a ray from the image centre (4 bytes:
    /// angle, 65536 to the turn, and length, 4096 to half the shorter image side, each lowest byte
    /// first) with a shadow around it. Built from a live image by CalculateRects and then
    /// CreateAllShadows, or rebuilt from the stored columns without image work.
    /// </summary>
    public class SourceItem
    {
        /// <summary>A capture with fewer spots than this has insufficient spots.</summary>
        public const int MinSpots = 15;
        public const int RadiusUnits = 4096;
        /// <summary>Side of one shadow cell in radius units (a shadow spans 64 cells).</summary>
        public const int CellUnits = 32;

        public Bitmap Image;
        public BlobMap blobMap = new BlobMap();
        public List<byte> raysList = new List<byte>();
        public List<Shadow> shadowsList = new List<Shadow>();
        private List<byte> anglesList = new List<byte>();
        private int nbBlocks8;
        private bool insufficientSpots;
        private bool measured;

        public SourceItem(Bitmap image)
        {
            Image = image;
        }

        /// <summary>
        /// Rebuilds an item from the stored columns (null arrays are empty; image may be null).
        /// </summary>
        public SourceItem(Bitmap image, int nbNeurons, byte[] distinctRays, byte[] distinctShadows, int nbBlocks8, byte[] distinctAngles)
        {
            Image = image;
            NbNeurons = nbNeurons;
            if (distinctRays != null)
            {
                raysList.AddRange(distinctRays);
            }
            shadowsList.AddRange(Helper.GetShadows(distinctShadows));
            this.nbBlocks8 = nbBlocks8;
            if (distinctAngles != null)
            {
                anglesList.AddRange(distinctAngles);
            }
        }

        /// <summary>The spot count (stored as NbBlocks8), at least 1 as every score divides by it.</summary>
        public int AvgNbBlocks8
        {
            get { return Math.Max(1, nbBlocks8); }
        }

        /// <summary>The number of rays (spots).</summary>
        public int NbNeurons { get; private set; }

        /// <summary>The number of distinct angle sectors (64 to the turn) holding a spot.</summary>
        public int NbDistinct
        {
            get { return anglesList.Count; }
        }

        /// <summary>The number of bright pixels in all spots.</summary>
        public int TotalPix { get; private set; }

        public byte[] GetRaysBytes()
        {
            return raysList.ToArray();
        }

        public byte[] GetShadowsBytes()
        {
            return Helper.GetBytes(shadowsList.ToArray());
        }

        /// <summary>The sorted distinct angle sectors (0..63) of the spots.</summary>
        public byte[] GetAnglesBytes()
        {
            return anglesList.ToArray();
        }

        public bool getInsufficientSpots()
        {
            return insufficientSpots;
        }

        public void setInsufficientSpots(bool value)
        {
            insufficientSpots = value;
        }

        /// <summary>
        /// Finds the spots of the image: pixels brighter than max(64, mean + 3 sigma), joined
        /// 8-connected, of at least 2 pixels; fills blobMap, the rays and the counts. An item
        /// without an image keeps its stored features.
        /// </summary>
        public void CalculateRects()
        {
            if (Image == null)
            {
                return;
            }
            int w = Image.Width, h = Image.Height;
            byte[] on = Luminance(Image, w, h);
            double sum = 0, sum2 = 0;
            foreach (byte v in on)
            {
                sum += v;
                sum2 += v * v;
            }
            double mean = sum / on.Length;
            double threshold = Math.Max(64, mean + 3 * Math.Sqrt(Math.Max(0, sum2 / on.Length - mean * mean)));
            for (int i = 0; i < on.Length; i++)
            {
                on[i] = (byte)(on[i] > threshold ? 1 : 0);
            }

            List<Blob> blobs = new List<Blob>();
            Stack<int> stack = new Stack<int>();
            for (int i = 0; i < on.Length; i++)
            {
                if (on[i] == 0)
                {
                    continue;
                }
                List<int> pixels = new List<int>();
                on[i] = 0;
                stack.Push(i);
                int minX = w, minY = h, maxX = 0, maxY = 0;
                double sx = 0, sy = 0;
                while (stack.Count > 0)
                {
                    int p = stack.Pop();
                    int x = p % w, y = p / w;
                    pixels.Add(p);
                    sx += x + 0.5;
                    sy += y + 0.5;
                    minX = Math.Min(minX, x);
                    maxX = Math.Max(maxX, x);
                    minY = Math.Min(minY, y);
                    maxY = Math.Max(maxY, y);
                    for (int ny = Math.Max(0, y - 1); ny <= Math.Min(h - 1, y + 1); ny++)
                    {
                        for (int nx = Math.Max(0, x - 1); nx <= Math.Min(w - 1, x + 1); nx++)
                        {
                            int q = ny * w + nx;
                            if (on[q] != 0)
                            {
                                on[q] = 0;
                                stack.Push(q);
                            }
                        }
                    }
                }
                if (pixels.Count >= 2)
                {
                    Blob blob = new Blob();
                    blob.rect = new Rectangle(minX, minY, maxX - minX + 1, maxY - minY + 1);
                    blob.center = new PointF((float)(sx / pixels.Count), (float)(sy / pixels.Count));
                    blob.area = pixels.Count;
                    blob.pixels = pixels;
                    blobs.Add(blob);
                }
            }

            blobMap.blobs = blobs.ToArray();
            raysList.Clear();
            shadowsList.Clear();
            SortedSet<byte> sectors = new SortedSet<byte>();
            double radius = Math.Min(w, h) / 2.0;
            int total = 0;
            foreach (Blob blob in blobs)
            {
                double dx = blob.center.X - w / 2.0, dy = blob.center.Y - h / 2.0;
                int angle = (int)Math.Round(Math.Atan2(dy, dx) / (2 * Math.PI) * 65536) & 0xFFFF;
                int length = (int)Math.Min(65535, Math.Round(Math.Sqrt(dx * dx + dy * dy) / radius * RadiusUnits));
                raysList.Add((byte)angle);
                raysList.Add((byte)(angle >> 8));
                raysList.Add((byte)length);
                raysList.Add((byte)(length >> 8));
                sectors.Add((byte)(angle >> 10));
                total += blob.area;
            }
            anglesList = new List<byte>(sectors);
            NbNeurons = blobs.Count;
            nbBlocks8 = blobs.Count;
            TotalPix = total;
            insufficientSpots = blobs.Count < MinSpots;
            measured = true;
        }

        /// <summary>
        /// Gives each spot found by CalculateRects a shadow: the cells its pixels cover, grown by
        /// tolerance cells each way (0 = the spot itself).
        /// </summary>
        public void CreateAllShadows(int tolerance)
        {
            if (!measured)
            {
                return;
            }
            int w = Image.Width, h = Image.Height;
            double cell = Math.Min(w, h) / 2.0 / RadiusUnits * CellUnits;
            shadowsList.Clear();
            foreach (Blob blob in blobMap.blobs)
            {
                Shadow shadow = new Shadow();
                shadow.bits[Shadow.Size / 2] |= 1UL << (Shadow.Size / 2);
                foreach (int p in blob.pixels)
                {
                    int x = p % w, y = p / w;
                    int x0 = CellOf(x - blob.center.X, cell), x1 = CellOf(x + 1 - blob.center.X - 1e-9, cell);
                    int y0 = CellOf(y - blob.center.Y, cell), y1 = CellOf(y + 1 - blob.center.Y - 1e-9, cell);
                    for (int cy = Math.Max(0, y0); cy <= Math.Min(Shadow.Size - 1, y1); cy++)
                    {
                        for (int cx = Math.Max(0, x0); cx <= Math.Min(Shadow.Size - 1, x1); cx++)
                        {
                            shadow.bits[cy] |= 1UL << cx;
                        }
                    }
                }
                for (int k = 0; k < tolerance; k++)
                {
                    ulong[] grown = new ulong[Shadow.Size];
                    for (int y = 0; y < Shadow.Size; y++)
                    {
                        ulong row = shadow.bits[y] | shadow.bits[y] << 1 | shadow.bits[y] >> 1;
                        grown[y] |= row;
                        if (y > 0)
                        {
                            grown[y - 1] |= row;
                        }
                        if (y < Shadow.Size - 1)
                        {
                            grown[y + 1] |= row;
                        }
                    }
                    shadow.bits = grown;
                }
                shadowsList.Add(shadow);
            }
        }

        /// <summary>
        /// The pixel position of spot k, read back from its ray; false without an image.
        /// </summary>
        internal bool GetSpotPixel(int k, out Point point)
        {
            point = Point.Empty;
            if (Image == null || raysList.Count < 4 * k + 4)
            {
                return false;
            }
            int w = Image.Width, h = Image.Height;
            double angle = (raysList[4 * k] | raysList[4 * k + 1] << 8) * 2 * Math.PI / 65536;
            double length = (raysList[4 * k + 2] | raysList[4 * k + 3] << 8) * Math.Min(w, h) / 2.0 / RadiusUnits;
            point = new Point((int)(w / 2.0 + length * Math.Cos(angle)), (int)(h / 2.0 + length * Math.Sin(angle)));
            return true;
        }

        /// <summary>The shadow cell (centre cell 32) of an offset from a spot's centre, in pixels.</summary>
        private static int CellOf(double offset, double cell)
        {
            return (int)Math.Floor(offset / cell) + Shadow.Size / 2;
        }

        /// <summary>Luminance (0..255) of every pixel, row by row, read through a 32 bpp copy.</summary>
        private static byte[] Luminance(Bitmap image, int w, int h)
        {
            int[] argb = new int[w * h];
            using (Bitmap copy = new Bitmap(w, h, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(copy))
                {
                    g.DrawImage(image, new Rectangle(0, 0, w, h));
                }
                BitmapData data = copy.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                for (int y = 0; y < h; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, argb, y * w, w);
                }
                copy.UnlockBits(data);
            }
            byte[] lum = new byte[w * h];
            for (int i = 0; i < lum.Length; i++)
            {
                int c = argb[i];
                lum[i] = (byte)((((c >> 16) & 255) * 299 + ((c >> 8) & 255) * 587 + (c & 255) * 114) / 1000);
            }
            return lum;
        }
    }
}
