using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace ALRELIA.GP.Ui.Helpers
{
    /// <summary>
    /// The pixels of an image as three colour planes that can be read and written by [x, y].
    /// </summary>
    public class ImageData
    {
        public byte[,] R;
        public byte[,] G;
        public byte[,] B;

        /// <summary>
        /// Takes the red, green and blue of every pixel of the bitmap.
        /// </summary>
        public void FromBitmap(Bitmap bmp)
        {
            int w = bmp.Width;
            int h = bmp.Height;
            R = new byte[w, h];
            G = new byte[w, h];
            B = new byte[w, h];
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            byte[] row = new byte[data.Stride];
            for (int y = 0; y < h; y++)
            {
                Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, data.Stride);
                for (int x = 0; x < w; x++)
                {
                    B[x, y] = row[x * 3];
                    G[x, y] = row[x * 3 + 1];
                    R[x, y] = row[x * 3 + 2];
                }
            }
            bmp.UnlockBits(data);
        }

        /// <summary>
        /// A copy whose planes can be changed without touching this one.
        /// </summary>
        public ImageData Clone()
        {
            return new ImageData { R = (byte[,])R.Clone(), G = (byte[,])G.Clone(), B = (byte[,])B.Clone() };
        }

        /// <summary>
        /// A new 24-bit bitmap of the planes.
        /// </summary>
        public Bitmap ToBitmap()
        {
            int w = R.GetLength(0);
            int h = R.GetLength(1);
            Bitmap bmp = new Bitmap(w, h, PixelFormat.Format24bppRgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            byte[] row = new byte[data.Stride];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    row[x * 3] = B[x, y];
                    row[x * 3 + 1] = G[x, y];
                    row[x * 3 + 2] = R[x, y];
                }
                Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, data.Stride);
            }
            bmp.UnlockBits(data);
            return bmp;
        }
    }
}
