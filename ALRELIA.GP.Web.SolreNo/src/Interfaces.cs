/*
 * Defines data-carrier types for the service's wire contracts: a lost-or-stolen report, a simulant
 * score, light-performance images, a security photo, a verification result and a scanner update
 * record, plus a result-code enum and an ID-type enum. Each class stores every value in a private
 * field behind a plain get/set property, with no validation, defaults or cross-field checks.
 * LostInfo is the only class with behaviour: it builds a composite code and a short text form from
 * its own properties. The classes share no state and need no call order. The DataContract
 * attributes give each type a contract name under one shared namespace.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
namespace ALRELIA.GP.Web.SolreNo
{
    /// <summary>
    /// Holds one loss report: stone identity and grading, how and where it was lost, and the
    /// owner's contact details. Setters store exactly what they are given, so empty, null or badly
    /// formatted values all pass through unchanged.
    /// </summary>
    [DataContract(Name = "LostInfo", Namespace = "ALRELIA.GP.Web.SolreNo/2010/10")]
    public class LostInfo : IInfo
    {
        private string _diamondCode;
        private string _locationCode;
        private string _scannerSerialNumber;
        private string _StockNumber;
        private string _Shape;
        /// <summary>
        /// The measurements are decimals, so an unset record reads 0 rather than null, and a weight
        /// of 0 cannot be told apart from one that was never supplied.
        /// </summary>
        private decimal _weight;
        private decimal _dim1;
        private decimal _dim2;
        private decimal _depth;
        private string _labName;
        private string _labReportNumber;
        private string _color;
        private string _clarity;
        private string _polish;
        private string _symmetry;
        /// <summary>
        /// The loss date and insured value are kept as strings, so no date or number parsing
        /// happens here and any format the sender used is stored as is.
        /// </summary>
        private string _dateOfLoss;
        private string _locOfLoss;
        private string _lostOrStolen;
        private string _policeAgency;
        private string _policeReportNumber;
        private string _storePurchasedFrom;
        private string _insuredValue;
        private string _insuranceCompany;
        private string _firstname;
        private string _lastname;
        private string _address1;
        private string _address2;
        private string _city;
        private string _state;
        private string _zip;
        private string _country;
        private string _phone;
        private string _email;

        public string DiamondCode
        {
            get { return _diamondCode; }
            set { _diamondCode = value; }
        }

        public string LocationCode
        {
            get { return _locationCode; }
            set { _locationCode = value; }
        }

        public string ScannerSerialNumber
        {
            get { return _scannerSerialNumber; }
            set { _scannerSerialNumber = value; }
        }
        
        public string StockNumber
        {
            get { return _StockNumber; }
            set { _StockNumber = value; }
        }

        /// <summary>
        /// ShapeCatName reads and writes _Shape, so a rename has to cover both names.
        /// </summary>
        public string ShapeCatName
        {
            get { return _Shape; }
            set { _Shape = value; }
        }

        public decimal Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        public decimal Dimension1
        {
            get { return _dim1; }
            set { _dim1 = value; }
        }

        public decimal Dimension2
        {
            get { return _dim2; }
            set { _dim2 = value; }
        }

        public decimal Depth
        {
            get { return _depth; }
            set { _depth = value; }
        }

        public string LabName
        {
            get { return _labName; }
            set { _labName = value; }
        }

        public string LabReportNumber
        {
            get { return _labReportNumber; }
            set { _labReportNumber = value; }
        }

        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }

        public string Clarity
        {
            get { return _clarity; }
            set { _clarity = value; }
        }

        public string Polish
        {
            get { return _polish; }
            set { _polish = value; }
        }

        public string Symmetry
        {
            get { return _symmetry; }
            set { _symmetry = value; }
        }

        public string DateOfLoss
        {
            get { return _dateOfLoss; }
            set { _dateOfLoss = value; }
        }

        public string LocationOfLoss
        {
            get { return _locOfLoss; }
            set { _locOfLoss = value; }
        }

        public string LostOrStolen
        {
            get { return _lostOrStolen; }
            set { _lostOrStolen = value; }
        }

        public string PoliceAgency
        {
            get { return _policeAgency; }
            set { _policeAgency = value; }
        }

        public string PoliceReportNumber
        {
            get { return _policeReportNumber; }
            set { _policeReportNumber = value; }
        }

        public string StorePurchasedFrom
        {
            get { return _storePurchasedFrom; }
            set { _storePurchasedFrom = value; }
        }

        public string InsuredValue
        {
            get { return _insuredValue; }
            set { _insuredValue = value; }
        }

        public string InsuranceCompany
        {
            get { return _insuranceCompany; }
            set { _insuranceCompany = value; }
        }
        
        public string FirstName
        {
            get { return _firstname; }
            set { _firstname = value; }
        }

        public string LastName
        {
            get { return _lastname; }
            set { _lastname = value; }
        }

        public string Address1
        {
            get { return _address1; }
            set { _address1 = value; }
        }

        public string Address2
        {
            get { return _address2; }
            set { _address2 = value; }
        }

        public string City
        {
            get { return _city; }
            set { _city = value; }
        }
        
        public string State
        {
            get { return _state; }
            set { _state = value; }
        }

        public string ZIPcode
        {
            get { return _zip; }
            set { _zip = value; }
        }

        public string Country
        {
            get { return _country; }
            set { _country = value; }
        }

        public string Phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        /// <summary>
        /// GetCode joins four values with no separator, and C# concatenation treats a null part as
        /// empty. For example, DiamondCode "AB", ScannerSerialNumber "12", StockNumber null and
        /// ShapeCatName "RD" give "AB12RD". Because there is no separator, "A"+"B12" and "AB"+"12"
        /// give the same text, so the parts cannot be split back out of the result.
        /// </summary>
        public string GetCode()
        {
            return DiamondCode + ScannerSerialNumber + StockNumber + ShapeCatName;
        }

        public override string ToString()
        {
            // Only the three identifying fields go into the text, and string.Format writes null
            // arguments as empty. For example, LocationCode null gives "LocationCode= " followed
            // directly by the next label. The result ends with a trailing space.
            string s = string.Format("DiamondCode = {0} LocationCode= {1} ScannerSerialNumber= {2} ", DiamondCode, LocationCode, ScannerSerialNumber);

            return s;
        }

        
        /// <summary>
        /// Returns the same value as the LocationCode property, for callers that use a method
        /// rather than the property.
        /// </summary>
        public string GetLocationCode()
        {
            return LocationCode;
        }

        /// <summary>
        /// Returns the same value as the ScannerSerialNumber property.
        /// </summary>
        public string GetScannerSerialNumber()
        {
            return ScannerSerialNumber;
        }
    }
    
    /// <summary>
    /// Pairs a diamond code with one simulant score.
    /// </summary>
    [DataContract(Name = "SimulantInfo", Namespace = "ALRELIA.GP.Web.SolreNo/2010/10")]
    public class SimulantInfo
    {
        private string _diamondCode;
        private double _SimScore;

        public string DiamondCode
        {
            get { return _diamondCode; }
            set { _diamondCode = value; }
        }

        /// <summary>
        /// The score is a double that defaults to 0.0 when never set, and no range is enforced, so
        /// any double, including negative values or NaN, is accepted.
        /// </summary>
        public double SimScore
        {
            get { return _SimScore; }
            set { _SimScore = value; }
        }

    }
    
    /// <summary>
    /// Carries the light-performance record for one diamond: creation and print dates, two flags
    /// and nine separate image byte arrays.
    /// </summary>
    [DataContract(Name = "LightPerformanceInfo", Namespace = "ALRELIA.GP.Web.SolreNo/2010/10")]
    public class LightPerformanceInfo
    {
        private string _diamondCode;
        private DateTime _dateCreated;
        private bool _mounted;
        private bool _printed;
        /// <summary>
        /// Printed and DatePrinted are independent. Nothing here sets one when the other changes,
        /// and an unset DateTime reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _datePrinted;
        /// <summary>
        /// Each image field is its own byte array and is null until assigned. The class puts no
        /// limit on size or format.
        /// </summary>
        private byte[] _img_center;
        private byte[] _img_tr;
        private byte[] _img_mr;
        private byte[] _img_br;
        private byte[] _img_bc;
        private byte[] _img_bl;
        private byte[] _img_ml;
        private byte[] _img_tl;
        private byte[] _img_tc;

        public string DiamondCode
        {
            get { return _diamondCode; }
            set { _diamondCode = value; }
        }

        public DateTime DateCreated
        {
            get { return _dateCreated; }
            set { _dateCreated = value; }
        }

        public bool Mounted
        {
            get { return _mounted; }
            set { _mounted = value; }
        }

        public bool Printed
        {
            get { return _printed; }
            set { _printed = value; }
        }

        public DateTime DatePrinted
        {
            get { return _datePrinted; }
            set { _datePrinted = value; }
        }

        /// <summary>
        /// The getter hands back the stored array itself, not a copy, so changing its bytes changes
        /// the data held by this object.
        /// </summary>
        public byte[] ImgCenter
        {
            get { return _img_center; }
            set { _img_center = value; }
        }

        public byte[] ImgTR
        {
            get { return _img_tr; }
            set { _img_tr = value; }
        }

        public byte[] ImgMR
        {
            get { return _img_mr; }
            set { _img_mr = value; }
        }

        public byte[] ImgBR
        {
            get { return _img_br; }
            set { _img_br = value; }
        }

        public byte[] ImgBC
        {
            get { return _img_bc; }
            set { _img_bc = value; }
        }
        public byte[] ImgBL
        {
            get { return _img_bl; }
            set { _img_bl = value; }
        }

        public byte[] ImgML
        {
            get { return _img_ml; }
            set { _img_ml = value; }
        }

        public byte[] ImgTL
        {
            get { return _img_tl; }
            set { _img_tl = value; }
        }

        public byte[] ImgTC
        {
            get { return _img_tc; }
            set { _img_tc = value; }
        }
    }
    
    /// <summary>
    /// Carries one photo as raw bytes for a diamond code. The Photo getter returns the stored array
    /// itself, so edits to it affect this object.
    /// </summary>
    [DataContract(Name = "SecPhotoInfo", Namespace = "ALRELIA.GP.Web.SolreNo/2010/10")]
    public class SecPhotoInfo
    {
        private string _diamondCode;
        private byte[] _photo;
        
        public string DiamondCode
        {
            get { return _diamondCode; }
            set { _diamondCode = value; }
        }

                
        public byte[] Photo
        {
            get { return _photo; }
            set { _photo = value; }
        }
    }
    
    /// <summary>
    /// Holds the result of one verification: the score, the outcome text, when and by whom it was
    /// done, on which machine and scanner, an image and free comments.
    /// </summary>
    [DataContract(Name = "VerificationInfo", Namespace = "ALRELIA.GP.Web.SolreNo/2010/10")]
    public class VerificationInfo
    {
        private string _diamondCode;
        /// <summary>
        /// VerifyPerc and PowerLevel are plain ints with no range check, so values outside 0 to 100
        /// are kept as given.
        /// </summary>
        private int _verifyPerc;
        private string _verifyResult;
        private DateTime _verifiedOn;
        private int _powerLevel;
        private string _verifiedBy;
        private string _machineName;
        private string _gpSN;
        private byte[] _verifyImg;
        private string _Comments;

        public string DiamondCode
        {
            get { return _diamondCode; }
            set { _diamondCode = value; }
        }


        public int VerifyPerc
        {
            get { return _verifyPerc; }
            set { _verifyPerc = value; }
        }


        public string VerifyResult
        {
            get { return _verifyResult; }
            set { _verifyResult = value; }
        }


        public DateTime VerifiedOn
        {
            get { return _verifiedOn; }
            set { _verifiedOn = value; }
        }


        public int PowerLevel
        {
            get { return _powerLevel; }
            set { _powerLevel = value; }
        }


        public string VerifiedBy
        {
            get { return _verifiedBy; }
            set { _verifiedBy = value; }
        }


        public string MachineName
        {
            get { return _machineName; }
            set { _machineName = value; }
        }


        /// <summary>
        /// GPSerialNumber is backed by _gpSN. GPUpdateInfo uses a field of that same name behind a
        /// property called ScannerSerialNumber.
        /// </summary>
        public string GPSerialNumber
        {
            get { return _gpSN; }
            set { _gpSN = value; }
        }


        public byte[] VerifyImage
        {
            get { return _verifyImg; }
            set { _verifyImg = value; }
        }

        
        public string Comments
        {
            get { return _Comments; }
            set { _Comments = value; }
        }

    }
    
    /// <summary>
    /// Records one update for a diamond: its stock number, audit details (who created and modified
    /// it, when, and on which machine and scanner) and four image byte arrays.
    /// </summary>
    [DataContract(Name = "GPUpdateInfo", Namespace = "ALRELIA.GP.Web.SolreNo/2010/10")]
    public class GPUpdateInfo
    {
        private string _diamondCode;
        private string _stockNumber;
        private DateTime _dateModified;
        private string _createdBy;
        private string _modifiedBy;
        private string _machineName;
        private string _gpSN;

        /// <summary>
        /// The numbered fields map to properties in order: _img1 to GPImgOriginal, _img2 to
        /// GPImgOriginal2, _img3 to GPImgNew and _img4 to GPImgNew2.
        /// </summary>
        private byte[] _img1;
        private byte[] _img2;
        private byte[] _img3;
        private byte[] _img4;

        public string DiamondCode
        {
            get { return _diamondCode; }
            set { _diamondCode = value; }
        }


        public string StockNumber
        {
            get { return _stockNumber; }
            set { _stockNumber = value; }
        }


        /// <summary>
        /// DateModified is a DateTime value type, so a record that never set it reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DateModified
        {
            get { return _dateModified; }
            set { _dateModified = value; }
        }


        public string CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }


        public string ModifiedBy
        {
            get { return _modifiedBy; }
            set { _modifiedBy = value; }
        }


        public string MachineName
        {
            get { return _machineName; }
            set { _machineName = value; }
        }


        /// <summary>
        /// ScannerSerialNumber reads and writes _gpSN, the same field name that VerificationInfo
        /// exposes as GPSerialNumber.
        /// </summary>
        public string ScannerSerialNumber
        {
            get { return _gpSN; }
            set { _gpSN = value; }
        }


        public byte[] GPImgOriginal
        {
            get { return _img1; }
            set { _img1 = value; }
        }


        public byte[] GPImgOriginal2
        {
            get { return _img2; }
            set { _img2 = value; }
        }


        public byte[] GPImgNew
        {
            get { return _img3; }
            set { _img3 = value; }
        }

        public byte[] GPImgNew2
        {
            get { return _img4; }
            set { _img4 = value; }
        }

    }

    /// <summary>
    /// The values are implicit: OK is 0, RequestFailed 1, RecordNotFound 2, NotAuthorized 3 and
    /// UnknownResponseFromHost 4. Because OK is 0, default(CodeType), and any field of this type
    /// that was never assigned, reads as OK.
    /// </summary>
    [DataContract(Name = "CodeType", Namespace = "ALRELIA.GP.Web.SolreNo/2010/10")]
    public enum CodeType
    {
        [EnumMember]
        OK,
        [EnumMember]
        RequestFailed,
        [EnumMember]
        RecordNotFound,
        [EnumMember]
        NotAuthorized,
        [EnumMember]
        UnknownResponseFromHost
    }

    /// <summary>
    /// The implicit values are Fendevo 0, ALRELIA 1 and GNDC 2. Every alias below shares one of
    /// these numbers, so for example IDType.GempID == IDType.Fendevo is true, and a switch cannot
    /// hold both names as separate cases.
    /// </summary>
    public enum IDType
    {
        [EnumMember]
        Fendevo,
        [EnumMember]
        ALRELIA,
        /// <summary>The GN diamond code.</summary>
        [EnumMember]
        GNDC,
        // Names the callers use for the same values; the first name is the one sent.
        FendevoID = Fendevo,
        /// <summary>
        /// FendevoId and FendevoID differ only in case. Both are legal because C# names are
        /// case-sensitive, and both equal 0.
        /// </summary>
        FendevoId = Fendevo,
        GempID = Fendevo,
        ALRELIACert = ALRELIA,
        CertificationNumber = ALRELIA,
        /// <summary>
        /// A member appended after this line without an explicit value would get AlreliaCertNumber
        /// + 1, which is 2 and collides with GNDC. Give any new member an explicit number.
        /// </summary>
        AlreliaCertNumber = ALRELIA
    }
}
