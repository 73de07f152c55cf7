using System.Drawing;

namespace ALRELIA.GP.Main.Custom_Controls
{
    /// <summary>
    /// The inputs of a search, pulled by SearchControl from its host. ShapeCat and ShapeName are
    /// "N/A" without a shape; sizes of 0 add no filter. A non-empty stoneNumber searches by stone
    /// number (searching_type 0) or by jewellery item number (any other value).
    /// </summary>
    public class SearchControlCallbackParams
    {
        public Image gpImage { get; set; }
        public string ShapeName { get; set; }
        public string ShapeCat { get; set; }
        public decimal Weight { get; set; }
        public decimal Dim1 { get; set; }
        public decimal Dim2 { get; set; }
        public decimal Depth { get; set; }
        public string stoneNumber { get; set; }
        public int searching_type { get; set; }
    }
}
