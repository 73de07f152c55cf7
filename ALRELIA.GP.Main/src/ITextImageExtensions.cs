using System.Drawing.Imaging;
using System.IO;

/// <summary>
/// Gives iTextSharp.text.Image back its GetInstance(System.Drawing.Image, ImageFormat) overload,
/// which the iTextSharp port takes only for SkiaSharp bitmaps. The bitmap goes in as bytes of the
/// named format (the callers name BMP: no alpha, so no soft mask), decoded by the package's managed
/// code, so no Skia native library is loaded.
/// </summary>
public static class ITextImageExtensions
{
    extension(iTextSharp.text.Image)
    {
        public static iTextSharp.text.Image GetInstance(System.Drawing.Image image, ImageFormat format)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, format);
                return iTextSharp.text.Image.GetInstance(stream.ToArray());
            }
        }
    }
}
