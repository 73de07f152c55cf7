/*
 * Declares three serializable data classes that carry values between callers. Apart from a few
 * helpers on SearchInfo, they hold no logic. SearchInfo gathers a stone's location, scanner,
 * shape, size, lab grading, client and image byte arrays, and can reduce itself to a concatenated
 * code string or a short text. WSSearchResult and GlobalInventorySearchResult are flat records of
 * stones with size, shape and lost-or-stolen fields; the latter adds verification, registration
 * and owner name strings. The classes share no state, and the only required call order is setting
 * the byte arrays before GetCode.
 */
using System;
using System.Runtime.Serialization;

namespace ALRELIA.GP.Web.SolreNo
{
    /// <summary>
    /// Each property is a plain wrapper over its backing field with no validation, so any value,
    /// including null strings or negative measurements, is stored as given.
    /// </summary>
    [DataContract(Name = "SearchInfo", Namespace = "ALRELIA.GP.Web.SolreNo/2010/10")]
    public class SearchInfo : IInfo
    {
        #region Properties
        private string _locationCode;
        public string LocationCode
        {
            get { return _locationCode; }
            set { _locationCode = value; }
        }
        private string _scannerSerialNumber;
        public string ScannerSerialNumber
        {
            get { return _scannerSerialNumber; }
            set { _scannerSerialNumber = value; }
        }
        private string _shapeCatName;
        public string ShapeCatName
        {
            get { return _shapeCatName; }
            set { _shapeCatName = value; }
        }
        /// <summary>
        /// Weight and the three measurements below are decimals, so they keep exact decimal
        /// fractions; each group pairs with a boolean approximate flag that is false until set.
        /// </summary>
        private decimal _weight;
        public decimal Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }
        private bool _isWeightApproximate;
        public bool IsWeightApproximate
        {
            get { return _isWeightApproximate; }
            set { _isWeightApproximate = value; }
        }
        private decimal _dimension1;
        public decimal Dimension1
        {
            get { return _dimension1; }
            set { _dimension1 = value; }
        }
        private decimal _dimension2;
        public decimal Dimension2
        {
            get { return _dimension2; }
            set { _dimension2 = value; }
        }
        private decimal _depth;
        public decimal Depth
        {
            get { return _depth; }
            set { _depth = value; }
        }
        private bool _isMeasurementsApproximate;
        public bool IsMeasurementsApproximate
        {
            get { return _isMeasurementsApproximate; }
            set { _isMeasurementsApproximate = value; }
        }
        private string _comments;
        public string Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }
        /// <summary>
        /// The four byte arrays default to null; GetCode reads the Length of DistinctRays and
        /// DistinctShadows, so those two must be assigned before it is called.
        /// </summary>
        private byte[] _gpImage;
        public byte[] GpImage
        {
            get { return _gpImage; }
            set { _gpImage = value; }
        }
        private byte[] _rawImageCorrected;
        public byte[] RawImageCorrected
        {
            get { return _rawImageCorrected; }
            set { _rawImageCorrected = value; }
        }
        private byte[] _distinctRays;
        public byte[] DistinctRays
        {
            get { return _distinctRays; }
            set { _distinctRays = value; }
        }
        private byte[] _distinctShadows;
        public byte[] DistinctShadows
        {
            get { return _distinctShadows; }
            set { _distinctShadows = value; }
        }

        /// <summary>
        /// These counters default to zero when never set; only NbBlocks8 takes part in GetCode.
        /// </summary>
        private int _nbBlocks8;
        public int NbBlocks8
        {
            get { return _nbBlocks8; }
            set { _nbBlocks8 = value; }
        }
        private int _nbNeurons;
        public int NbNeurons
        {
            get { return _nbNeurons; }
            set { _nbNeurons = value; }
        }
        private int _nbDistinct;
        public int NbDistinct
        {
            get { return _nbDistinct; }
            set { _nbDistinct = value; }
        }
        private string _labName;
        public string LabName
        {
            get { return _labName; }
            set { _labName = value; }
        }
        private string _labReportNumber;
        public string LabReportNumber
        {
            get { return _labReportNumber; }
            set { _labReportNumber = value; }
        }
        private string _color;
        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }
        private string _clarity;
        public string Clarity
        {
            get { return _clarity; }
            set { _clarity = value; }
        }
        private string _polish;
        public string Polish
        {
            get { return _polish; }
            set { _polish = value; }
        }
        private string _symmetry;
        public string Symmetry
        {
            get { return _symmetry; }
            set { _symmetry = value; }
        }
        private string _storePurchased;
        public string StorePurchased
        {
            get { return _storePurchased; }
            set { _storePurchased = value; }
        }
        private string _clientName;
        public string ClientName
        {
            get { return _clientName; }
            set { _clientName = value; }
        }
        #endregion

        /// <summary>
        /// Builds the code by string concatenation from left to right, so the two array lengths and
        /// NbBlocks8 are appended as decimal text with no separators, and a null string part
        /// contributes nothing. For example, LocationCode "A1", ScannerSerialNumber "S9",
        /// ShapeCatName "R", 12 ray bytes, 7 shadow bytes and NbBlocks8 3 yield "A1S9R1273". A null
        /// DistinctRays or DistinctShadows throws NullReferenceException.
        /// </summary>
        public string GetCode()
        {
            return LocationCode + ScannerSerialNumber + ShapeCatName + DistinctRays.Length + DistinctShadows.Length + NbBlocks8;
        }
        /// <summary>
        /// Reports only the location code and scanner serial number, each followed by a space, so
        /// two instances that differ in any other field print identically.
        /// </summary>
        public override string ToString()
        {
            string response = String.Format("LocationCode= {0} ScannerSerialNumber= {1} ",
                LocationCode, ScannerSerialNumber);
            return response;
        }

        /// <summary>
        /// These accessors return the same values as the LocationCode and ScannerSerialNumber
        /// properties, for callers that work through methods rather than properties.
        /// </summary>
        public string GetLocationCode()
        {
            return this.LocationCode;
        }
        public string GetScannerSerialNumber()
        {
            return this.ScannerSerialNumber;
        }
    }

    /// <summary>
    /// Carries identity, shape, size, creation time and a lost-or-stolen flag for one stone, with
    /// none of SearchInfo's images or grading fields.
    /// </summary>
    [DataContract(Name = "WSSearchResult", Namespace = "ALRELIA.GP.Web.SolreNo/2010/10")]
    public class WSSearchResult
    {
        #region [ Properties ]
        private string _StoneNumber;
        /// <summary>
        /// The property name stoneNumber starts in lowercase while its backing field does not;
        /// callers must use the lowercase name.
        /// </summary>
        public string stoneNumber
        {
            get { return _StoneNumber; }
            set { _StoneNumber = value; }
        }

        private string _LocationCode;
        public string LocationCode
        {
            get { return _LocationCode; }
            set { _LocationCode = value; }
        }

        private string _Shape;
        public string Shape
        {
            get { return _Shape; }
            set { _Shape = value; }
        }

        private int _NbNeurons;
        public int NbNeurons
        {
            get { return _NbNeurons; }
            set { _NbNeurons = value; }
        }

        /// <summary>
        /// DateCreated is a DateTime value type, so a result that is never assigned holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _DateCreated;
        public DateTime DateCreated
        {
            get { return _DateCreated; }
            set { _DateCreated = value; }
        }

        private string _ShapeCat;
        public string ShapeCat
        {
            get { return _ShapeCat; }
            set { _ShapeCat = value; }
        }

        private decimal _Weight;
        public decimal Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }

        private decimal _Dim1;
        public decimal Dim1
        {
            get { return _Dim1; }
            set { _Dim1 = value; }
        }

        private decimal _Dim2;
        public decimal Dim2
        {
            get { return _Dim2; }
            set { _Dim2 = value; }
        }

        private decimal _Depth;
        public decimal Depth
        {
            get { return _Depth; }
            set { _Depth = value; }
        }

        private bool _LostOrStolen;
        public bool LostOrStolen
        {
            get { return _LostOrStolen; }
            set { _LostOrStolen = value; }
        }
        #endregion
    }
    /// <summary>
    /// Uses auto-implemented properties instead of explicit backing fields. It repeats the shape
    /// and size fields of WSSearchResult, drops NbNeurons, and adds DiamondCode, StockNumber,
    /// Verified, Registered and owner names.
    /// </summary>
    [DataContract(Name = "GlobalInventorySearchResult", Namespace = "ALRELIA.GP.Web.SolreNo/2010/10")]
    public class GlobalInventorySearchResult
    {
        public string DiamondCode { get; set; }
        public string StockNumber { get; set; }
        public string LocationCode { get; set; }
        public string Shape { get; set; }
        public DateTime DateCreated { get; set; }
        public string ShapeCat { get; set; }
        public decimal Weight { get; set; }
        public decimal Dim1 { get; set; }
        public decimal Dim2 { get; set; }
        public decimal Depth { get; set; }
        public bool LostOrStolen { get; set; }
        /// <summary>
        /// Verified and Registered are strings rather than booleans, so their allowed values depend
        /// entirely on whatever code fills them in.
        /// </summary>
        public string Verified { get; set; }
        public string Registered { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
