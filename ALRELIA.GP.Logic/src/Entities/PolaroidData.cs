using System.Drawing;

namespace ALRELIA.GP.Logic.Entities
{
    /// <summary>
    /// A registration from a Polaroid catalog: its fingerprint image and the stone's shape and
    /// weight.
    /// </summary>
    public class PolaroidData
    {
        public Bitmap PolaroidGPImg { get; set; }
        public string Shape { get; set; }
        public string ShapeCat { get; set; }
        public decimal Weight { get; set; }
    }
}
