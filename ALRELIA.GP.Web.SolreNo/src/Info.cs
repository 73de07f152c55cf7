/*
 * Three data contracts in one XML namespace hold a scanned stone's measurements, audit fields and
 * image arrays; a registration with contact details, key/value form fields and a PDF; and a
 * smaller subset of those measurements and arrays. Every member is required and explicitly
 * ordered, backed by a private field whose setter stores the value unchecked, so strings and
 * arrays stay null until assigned. Each class builds a GetCode string by concatenating chosen
 * members without separators, and all three ToString overrides print the same three fields. Wire
 * names come from the DataMember Name values, so renaming a property leaves the XML alone while
 * changing a Name, Order or Namespace changes it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRELIA.GP.Web.SolreNo
{
    #region GemSite data contracts

    /// <summary>
    /// Each instance is a flat bag of 37 members numbered Order 1 through 37 without gaps; because
    /// every member has IsRequired = true, DataContractSerializer rejects an incoming message that
    /// omits any of them, even ones a caller left at their default.
    /// </summary>
    [DataContract(Name = "FendevoInfo", Namespace = "ALRELIA.GP.Web.SolreNo/2010/10")]
    public class FendevoInfo : IInfo
    {
        int _stoneId;
        string _diamondCode;
        string _locationCode;
        string _stoneNumber;
        string _gemType;
        bool _isActive;

        string _shapeName;
        string _shapeCategoryName;
        /// <summary>
        /// Decimal measurements keep their exact value through serialization; no unit, sign or
        /// range is enforced on them here.
        /// </summary>
        decimal _weight;
        decimal _dimension1;
        decimal _dimension2;
        decimal _depth;
        /// <summary>
        /// Unset DateTime members stay at DateTime.MinValue and are still written out, since a
        /// value type has no null to signal absence.
        /// </summary>
        DateTime _dateCreated;
        string _createdBy;
        string _machineName;
        string _scannerSerialNumber;
        DateTime _dateModified;
        string _modifiedBy;
        string _comments;
        /// <summary>
        /// Image and array fields have no size limit here; a null array is written as an empty nil
        /// element rather than left out, so it still satisfies IsRequired.
        /// </summary>
        byte[] _gpImage;
        string _frimwareVersion;
        bool _registered;
        DateTime _registeredOn;

        string _lotNumber;
        string _roughId;
        decimal _roughWeight;

        /// <summary>
        /// Counts such as TotalPix and NbNeurons are plain ints with no range checks; negative
        /// values are stored and serialized as given.
        /// </summary>
        int _totalPix;
        int _nbNeurons;
        int _nbDistinct;
        byte[] _distinctRays;
        byte[] _distinctShadows;
        int _nbBlocks8;
        byte[] _distinctAngles;
        byte[] _rawImageCorrected;

        string _ReportLab;
        string _ReportNumber;
        IDType _stoneIDtype;

        #region feilds

        [DataMember(Name = "StoneID", IsRequired = true, Order = 1)]
        public int StoneID
        {
            get { return _stoneId; }
            set { _stoneId = value; }
        }

        [DataMember(Name = "DiamondCode", IsRequired = true, Order = 2)]
        public string DiamondCode
        {
            get { return _diamondCode; }
            set { _diamondCode = value; }
        }

        [DataMember(Name = "LocationCode", IsRequired = true, Order = 3)]
        public string LocationCode
        {
            get { return _locationCode; }
            set { _locationCode = value; }
        }

        [DataMember(Name = "StoneNumber", IsRequired = true, Order = 4)]
        public string StoneNumber
        {
            get { return _stoneNumber; }
            set { _stoneNumber = value; }
        }

        [DataMember(Name = "GemType", IsRequired = true, Order = 5)]
        public string GemType
        {
            get { return _gemType; }
            set { _gemType = value; }
        }

        /// <summary>
        /// Booleans default to false, so an unset IsActive or Registered serializes as false and
        /// cannot be told apart from an explicit false.
        /// </summary>
        [DataMember(Name = "IsActive", IsRequired = true, Order = 6)]
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }


        [DataMember(Name = "ShapeName", IsRequired = true, Order = 7)]
        public string ShapeName
        {
            get {return _shapeName; }
            set { _shapeName = value; }
        }

        [DataMember(Name = "ShapeCategoryName", IsRequired = true, Order = 8)]
        public string ShapeCategoryName
        {
            get { return _shapeCategoryName; }
            set { _shapeCategoryName = value; }
        }

        [DataMember(Name = "Weight", IsRequired = true, Order = 9)]
        public decimal Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        [DataMember(Name = "Dimension1", IsRequired = true, Order = 10)]
        public decimal Dimension1
        {
            get { return _dimension1; }
            set { _dimension1 = value; }
        }

        [DataMember(Name = "Dimension2", IsRequired = true, Order = 11)]
        public decimal Dimension2
        {
            get { return _dimension2; }
            set { _dimension2 = value; }
        }

        [DataMember(Name = "Depth", IsRequired = true, Order = 12)]
        public decimal Depth
        {
            get { return _depth; }
            set { _depth = value; }
        }

        [DataMember(Name = "DateCreated", IsRequired = true, Order = 13)]
        public DateTime DateCreated
        {
            get { return _dateCreated; }
            set { _dateCreated = value; }
        }

        [DataMember(Name = "CreatedBy", IsRequired = true, Order = 14)]
        public string CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }

        [DataMember(Name = "MachineName", IsRequired = true, Order = 15)]
        public string MachineName
        {
            get { return _machineName; }
            set { _machineName = value; }
        }

        [DataMember(Name = "ScannerSerialNumber", IsRequired = true, Order = 16)]
        public string ScannerSerialNumber
        {
            get { return _scannerSerialNumber; }
            set { _scannerSerialNumber = value; }
        }

        [DataMember(Name = "DateModified", IsRequired = true, Order = 17)]
        public DateTime DateModified
        {
            get { return _dateModified; }
            set { _dateModified = value; }
        }

        [DataMember(Name = "ModifiedBy", IsRequired = true, Order = 18)]
        public string ModifiedBy
        {
            get { return _modifiedBy; }
            set { _modifiedBy = value; }
        }

        [DataMember(Name = "Comments", IsRequired = true, Order = 19)]
        public string Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }

        /// <summary>
        /// The byte array travels as base64 text in XML, so its encoded size is about four thirds
        /// of its length: 3,000 bytes become 4,000 characters.
        /// </summary>
        [DataMember(Name = "GpImage", IsRequired = true, Order = 20)]
        public byte[] GpImage
        {
            get { return _gpImage; }
            set { _gpImage = value; }
        }

        [DataMember(Name = "FrimwareVersion", IsRequired = true, Order = 21)]
        public string FrimwareVersion
        {
            get { return _frimwareVersion; }
            set { _frimwareVersion = value; }
        }

        /// <summary>
        /// Registered and RegisteredOn are independent members; nothing in this class sets one when
        /// the other changes, so a false Registered can sit beside any RegisteredOn value.
        /// </summary>
        [DataMember(Name = "Registered", IsRequired = true, Order = 22)]
        public bool Registered
        {
            get { return _registered; }
            set { _registered = value; }
        }

        [DataMember(Name = "RegisteredOn", IsRequired = true, Order = 23)]
        public DateTime RegisteredOn
        {
            get { return _registeredOn; }
            set { _registeredOn = value; }
        }

        [DataMember(Name = "LotNumber", IsRequired = true, Order = 24)]
        public string LotNumber
        {
            get { return _lotNumber; }
            set { _lotNumber = value; }
        }

        [DataMember(Name = "RoughId", IsRequired = true, Order = 25)]
        public string RoughId
        {
            get { return _roughId; }
            set { _roughId = value; }
        }

        [DataMember(Name = "RoughWeight", IsRequired = true, Order = 26)]
        public decimal RoughWeight
        {
            get { return _roughWeight; }
            set { _roughWeight = value; }
        }

        [DataMember(Name = "TotalPix", IsRequired = true, Order = 27)]
        public int TotalPix
        {
            get { return _totalPix; }
            set { _totalPix = value; }
        }

        [DataMember(Name = "NbNeurons", IsRequired = true, Order = 28)]
        public int NbNeurons
        {
            get { return _nbNeurons; }
            set { _nbNeurons = value; }
        }

        [DataMember(Name = "NbDistinct", IsRequired = true, Order = 29)]
        public int NbDistinct
        {
            get { return _nbDistinct; }
            set { _nbDistinct = value; }
        }

        /// <summary>
        /// DistinctRays, DistinctShadows, DistinctAngles and RawImageCorrected are opaque byte
        /// arrays here; no length is checked against any count member, and the setter stores the
        /// caller's array reference, so later changes to that array show through.
        /// </summary>
        [DataMember(Name = "DistinctRays", IsRequired = true, Order = 30)]
        public byte[] DistinctRays
        {
            get { return _distinctRays; }
            set { _distinctRays = value; }
        }

        [DataMember(Name = "DistinctShadows", IsRequired = true, Order = 31)]
        public byte[] DistinctShadows
        {
            get { return _distinctShadows; }
            set { _distinctShadows = value; }
        }

        [DataMember(Name = "NbBlocks8", IsRequired = true, Order = 32)]
        public int NbBlocks8
        {
            get { return _nbBlocks8; }
            set { _nbBlocks8 = value; }
        }

        [DataMember(Name = "DistinctAngles", IsRequired = true, Order = 33)]
        public byte[] DistinctAngles
        {
            get { return _distinctAngles; }
            set { _distinctAngles = value; }
        }

        [DataMember(Name = "RawImageCorrected", IsRequired = true, Order = 34)]
        public byte[] RawImageCorrected
        {
            get { return _rawImageCorrected; }
            set { _rawImageCorrected = value; }
        }

        [DataMember(Name = "ReportLab", IsRequired = true, Order = 35)]
        public string ReportLab
        {
            get { return _ReportLab; }
            set { _ReportLab = value; }
        }

        [DataMember(Name = "ReportNumber", IsRequired = true, Order = 36)]
        public string ReportNumber
        {
            get { return _ReportNumber; }
            set { _ReportNumber = value; }
        }

        /// <summary>
        /// StoneIDtype closes the sequence at Order 37 and holds default(IDType) until assigned; a
        /// new member given Order 38 or higher is appended after it without moving existing
        /// elements.
        /// </summary>
        [DataMember(Name = "StoneIDtype", IsRequired = true, Order = 37)]
        public IDType StoneIDtype
        {
            get { return _stoneIDtype; }
            set { _stoneIDtype = value; }
        }

        #endregion feilds

        #region functions
        /// <summary>
        /// Concatenates DiamondCode, LocationCode and ScannerSerialNumber with no separator; a null
        /// part contributes nothing, so "D1", null and "S3" give "D1S3". Without a separator, parts
        /// "AB","C","X" and "A","BC","X" both yield "ABCX".
        /// </summary>
        public string GetCode()
        {
            return DiamondCode + LocationCode + ScannerSerialNumber;
        }
        /// <summary>
        /// Prints only the three GetCode fields, each after a label, with a trailing space;
        /// string.Format turns a null argument into an empty string, so unset fields show as blanks
        /// rather than throwing.
        /// </summary>
        public override string ToString()
        {
            string s = string.Format("DiamondCode = {0} LocationCode= {1} ScannerSerialNumber= {2} ",
            this.DiamondCode, this.LocationCode, this.ScannerSerialNumber);
            return s;
        }
        /// <summary>
        /// GetLocationCode and GetScannerSerialNumber simply return the matching properties, so
        /// they track any later assignment.
        /// </summary>
        public string GetLocationCode()
        {
            return LocationCode;
        }
        public string GetScannerSerialNumber()
        {
            return ScannerSerialNumber;
        } 

        #endregion functions
    }

    /// <summary>
    /// Same namespace and attribute pattern as FendevoInfo, with 32 required members in Order 1
    /// through 32; it shares DiamondCode, LocationCode, ScannerSerialNumber, ShapeName and the four
    /// measurements, and adds contact, address and insurance text, form fields and a PDF.
    /// </summary>
    [DataContract(Name = "RegistrationInfo", Namespace = "ALRELIA.GP.Web.SolreNo/2010/10")]
    public class RegistrationInfo : IInfo
    {
        string _companyEmailSubject;
        string _companyEmailBody;
        string _companyEmail;
        string _locationCode;
        string _scannerSerialNumber;
        string _registeredBy;
        string _diamondCode;
        string _shapeName;
        decimal _weight;
        decimal _dimension1;
        decimal _dimension2;
        decimal _depth;
        string _certNumber;
        string _refNumber;
        string _firstName;
        string _lastName;
        string _address1;
        string _address2;
        string _city;
        string _state;
        string _zipcode;
        string _country;
        string _phone;
        string _email;
        string _store;
        string _insuranceCo;
        /// <summary>
        /// _insuredValue is kept as text, so no numeric format or range is enforced on it.
        /// </summary>
        string _insuredValue;
        DateTime _dateAdded;
        string _workstation;
        /// <summary>
        /// _formFields and _pdfFileContent start null; nothing here creates an empty list or array,
        /// so callers must assign them before relying on them.
        /// </summary>
        List<DataItem> _formFields;
        string _pdfFileName;
        byte[] _pdfFileContent;

        #region fields
        /// <summary>
        /// The three company email members are plain strings with no format checks; any text,
        /// including null, is stored.
        /// </summary>
        [DataMember(Name = "CompanyEmailSubject", IsRequired = true, Order = 1)]
        public string CompanyEmailSubject
        {
            get { return _companyEmailSubject; }
            set { _companyEmailSubject = value; }
        }

        [DataMember(Name = "CompanyEmailBody", IsRequired = true, Order = 2)]
        public string CompanyEmailBody
        {
            get { return _companyEmailBody; }
            set { _companyEmailBody = value; }
        }

        [DataMember(Name = "CompanyEmail", IsRequired = true, Order = 3)]
        public string CompanyEmail
        {
            get { return _companyEmail; }
            set { _companyEmail = value; }
        }

        [DataMember(Name = "LocationCode", IsRequired = true, Order = 4)]
        public string LocationCode
        {
            get { return _locationCode; }
            set { _locationCode = value; }
        }

        [DataMember(Name = "ScannerSerialNumber", IsRequired = true, Order = 5)]
        public string ScannerSerialNumber
        {
            get { return _scannerSerialNumber; }
            set { _scannerSerialNumber = value; }
        }

        [DataMember(Name = "RegisteredBy", IsRequired = true, Order = 6)]
        public string RegisteredBy
        {
            get { return _registeredBy; }
            set { _registeredBy = value; }
        }

        [DataMember(Name = "DiamondCode", IsRequired = true, Order = 7)]
        public string DiamondCode
        {
            get { return _diamondCode; }
            set { _diamondCode = value; }
        }

        [DataMember(Name = "ShapeName", IsRequired = true, Order = 8)]
        public string ShapeName
        {
            get { return _shapeName; }
            set { _shapeName = value; }
        }

        [DataMember(Name = "Weight", IsRequired = true, Order = 9)]
        public decimal Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        [DataMember(Name = "Dimension1", IsRequired = true, Order = 10)]
        public decimal Dimension1
        {
            get { return _dimension1; }
            set { _dimension1 = value; }
        }

        [DataMember(Name = "Dimension2", IsRequired = true, Order = 11)]
        public decimal Dimension2
        {
            get { return _dimension2; }
            set { _dimension2 = value; }
        }

        [DataMember(Name = "Depth", IsRequired = true, Order = 12)]
        public decimal Depth
        {
            get { return _depth; }
            set { _depth = value; }
        }

        [DataMember(Name = "CertNumber", IsRequired = true, Order = 13)]
        public string CertNumber
        {
            get { return _certNumber; }
            set { _certNumber = value; }
        }

        [DataMember(Name = "RefNumber", IsRequired = true, Order = 14)]
        public string RefNumber
        {
            get { return _refNumber; }
            set { _refNumber = value; }
        }

        /// <summary>
        /// FirstName, LastName and Email feed GetCode in that order, so changing any of them
        /// changes the code string.
        /// </summary>
        [DataMember(Name = "FirstName", IsRequired = true, Order = 15)]
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        [DataMember(Name = "LastName", IsRequired = true, Order = 16)]
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        [DataMember(Name = "Address1", IsRequired = true, Order = 17)]
        public string Address1
        {
            get { return _address1; }
            set { _address1 = value; }
        }

        [DataMember(Name = "Address2", IsRequired = true, Order = 18)]
        public string Address2
        {
            get { return _address2; }
            set { _address2 = value; }
        }

        [DataMember(Name = "City", IsRequired = true, Order = 19)]
        public string City
        {
            get { return _city; }
            set { _city = value; }
        }

        [DataMember(Name = "State", IsRequired = true, Order = 20)]
        public string State
        {
            get { return _state; }
            set { _state = value; }
        }

        [DataMember(Name = "ZIPcode", IsRequired = true, Order = 21)]
        public string ZIPcode
        {
            get { return _zipcode; }
            set { _zipcode = value; }
        }

        [DataMember(Name = "Country", IsRequired = true, Order = 22)]
        public string Country
        {
            get { return _country; }
            set { _country = value; }
        }

        [DataMember(Name = "Phone", IsRequired = true, Order = 23)]
        public string Phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        [DataMember(Name = "Email", IsRequired = true, Order = 24)]
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        [DataMember(Name = "Store", IsRequired = true, Order = 25)]
        public string Store
        {
            get { return _store; }
            set { _store = value; }
        }

        [DataMember(Name = "InsuranceCo", IsRequired = true, Order = 26)]
        public string InsuranceCo
        {
            get { return _insuranceCo; }
            set { _insuranceCo = value; }
        }

        [DataMember(Name = "InsuredValue", IsRequired = true, Order = 27)]
        public string InsuredValue
        {
            get { return _insuredValue; }
            set { _insuredValue = value; }
        }

        /// <summary>
        /// DateAdded is serialized with its DateTimeKind, so a Local and a Utc value of the same
        /// clock time produce different XML.
        /// </summary>
        [DataMember(Name = "DateAdded", IsRequired = true, Order = 28)]
        public DateTime DateAdded
        {
            get { return _dateAdded; }
            set { _dateAdded = value; }
        }

        [DataMember(Name = "Workstation", IsRequired = true, Order = 29)]
        public string Workstation
        {
            get { return _workstation; }
            set { _workstation = value; }
        }

        /// <summary>
        /// Each DataItem is [Serializable], so DataContractSerializer writes its private _key and
        /// _value fields; the list keeps insertion order and allows repeated or null keys, since
        /// nothing checks them.
        /// </summary>
        [DataMember(Name = "FormFields", IsRequired = true, Order = 30)]
        public List<DataItem> FormFields
        {
            get { return _formFields; }
            set { _formFields = value; }
        }

        [DataMember(Name = "PDFFileName", IsRequired = true, Order = 31)]
        public string PDFFileName
        {
            get { return _pdfFileName; }
            set { _pdfFileName = value; }
        }

        /// <summary>
        /// The whole PDF is held in memory as one array; its Length feeds into GetCode, so a null
        /// value makes GetCode throw.
        /// </summary>
        [DataMember(Name = "PDFFileContent", IsRequired = true, Order = 32)]
        public byte[] PDFFileContent
        {
            get { return _pdfFileContent; }
            set { _pdfFileContent = value; }
        }

        #endregion fields      

        #region functions
        /// <summary>
        /// Shorter key of DiamondCode then ScannerSerialNumber, e.g. "D1" and "S3" give "D1S3";
        /// unlike GetCode it never touches PDFFileContent, so it works while that array is null.
        /// </summary>
        public string GetCode_reginfo()
        {
            return DiamondCode + ScannerSerialNumber;
        }
        /// <summary>
        /// Appends DiamondCode, ScannerSerialNumber, FirstName, LastName, Email and the PDF byte
        /// count as decimal text: "D1","S3","F","L","E" and a 2,048-byte PDF give "D1S3FLE2048".
        /// LocationCode is left out, and a null PDFFileContent raises NullReferenceException.
        /// </summary>
        public string GetCode()
        {
            return DiamondCode + ScannerSerialNumber + FirstName + LastName + Email + this.PDFFileContent.Length;
        }
        /// <summary>
        /// Identical format to FendevoInfo.ToString, so the output alone does not show which
        /// contract produced it.
        /// </summary>
        public override string ToString()
        {
            string s = string.Format("DiamondCode = {0} LocationCode= {1} ScannerSerialNumber= {2} ",
            this.DiamondCode, this.LocationCode, this.ScannerSerialNumber);
            return s;
        }
        /// <summary>
        /// These accessors return the stored properties unchanged, with no null handling.
        /// </summary>
        public string GetLocationCode()
        {
            return LocationCode;
        }
        public string GetScannerSerialNumber()
        {
            return ScannerSerialNumber;
        } 

        #endregion functions
    }

    /// <summary>
    /// Subset contract with 13 required members whose Order values run 1-8, 10, 20 and 30-32;
    /// DataContractSerializer sorts members by Order, so the gaps are harmless and new members can
    /// take 9, 11-19 or 21-29 to land between existing ones.
    /// </summary>
    [DataContract(Name = "CompareInfo", Namespace = "ALRELIA.GP.Web.SolreNo/2010/10")]
    public class CompareInfo : IInfo
    {
        string _diamondCode;
        string _locationCode;
        string _scannerSerialNumber;
        string _shapeName;
        decimal _weight;
        decimal _dimension1;
        decimal _dimension2;
        decimal _depth;
        string _refNumber;

        /// <summary>
        /// The image arrays and NbBlocks8 are independent; no length or count consistency is
        /// checked on assignment.
        /// </summary>
        byte[] _gpImage;
        byte[] _distinctRays;
        byte[] _distinctShadows;
        int _nbBlocks8;

        #region fields
        [DataMember(Name = "DiamondCode", IsRequired = true, Order = 1)]
        public string DiamondCode
        {
            get { return _diamondCode; }
            set { _diamondCode = value; }
        }

        [DataMember(Name = "LocationCode", IsRequired = true, Order = 2)]
        public string LocationCode
        {
            get { return _locationCode; }
            set { _locationCode = value; }
        }

        [DataMember(Name = "ScannerSerialNumber", IsRequired = true, Order = 3)]
        public string ScannerSerialNumber
        {
            get { return _scannerSerialNumber; }
            set { _scannerSerialNumber = value; }
        }

        [DataMember(Name = "ShapeName", IsRequired = true, Order = 4)]
        public string ShapeName
        {
            get { return _shapeName; }
            set { _shapeName = value; }
        }

        [DataMember(Name = "Weight", IsRequired = true, Order = 5)]
        public decimal Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        [DataMember(Name = "Dimension1", IsRequired = true, Order = 6)]
        public decimal Dimension1
        {
            get { return _dimension1; }
            set { _dimension1 = value; }
        }

        [DataMember(Name = "Dimension2", IsRequired = true, Order = 7)]
        public decimal Dimension2
        {
            get { return _dimension2; }
            set { _dimension2 = value; }
        }

        [DataMember(Name = "Depth", IsRequired = true, Order = 8)]
        public decimal Depth
        {
            get { return _depth; }
            set { _depth = value; }
        }

        /// <summary>
        /// RefNumber shares its wire name with RegistrationInfo.RefNumber but sits at Order 10 here
        /// versus 14 there; element position is set per contract.
        /// </summary>
        [DataMember(Name = "RefNumber", IsRequired = true, Order = 10)]
        public string RefNumber
        {
            get { return _refNumber; }
            set { _refNumber = value; }
        }

        /// <summary>
        /// GpImage is written as base64 text, like the same-named member of FendevoInfo, and is not
        /// part of GetCode.
        /// </summary>
        [DataMember(Name = "GpImage", IsRequired = true, Order = 20)]
        public byte[] GpImage
        {
            get { return _gpImage; }
            set { _gpImage = value; }
        }

        [DataMember(Name = "DistinctRays", IsRequired = true, Order = 30)]
        public byte[] DistinctRays
        {
            get { return _distinctRays; }
            set { _distinctRays = value; }
        }

        [DataMember(Name = "DistinctShadows", IsRequired = true, Order = 31)]
        public byte[] DistinctShadows
        {
            get { return _distinctShadows; }
            set { _distinctShadows = value; }
        }

        [DataMember(Name = "NbBlocks8", IsRequired = true, Order = 32)]
        public int NbBlocks8
        {
            get { return _nbBlocks8; }
            set { _nbBlocks8 = value; }
        }

        #endregion fields       

        #region functions
        /// <summary>
        /// String concatenation runs left to right, so each number is appended as text rather than
        /// summed: "D1","S3", arrays of 10 and 20 bytes and NbBlocks8 = 3 give "D1S310203", not
        /// "D1S333". Both arrays must be non-null or the Length access throws.
        /// </summary>
        public string GetCode()
        {
            return DiamondCode + ScannerSerialNumber + DistinctRays.Length + DistinctShadows.Length + NbBlocks8;
        }
        /// <summary>
        /// Same three labeled fields as the other contracts' ToString; none of the image data
        /// appears.
        /// </summary>
        public override string ToString()
        {
            string s = string.Format("DiamondCode = {0} LocationCode= {1} ScannerSerialNumber= {2} ",
            this.DiamondCode, this.LocationCode, this.ScannerSerialNumber);
            return s;
        }
        /// <summary>
        /// Plain pass-throughs to LocationCode and ScannerSerialNumber.
        /// </summary>
        public string GetLocationCode()
        {
            return LocationCode;
        }
        public string GetScannerSerialNumber()
        {
            return ScannerSerialNumber;
        } 
        #endregion functions
    }

    #endregion
}
