using System;

namespace ALRELIA.GP.GPMATCH.GPMATCH
{
    /// <summary>
    /// One stone found by a search, with the same members as the web contract's WSSearchResult.
    /// </summary>
    public class Result
    {
        public string stoneNumber { get; set; }
        public string LocationCode { get; set; }
        public string Shape { get; set; }
        public int NbNeurons { get; set; }
        public DateTime DateCreated { get; set; }
        public string ShapeCat { get; set; }
        public decimal Weight { get; set; }
        public decimal Dim1 { get; set; }
        public decimal Dim2 { get; set; }
        public decimal Depth { get; set; }
        public bool LostOrStolen { get; set; }
    }
}
