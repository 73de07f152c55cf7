using System.Drawing;
using System.IO;
using ALRELIA.GP.Logic.Managers;

namespace ALRELIA.GP.Logic
{
    /// <summary>
    /// Converts between images and the bytes kept in the database's image columns.
    /// </summary>
    public static class BitmapHelper
    {
        /// <summary>
        /// Decodes an image column (with or without the ConfigManager.BitmapExtraBytes prefix).
        /// Returns null for null or empty bytes.
        /// </summary>
        public static Bitmap convertToBitmap(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
            {
                return null;
            }
            int offset = 0;
            byte[] prefix = ConfigManager.BitmapExtraBytes;
            if (prefix.Length > 0 && bytes.Length > prefix.Length)
            {
                offset = prefix.Length;
                for (int i = 0; i < prefix.Length; i++)
                {
                    if (bytes[i] != prefix[i])
                    {
                        offset = 0;
                        break;
                    }
                }
            }
            using (MemoryStream ms = new MemoryStream(bytes, offset, bytes.Length - offset))
            using (Image img = Image.FromStream(ms))
            {
                // A copy, so the bitmap outlives the stream.
                return new Bitmap(img);
            }
        }

        /// <summary>
        /// Encodes an image for an image column: the prefix, then the image as PNG (lossless and
        /// small for dark spot images). Returns null for a null image.
        /// </summary>
        public static byte[] convertToBytes(Image img)
        {
            if (img == null)
            {
                return null;
            }
            using (MemoryStream ms = new MemoryStream())
            {
                ms.Write(ConfigManager.BitmapExtraBytes, 0, ConfigManager.BitmapExtraBytes.Length);
                img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }
}
