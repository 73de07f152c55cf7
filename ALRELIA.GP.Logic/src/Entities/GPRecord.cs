/*
 * Carries one stored fingerprint record as plain settable properties with no logic of its own. The
 * LP code reads the stone details, CertNo, ReportLab and GpImage of a record found by GP ID to
 * fill light-performance data, turning the decimal sizes into invariant-culture text.
 */
using System;
using System.Drawing;

namespace ALRELIA.GP.Logic.Entities
{
    /// <summary>
    /// One stored fingerprint record (a row of table Fendevos). The fields ending in 2 belong to
    /// the 180° image; GpImage2 is null when the record has none.
    /// </summary>
    public class GPRecord
    {
        public string DiamondCode { get; set; }
        public string StoneNumber { get; set; }
        public string LocationCode { get; set; }
        public string ShapeName { get; set; }
        public string ShapeCatName { get; set; }
        public decimal Weight { get; set; }
        public decimal Dimension1 { get; set; }
        public decimal Dimension2 { get; set; }
        public decimal Depth { get; set; }
        public DateTime DateCreated { get; set; }

        /// <summary>
        /// Properties of the first image; each property below with a 2 suffix is its 180°
        /// counterpart.
        /// </summary>
        public Image GpImage { get; set; }
        public int NbNeurons { get; set; }
        public byte[] DistinctRays { get; set; }
        public byte[] DistinctShadows { get; set; }
        public int NbBlocks8 { get; set; }
        public byte[] DistinctAngles { get; set; }

        public Image GpImage2 { get; set; }
        public int NbNeurons2 { get; set; }
        public byte[] DistinctRays2 { get; set; }
        public byte[] DistinctShadows2 { get; set; }
        public int NbBlocks82 { get; set; }
        public byte[] DistinctAngles2 { get; set; }

        /// <summary>
        /// CertNo is the value the LP code passes on as the report number.
        /// </summary>
        public string LotNumber { get; set; }
        public decimal RoughWeight { get; set; }
        public string RoughID { get; set; }
        public string CertNo { get; set; }
        public string ReportLab { get; set; }
        public bool Registered { get; set; }
    }
}
