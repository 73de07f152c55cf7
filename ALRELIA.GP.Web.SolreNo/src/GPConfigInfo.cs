/*
 * Carries a flat set of configuration values as a data contract that a data-contract serializer,
 * such as the one WCF uses, can write and read. The values cover folders, connection strings,
 * import switches, labels, scanner hardware, alignment, XY search, laser, grading, e-mail and
 * image correction. Each public property is marked DataMember and only reads or writes its own
 * private field, so the properties are what appears on the wire; the fields carry no serialization
 * attributes. No member depends on another and there is no required call order: a caller fills any
 * subset of properties and the receiving side reads them back. The serializer builds instances
 * without running constructors or field initializers, so a member absent from the payload arrives
 * at its CLR default.
 */
using System.ServiceModel;
using System.Runtime.Serialization;
using ALRELIA.GP.Web.SolreNo;

namespace ALRELIA.GP.Web.SolreNo
{
    /// <summary>
    /// The Namespace and Name given here form the contract identity that client and server must
    /// share. Changing either one means peers built against the old values will no longer recognise
    /// the type.
    /// </summary>
    [DataContract(Namespace = "ALRELIA.GP.Web.SolreNo/2010/10", Name = "GPConfigInfo")]
    public class GPConfigInfo
    {
        /// <summary>
        /// Fields that are never assigned keep the CLR defaults: 0 for int and decimal, false for
        /// bool and null for string. Code reading this record should treat a null folder, path or
        /// connection string as "not configured".
        /// </summary>
        int _RetryInMinutes;
        /// <summary>
        /// From here to _Bmp_Folder the host and folder values are plain text. Nothing in this
        /// class joins them, adds separators or normalises case, so a trailing slash or a relative
        /// path is handed back exactly as written.
        /// </summary>
        string _SolreNoHost;
        string _GPTransactionFolder;
        string _PDF_Folder;
        string _Temp_Folder;
        string _XML_Folder;
        string _Log_Folder;
        /// <summary>
        /// Nothing ties this flag to any folder field. Setting it true leaves every path field as
        /// it was, including one that is still null.
        /// </summary>
        bool _SaveFendevoImage;
        string _Bmp_Folder;
        /// <summary>
        /// Free text, with no list of allowed editions enforced here, so any spelling is stored and
        /// serialized unchanged.
        /// </summary>
        string _Edition;
        /// <summary>
        /// Two connection strings are held side by side. The import one is not derived from the
        /// main one, so leaving it null does not make it fall back to _ConnectionString.
        /// </summary>
        string _ConnectionString;
        string _ImportConnectionString;
        /// <summary>
        /// _ImportSP and _ImportSPClient are two independent strings. Neither is derived from the
        /// other or from the import connection string.
        /// </summary>
        string _ImportSP;
        string _ImportSPClient;
        /// <summary>
        /// The import and search switches are independent booleans. Nothing makes _AutoImport or
        /// _AutoImportCustomer depend on _doImportdata, so any combination can be stored, such as
        /// auto import on while import is off.
        /// </summary>
        bool _doImportdata;
        bool _AutoImport;
        bool _AutoImportCustomer;
        bool _AutoSearch;
        string _LocationCode;
        string _labelPrinter;
        /// <summary>
        /// Login and password are separate strings. Setting one does not require or check the
        /// other.
        /// </summary>
        string _GPLogin;
        string _GPPassword;
        /// <summary>
        /// Unlike _RetryInMinutes, whose name states a unit, _UploadPeriod carries no unit in this
        /// class, so its meaning comes only from the code that reads it.
        /// </summary>
        int _UploadPeriod;
        /// <summary>
        /// The fields below are grouped roughly by feature. The groups cover label printing,
        /// scanner hardware, alignment (AA_), XY search, laser calibration, light performance
        /// grading (LP_), e-mail and distortion correction.
        /// </summary>
        string _GPregbaseURL;

        bool _MultiThreaded;
        /// <summary>
        /// Capture and repair labels each have their own copy count and their own default label
        /// name. Changing one pair leaves the other untouched.
        /// </summary>
        int _LabelCopies;
        int _RepairLabelCopies;
        string _CaptureDefaultLabel;
        string _RepairDefaultLabel;
        bool _ShowCompareDialogAfterVerify;
        bool _DebugMode;
        bool _ShowWizardPopUp;
        bool _PromptLaserCalibration;
        int _ToleranceR;
        int _ToleranceF;
        /// <summary>
        /// The port is held as a string, so a name is stored without any check that such a port
        /// exists on the machine.
        /// </summary>
        string _SerialPort;
        int _FramesPerImage;
        /// <summary>
        /// Live view has its own power level. _PowerLevel is not copied into it, so
        /// LiveViewPowerLevel reads 0 unless it was set separately.
        /// </summary>
        int _PowerLevel;
        int _LiveViewPowerLevel;
        string _ScannerVersion;
        string _ScannerSN;
        /// <summary>
        /// Motor speeds come as a loose and a mounted value for each of stage and XY. All four are
        /// separate fields, so tuning the loose speeds never changes the mounted ones.
        /// </summary>
        int _MtrSpd_Loose_Stage;
        int _MtrSpd_Loose_XY;
        int _MtrSpd_Mounted_Stage;
        int _MtrSpd_Mounted_XY;
        /// <summary>
        /// _PauseFactor_XY and _MinPauseFactor_XY are not compared here, so a minimum above the
        /// factor is stored unchanged.
        /// </summary>
        int _PauseFactor_Gimble;
        int _PauseFactor_XY;
        int _MinPauseFactor_XY;

        /// <summary>
        /// Several AA_ settings are named as margins or percentages but are stored as whole ints. A
        /// fractional margin cannot be held without changing the type on both sides of the
        /// contract.
        /// </summary>
        int _AA_MinMatchSegments;
        /// <summary>
        /// _AA_BlockSize is a separate field from _XY_BlockSize further down. Setting one leaves
        /// the other at whatever it held.
        /// </summary>
        int _AA_BlockSize;
        int _AA_DiagonalMove;
        int _AA_HorizentalMove;
        int _AA_LaserPower;
        int _AA_DistanceMatchMargin;
        int _AA_SizeMatchMarginPerc_MR;
        int _AA_SizeMatchMarginPerc_BR;
        int _AA_SizeMatchMarginPerc_BC;
        int _AA_SizeMatchMarginPerc_BL;
        int _AA_AngleMatchMarginDegrees;
        /// <summary>
        /// Unlike its int neighbours this AA_ setting is a string, so its content is free text and
        /// no format is enforced.
        /// </summary>
        string _AA_OffCenterLocation;
        int _AA_RefineIntensityThreshold;
        int _AA_RefineSpotWeightThreshold;

        /// <summary>
        /// The centre point is split into two ints rather than one point type, so each coordinate
        /// is a primitive data member. Both read 0 when unset.
        /// </summary>
        int _CenterPointX;
        int _CenterPointY;

        /// <summary>
        /// These two ints sit apart from the individual AA_ fields above. Nothing here derives them
        /// from those fields, or those fields from them.
        /// </summary>
        int _AASettingsLoose;
        int _AASettingsMounted;

        /// <summary>
        /// Roll and pitch are decimal rather than double, so values round-trip exactly as entered.
        /// </summary>
        decimal _Calibration_RollPPM;
        decimal _Calibration_PitchPPM;

        /// <summary>
        /// _UseDesperateXY and _UseDesperateGimble are separate switches. Enabling one does not
        /// enable the other.
        /// </summary>
        bool _UseDesperateXY;
        bool _UseDesperateGimble;
        bool _RetailVerification;

        /// <summary>
        /// XY step and iteration counts come in loose and mounted pairs, like the motor speeds. An
        /// iteration count left at 0 stays 0, with no minimum applied.
        /// </summary>
        int _XY_Step_Loose;
        int _XY_Iterations_Loose;
        int _XY_Step_Mounted;
        int _XY_Iterations_Mounted;
        /// <summary>
        /// The two deep-mining values are not checked against each other here. A take-in value
        /// larger than the pass value is stored as given.
        /// </summary>
        int _Deep_mining_Mode_Pass;
        int _Deep_mining_Mode_Take_in_Pass;
        /// <summary>
        /// _XYMode is an int rather than an enum, so any integer can be stored and serialized,
        /// including values that no reader handles.
        /// </summary>
        int _XYMode;
        int _XY_BlockSize;
        int _LaserAdjustCounter;

        /// <summary>
        /// Held as an int with no clamp to 0 through 100, so a value of 150 or -5 is stored and
        /// returned as given.
        /// </summary>
        int _MinMatchPercentage;
        int _MinSpotsOriginal;
        int _LaserAdjustmentThreshold1;
        int _LaserAdjustmentThreshold2;
        int _LaserAdjustmentThreshold3;
        int _LaserAdjustmentThreshold4;
        int _LaserAdjustmentThreshold5;
        int _LaserCalibrationMinSpot;
        int _LaserCalibrationMaxSpot;

        /// <summary>
        /// The live-view location is two plain ints. A position is saved and restored as whatever
        /// numbers were set, with no check against any screen size.
        /// </summary>
        int _LiveViewLocationX;
        int _LiveViewLocationY;

        /// <summary>
        /// This tolerance is an int, while the optical symmetry thresholds further down are
        /// decimal. Code that compares the two works across two numeric types.
        /// </summary>
        int _LPSymTolerance;
        /// <summary>
        /// These grading flags are independent. _EnhanceLPImages can be true while
        /// _DoLPAfterCapture is false.
        /// </summary>
        bool _DoLPAfterCapture;
        bool _EnhanceLPImages;
        bool _ShowOpticalSymmetryFancy;
        bool _ShowOpticalSymmetryRound;

        decimal _WeightThresholdForLaserIncrease;
        /// <summary>
        /// When unset this factor reads 0, not 1. A reader that multiplies by it without a check
        /// turns every result into 0, for example 12 × 0 = 0.
        /// </summary>
        decimal _MountedAdjustmentFactor;

        /// <summary>
        /// Two int thresholds and a message string. The message is stored separately and is not
        /// built from either threshold.
        /// </summary>
        int _SimulantThreshold;
        int _SimulantThresholdStepCut;
        string _SimulantMessage;

        /// <summary>
        /// Each grading metric has three thresholds, EX, VG and G, kept separately for round and
        /// fancy shapes. The class does not check how the three relate to each other, so any
        /// ordering must be enforced where they are edited or used.
        /// </summary>
        decimal _LP_Optical_Symmetry_Round_EX;
        decimal _LP_Optical_Symmetry_Round_VG;
        decimal _LP_Optical_Symmetry_Round_G;

        /// <summary>
        /// Light return and scintillation thresholds are ints, while the optical symmetry ones are
        /// decimal. Only the symmetry triples can hold a fractional value such as 1.5.
        /// </summary>
        int _LP_Light_Return_Round_EX;
        int _LP_Light_Return_Round_VG;
        int _LP_Light_Return_Round_G;

        int _LP_Scintillation_Round_EX;
        int _LP_Scintillation_Round_VG;
        int _LP_Scintillation_Round_G;

        /// <summary>
        /// The fancy thresholds are a complete second set and are not derived from the round ones.
        /// A fancy value left unset reads 0 even when its round counterpart is filled.
        /// </summary>
        decimal _LP_Optical_Symmetry_Fancy_EX;
        decimal _LP_Optical_Symmetry_Fancy_VG;
        decimal _LP_Optical_Symmetry_Fancy_G;

        int _LP_Light_Return_Fancy_EX;
        int _LP_Light_Return_Fancy_VG;
        int _LP_Light_Return_Fancy_G;

        int _LP_Scintillation_Fancy_EX;
        int _LP_Scintillation_Fancy_VG;
        int _LP_Scintillation_Fancy_G;

        /// <summary>
        /// Address, subject and body are stored apart from the _useCompanyEmail switch. Turning the
        /// switch off keeps the text, and turning it on does not fill in any missing part.
        /// </summary>
        string _CompanyEmail;
        string _CompanyEmailSubject;
        string _CompanyEmailBody;
        bool _useCompanyEmail;

        /// <summary>
        /// K1 to K3 are stored independently of DoDistortionCorrection. Setting the flag to false
        /// leaves the factors intact, so they apply again once the flag is turned back on.
        /// </summary>
        decimal _DistortionCorrectionFactorK1;
        decimal _DistortionCorrectionFactorK2;
        decimal _DistortionCorrectionFactorK3;
        bool _DoDistortionCorrection;
        /// <summary>
        /// This switch is separate from _DoDistortionCorrection, and the two booleans can be set in
        /// any combination.
        /// </summary>
        bool _UseNewPerspectiveCorrection;
        bool _UseGlobalInventorySearch;
        /// <summary>
        /// Held as a string rather than a Uri, so malformed text is accepted here. Any parsing is
        /// left to whoever reads it.
        /// </summary>
        string _ClientSettingsProviderServiceUri;
        /// <summary>
        /// Stored apart from labelPrinter and the copy counts. Setting it true does not supply a
        /// printer name or a copy count.
        /// </summary>
        bool _PrintLabelDuringFendevoIn;
        /// <summary>
        /// The two CSV paths are independent. Setting one does not imply or fill in the other.
        /// </summary>
        string _ImportCSVPath;
        string _ImportShapeMappingCSVPath;

        /// <summary>
        /// Every property below is a plain pass-through to its backing field with no validation,
        /// range check or change notification. Negative counts, zero sizes and null strings are all
        /// accepted as given.
        /// </summary>
        [DataMember]
        public int RetryInMinutes
        {
            // The data member name defaults to the property name, so RetryInMinutes is the element
            // name that gets serialized. Renaming the property changes that name, and peers still
            // using the old one no longer receive the value.
            get { return _RetryInMinutes; }
            set { _RetryInMinutes = value; }
        }
        /// <summary>
        /// None of the DataMember attributes sets Order, IsRequired or EmitDefaultValue. Members
        /// are therefore written in alphabetical order, and a payload missing this or any other
        /// member still deserializes, leaving that field at its default.
        /// </summary>
        [DataMember]
        public string SolreNoHost
        {
            get { return _SolreNoHost; }
            set { _SolreNoHost = value; }
        }
        [DataMember]
        public string GPTransactionFolder
        {
            get { return _GPTransactionFolder; }
            set { _GPTransactionFolder = value; }
        }
        /// <summary>
        /// The underscore is part of the serialized member name. A peer that spells it without the
        /// underscore would not match, and the value would arrive as null.
        /// </summary>
        [DataMember]
        public string PDF_Folder
        {
            get { return _PDF_Folder; }
            set { _PDF_Folder = value; }
        }
        [DataMember]
        public string Temp_Folder
        {
            get { return _Temp_Folder; }
            set { _Temp_Folder = value; }
        }
        [DataMember]
        public string XML_Folder
        {
            get { return _XML_Folder; }
            set { _XML_Folder = value; }
        }
        [DataMember]
        public string Log_Folder
        {
            get { return _Log_Folder; }
            set { _Log_Folder = value; }
        }
        [DataMember]
        public bool SaveFendevoImage
        {
            get { return _SaveFendevoImage; }
            set { _SaveFendevoImage = value; }
        }
        [DataMember]
        public string Bmp_Folder
        {
            get { return _Bmp_Folder; }
            set { _Bmp_Folder = value; }
        }
        [DataMember]
        public string Edition
        {
            get { return _Edition; }
            set { _Edition = value; }
        }
        [DataMember]
        public string ConnectionString
        {
            // Returns the stored reference unchanged. Null here means nothing was set or received
            // for this member.
            get { return _ConnectionString; }
            set { _ConnectionString = value; }
        }
        [DataMember]
        public string ImportConnectionString
        {
            get { return _ImportConnectionString; }
            set { _ImportConnectionString = value; }
        }
        [DataMember]
        public string ImportSP
        {
            get { return _ImportSP; }
            set { _ImportSP = value; }
        }
        [DataMember]
        public string ImportSPClient
        {
            get { return _ImportSPClient; }
            set { _ImportSPClient = value; }
        }
        /// <summary>
        /// The lower-case name is part of the public member name. Renaming it breaks every caller
        /// that binds to it by name.
        /// </summary>
        [DataMember]
        public bool doImportdata
        {
            get { return _doImportdata; }
            set { _doImportdata = value; }
        }
        [DataMember]
        public bool AutoImport
        {
            get { return _AutoImport; }
            set { _AutoImport = value; }
        }
        [DataMember]
        public bool AutoImportCustomer
        {
            get { return _AutoImportCustomer; }
            set { _AutoImportCustomer = value; }
        }
        [DataMember]
        public bool AutoSearch
        {
            get { return _AutoSearch; }
            set { _AutoSearch = value; }
        }

        [DataMember]
        public string LocationCode
        {
            get { return _LocationCode; }
            set { _LocationCode = value; }
        }
        /// <summary>
        /// The lower-case first letter is kept as it stands. Other code refers to this exact name.
        /// </summary>
        [DataMember]
        public string labelPrinter
        {
            get { return _labelPrinter; }
            set { _labelPrinter = value; }
        }

        [DataMember]
        public string GPLogin
        {
            get { return _GPLogin; }
            set { _GPLogin = value; }
        }

        /// <summary>
        /// The value is held and returned exactly as set, with no transformation applied in this
        /// class.
        /// </summary>
        [DataMember]
        public string GPPassword
        {
            get { return _GPPassword; }
            set { _GPPassword = value; }
        }

        [DataMember]
        public int UploadPeriod
        {
            get { return _UploadPeriod; }
            set { _UploadPeriod = value; }
        }

        [DataMember]
        public string GPregbaseURL
        {
            get { return _GPregbaseURL; }
            set { _GPregbaseURL = value; }
        }

        [DataMember]
        public bool MultiThreaded
        {
            // The value is only a flag for readers. This class starts no threads itself, and its
            // accessors take no locks.
            get { return _MultiThreaded; }
            set { _MultiThreaded = value; }
        }

        [DataMember]
        public int LabelCopies
        {
            // Returned as stored, so the default count of 0 comes back as 0 rather than being
            // raised to one copy.
            get { return _LabelCopies; }
            set { _LabelCopies = value; }
        }
        [DataMember]
        public int RepairLabelCopies
        {
            get { return _RepairLabelCopies; }
            set { _RepairLabelCopies = value; }
        }

        [DataMember]
        public string CaptureDefaultLabel
        {
            get { return _CaptureDefaultLabel; }
            set { _CaptureDefaultLabel = value; }
        }

        [DataMember]
        public string RepairDefaultLabel
        {
            get { return _RepairDefaultLabel; }
            set { _RepairDefaultLabel = value; }
        }

        [DataMember]
        public bool ShowCompareDialogAfterVerify
        {
            get { return _ShowCompareDialogAfterVerify; }
            set { _ShowCompareDialogAfterVerify = value; }
        }

        [DataMember]
        public bool DebugMode
        {
            get { return _DebugMode; }
            set { _DebugMode = value; }
        }

        [DataMember]
        public bool ShowWizardPopUp
        {
            get { return _ShowWizardPopUp; }
            set { _ShowWizardPopUp = value; }
        }

        [DataMember]
        public bool PromptLaserCalibration
        {
            get { return _PromptLaserCalibration; }
            set { _PromptLaserCalibration = value; }
        }

        /// <summary>
        /// ToleranceR and ToleranceF are separate values with no link enforced between them.
        /// Changing one never adjusts the other.
        /// </summary>
        [DataMember]
        public int ToleranceR
        {
            get { return _ToleranceR; }
            set { _ToleranceR = value; }
        }


        [DataMember]
        public int ToleranceF
        {
            get { return _ToleranceF; }
            set { _ToleranceF = value; }
        }

        [DataMember]
        public string SerialPort
        {
            get { return _SerialPort; }
            set { _SerialPort = value; }
        }

        [DataMember]
        public int FramesPerImage
        {
            // Returned as stored, so 0 stays 0. A reader that divides by this value has to guard
            // against zero itself.
            get { return _FramesPerImage; }
            set { _FramesPerImage = value; }
        }
        [DataMember]
        public int PowerLevel
        {
            get { return _PowerLevel; }
            set { _PowerLevel = value; }
        }
        [DataMember]
        public int LiveViewPowerLevel
        {
            get { return _LiveViewPowerLevel; }
            set { _LiveViewPowerLevel = value; }
        }

        [DataMember]
        public string ScannerVersion
        {
            get { return _ScannerVersion; }
            set { _ScannerVersion = value; }
        }

        [DataMember]
        public string ScannerSN
        {
            get { return _ScannerSN; }
            set { _ScannerSN = value; }
        }

        [DataMember]
        public int MtrSpd_Loose_Stage
        {
            get { return _MtrSpd_Loose_Stage; }
            set { _MtrSpd_Loose_Stage = value; }
        }
        [DataMember]
        public int MtrSpd_Loose_XY
        {
            get { return _MtrSpd_Loose_XY; }
            set { _MtrSpd_Loose_XY = value; }
        }
        [DataMember]
        public int MtrSpd_Mounted_Stage
        {
            get { return _MtrSpd_Mounted_Stage; }
            set { _MtrSpd_Mounted_Stage = value; }
        }
        [DataMember]
        public int MtrSpd_Mounted_XY
        {
            get { return _MtrSpd_Mounted_XY; }
            set { _MtrSpd_Mounted_XY = value; }
        }
        [DataMember]
        public int PauseFactor_Gimble
        {
            get { return _PauseFactor_Gimble; }
            set { _PauseFactor_Gimble = value; }
        }

        [DataMember]
        public int PauseFactor_XY
        {
            get { return _PauseFactor_XY; }
            set { _PauseFactor_XY = value; }
        }
        [DataMember]
        public int MinPauseFactor_XY
        {
            get { return _MinPauseFactor_XY; }
            set { _MinPauseFactor_XY = value; }
        }

        [DataMember]
        public int AA_MinMatchSegments
        {
            get { return _AA_MinMatchSegments; }
            set { _AA_MinMatchSegments = value; }
        }
        [DataMember]
        public int AA_BlockSize
        {
            get { return _AA_BlockSize; }
            set { _AA_BlockSize = value; }
        }
        [DataMember]
        public int AA_DiagonalMove
        {
            get { return _AA_DiagonalMove; }
            set { _AA_DiagonalMove = value; }
        }
        [DataMember]
        public int AA_HorizentalMove
        {
            get { return _AA_HorizentalMove; }
            set { _AA_HorizentalMove = value; }
        }
        [DataMember]
        public int AA_LaserPower
        {
            get { return _AA_LaserPower; }
            set { _AA_LaserPower = value; }
        }
        [DataMember]
        public int AA_DistanceMatchMargin
        {
            get { return _AA_DistanceMatchMargin; }
            set { _AA_DistanceMatchMargin = value; }
        }
        /// <summary>
        /// The four size margins (MR, BR, BC, BL) are independent ints. Each must be set on its
        /// own, since none falls back to another when it is left at 0.
        /// </summary>
        [DataMember]
        public int AA_SizeMatchMarginPerc_MR
        {
            get { return _AA_SizeMatchMarginPerc_MR; }
            set { _AA_SizeMatchMarginPerc_MR = value; }
        }
        [DataMember]
        public int AA_SizeMatchMarginPerc_BR
        {
            get { return _AA_SizeMatchMarginPerc_BR; }
            set { _AA_SizeMatchMarginPerc_BR = value; }
        }
        [DataMember]
        public int AA_SizeMatchMarginPerc_BC
        {
            get { return _AA_SizeMatchMarginPerc_BC; }
            set { _AA_SizeMatchMarginPerc_BC = value; }
        }
        [DataMember]
        public int AA_SizeMatchMarginPerc_BL
        {
            get { return _AA_SizeMatchMarginPerc_BL; }
            set { _AA_SizeMatchMarginPerc_BL = value; }
        }
        [DataMember]
        public int AA_AngleMatchMarginDegrees
        {
            get { return _AA_AngleMatchMarginDegrees; }
            set { _AA_AngleMatchMarginDegrees = value; }
        }

        [DataMember]
        public string AA_OffCenterLocation
        {
            // Returns the string as stored, so null comes back when the member was never set or
            // sent.
            get { return _AA_OffCenterLocation; }
            set { _AA_OffCenterLocation = value; }
        }
        [DataMember]
        public int AA_RefineIntensityThreshold
        {
            get { return _AA_RefineIntensityThreshold; }
            set { _AA_RefineIntensityThreshold = value; }
        }
        [DataMember]
        public int AA_RefineSpotWeightThreshold
        {
            get { return _AA_RefineSpotWeightThreshold; }
            set { _AA_RefineSpotWeightThreshold = value; }
        }

        [DataMember]
        public int CenterPointX
        {
            get { return _CenterPointX; }
            set { _CenterPointX = value; }
        }
        [DataMember]
        public int CenterPointY
        {
            get { return _CenterPointY; }
            set { _CenterPointY = value; }
        }

        [DataMember]
        public int AASettingsLoose
        {
            get { return _AASettingsLoose; }
            set { _AASettingsLoose = value; }
        }
        [DataMember]
        public int AASettingsMounted
        {
            get { return _AASettingsMounted; }
            set { _AASettingsMounted = value; }
        }

        [DataMember]
        public decimal Calibration_RollPPM
        {
            // The accessor returns the field untouched, and a decimal keeps its scale. For
            // example, 1.50 set here is returned as 1.50, not 1.5.
            get { return _Calibration_RollPPM; }
            set { _Calibration_RollPPM = value; }
        }
        [DataMember]
        public decimal Calibration_PitchPPM
        {
            get { return _Calibration_PitchPPM; }
            set { _Calibration_PitchPPM = value; }
        }
        [DataMember]
        public bool UseDesperateXY
        {
            get { return _UseDesperateXY; }
            set { _UseDesperateXY = value; }
        }
        [DataMember]
        public bool UseDesperateGimble
        {
            get { return _UseDesperateGimble; }
            set { _UseDesperateGimble = value; }
        }
        [DataMember]
        public bool RetailVerification
        {
            get { return _RetailVerification; }
            set { _RetailVerification = value; }
        }
        [DataMember]
        public int XY_Step_Loose
        {
            get { return _XY_Step_Loose; }
            set { _XY_Step_Loose = value; }
        }
        [DataMember]
        public int XY_Iterations_Loose
        {
            get { return _XY_Iterations_Loose; }
            set { _XY_Iterations_Loose = value; }
        }
        [DataMember]
        public int XY_Step_Mounted
        {
            get { return _XY_Step_Mounted; }
            set { _XY_Step_Mounted = value; }
        }
        [DataMember]
        public int XY_Iterations_Mounted
        {
            get { return _XY_Iterations_Mounted; }
            set { _XY_Iterations_Mounted = value; }
        }
        [DataMember]
        public int Deep_mining_Mode_Pass
        {
            get { return _Deep_mining_Mode_Pass; }
            set { _Deep_mining_Mode_Pass = value; }
        }
        [DataMember]
        public int Deep_mining_Mode_Take_in_Pass
        {
            get { return _Deep_mining_Mode_Take_in_Pass; }
            set { _Deep_mining_Mode_Take_in_Pass = value; }
        }
        [DataMember]
        public int XYMode
        {
            get { return _XYMode; }
            set { _XYMode = value; }
        }
        [DataMember]
        public int XY_BlockSize
        {
            get { return _XY_BlockSize; }
            set { _XY_BlockSize = value; }
        }
        [DataMember]
        public int LaserAdjustCounter
        {
            // A plain int. Nothing here increments or resets it, so it changes only when a caller
            // assigns a new value.
            get { return _LaserAdjustCounter; }
            set { _LaserAdjustCounter = value; }
        }

        [DataMember]
        public int MinMatchPercentage
        {
            get { return _MinMatchPercentage; }
            set { _MinMatchPercentage = value; }
        }
        [DataMember]
        public int MinSpotsOriginal
        {
            get { return _MinSpotsOriginal; }
            set { _MinSpotsOriginal = value; }
        }
        /// <summary>
        /// The five laser adjustment thresholds are stored as separate fields. Nothing here
        /// requires them to be increasing, so their order is only as meaningful as the values
        /// supplied.
        /// </summary>
        [DataMember]
        public int LaserAdjustmentThreshold1
        {
            get { return _LaserAdjustmentThreshold1; }
            set { _LaserAdjustmentThreshold1 = value; }
        }
        [DataMember]
        public int LaserAdjustmentThreshold2
        {
            get { return _LaserAdjustmentThreshold2; }
            set { _LaserAdjustmentThreshold2 = value; }
        }
        [DataMember]
        public int LaserAdjustmentThreshold3
        {
            get { return _LaserAdjustmentThreshold3; }
            set { _LaserAdjustmentThreshold3 = value; }
        }
        [DataMember]
        public int LaserAdjustmentThreshold4
        {
            get { return _LaserAdjustmentThreshold4; }
            set { _LaserAdjustmentThreshold4 = value; }
        }
        [DataMember]
        public int LaserAdjustmentThreshold5
        {
            get { return _LaserAdjustmentThreshold5; }
            set { _LaserAdjustmentThreshold5 = value; }
        }
        /// <summary>
        /// The min and max spot values are not checked against each other. A min greater than the
        /// max is stored unchanged.
        /// </summary>
        [DataMember]
        public int LaserCalibrationMinSpot
        {
            get { return _LaserCalibrationMinSpot; }
            set { _LaserCalibrationMinSpot = value; }
        }
        [DataMember]
        public int LaserCalibrationMaxSpot
        {
            get { return _LaserCalibrationMaxSpot; }
            set { _LaserCalibrationMaxSpot = value; }
        }
        [DataMember]
        public int LiveViewLocationX
        {
            get { return _LiveViewLocationX; }
            set { _LiveViewLocationX = value; }
        }
        [DataMember]
        public int LiveViewLocationY
        {
            get { return _LiveViewLocationY; }
            set { _LiveViewLocationY = value; }
        }

        [DataMember]
        public int LPSymTolerance
        {
            get { return _LPSymTolerance; }
            set { _LPSymTolerance = value; }
        }

        [DataMember]
        public bool DoLPAfterCapture
        {
            get { return _DoLPAfterCapture; }
            set { _DoLPAfterCapture = value; }
        }

        [DataMember]
        public bool EnhanceLPImages
        {
            get { return _EnhanceLPImages; }
            set { _EnhanceLPImages = value; }
        }

        [DataMember]
        public bool ShowOpticalSymmetryFancy
        {
            get { return _ShowOpticalSymmetryFancy; }
            set { _ShowOpticalSymmetryFancy = value; }
        }

        [DataMember]
        public bool ShowOpticalSymmetryRound
        {
            get { return _ShowOpticalSymmetryRound; }
            set { _ShowOpticalSymmetryRound = value; }
        }

        /// <summary>
        /// Decimal keeps a weight threshold such as 0.5 exact when compared against a decimal
        /// weight.
        /// </summary>
        [DataMember]
        public decimal WeightThresholdForLaserIncrease
        {
            get { return _WeightThresholdForLaserIncrease; }
            set { _WeightThresholdForLaserIncrease = value; }
        }
        [DataMember]
        public decimal MountedAdjustmentFactor
        {
            get { return _MountedAdjustmentFactor; }
            set { _MountedAdjustmentFactor = value; }
        }
        [DataMember]
        public int SimulantThreshold
        {
            get { return _SimulantThreshold; }
            set { _SimulantThreshold = value; }
        }
        [DataMember]
        public int SimulantThresholdStepCut
        {
            get { return _SimulantThresholdStepCut; }
            set { _SimulantThresholdStepCut = value; }
        }

        [DataMember]
        public string SimulantMessage
        {
            // The text is returned exactly as stored. No formatting is applied, and neither
            // threshold value is substituted into it.
            get { return _SimulantMessage; }
            set { _SimulantMessage = value; }
        }

        [DataMember]
        public decimal LP_Optical_Symmetry_Round_EX
        {
            // Each symmetry value has its own setter. Updating EX alone leaves VG and G at their
            // earlier values, which are 0 if they were never set.
            get { return _LP_Optical_Symmetry_Round_EX; }
            set { _LP_Optical_Symmetry_Round_EX = value; }
        }
        [DataMember]
        public decimal LP_Optical_Symmetry_Round_VG
        {
            get { return _LP_Optical_Symmetry_Round_VG; }
            set { _LP_Optical_Symmetry_Round_VG = value; }
        }
        [DataMember]
        public decimal LP_Optical_Symmetry_Round_G
        {
            get { return _LP_Optical_Symmetry_Round_G; }
            set { _LP_Optical_Symmetry_Round_G = value; }
        }
        [DataMember]
        public int LP_Light_Return_Round_EX
        {
            get { return _LP_Light_Return_Round_EX; }
            set { _LP_Light_Return_Round_EX = value; }
        }
        [DataMember]
        public int LP_Light_Return_Round_VG
        {
            get { return _LP_Light_Return_Round_VG; }
            set { _LP_Light_Return_Round_VG = value; }
        }
        [DataMember]
        public int LP_Light_Return_Round_G
        {
            get { return _LP_Light_Return_Round_G; }
            set { _LP_Light_Return_Round_G = value; }
        }
        [DataMember]
        public int LP_Scintillation_Round_EX
        {
            get { return _LP_Scintillation_Round_EX; }
            set { _LP_Scintillation_Round_EX = value; }
        }
        [DataMember]
        public int LP_Scintillation_Round_VG
        {
            get { return _LP_Scintillation_Round_VG; }
            set { _LP_Scintillation_Round_VG = value; }
        }
        [DataMember]
        public int LP_Scintillation_Round_G
        {
            get { return _LP_Scintillation_Round_G; }
            set { _LP_Scintillation_Round_G = value; }
        }
        [DataMember]
        public decimal LP_Optical_Symmetry_Fancy_EX
        {
            get { return _LP_Optical_Symmetry_Fancy_EX; }
            set { _LP_Optical_Symmetry_Fancy_EX = value; }
        }
        [DataMember]
        public decimal LP_Optical_Symmetry_Fancy_VG
        {
            get { return _LP_Optical_Symmetry_Fancy_VG; }
            set { _LP_Optical_Symmetry_Fancy_VG = value; }
        }
        [DataMember]
        public decimal LP_Optical_Symmetry_Fancy_G
        {
            get { return _LP_Optical_Symmetry_Fancy_G; }
            set { _LP_Optical_Symmetry_Fancy_G = value; }
        }
        [DataMember]
        public int LP_Light_Return_Fancy_EX
        {
            get { return _LP_Light_Return_Fancy_EX; }
            set { _LP_Light_Return_Fancy_EX = value; }
        }
        [DataMember]
        public int LP_Light_Return_Fancy_VG
        {
            get { return _LP_Light_Return_Fancy_VG; }
            set { _LP_Light_Return_Fancy_VG = value; }
        }
        [DataMember]
        public int LP_Light_Return_Fancy_G
        {
            get { return _LP_Light_Return_Fancy_G; }
            set { _LP_Light_Return_Fancy_G = value; }
        }
        [DataMember]
        public int LP_Scintillation_Fancy_EX
        {
            get { return _LP_Scintillation_Fancy_EX; }
            set { _LP_Scintillation_Fancy_EX = value; }
        }
        [DataMember]
        public int LP_Scintillation_Fancy_VG
        {
            get { return _LP_Scintillation_Fancy_VG; }
            set { _LP_Scintillation_Fancy_VG = value; }
        }
        [DataMember]
        public int LP_Scintillation_Fancy_G
        {
            get { return _LP_Scintillation_Fancy_G; }
            set { _LP_Scintillation_Fancy_G = value; }
        }
        [DataMember]
        public string CompanyEmail
        {
            // Stored as free text with no address format check, so a malformed address is returned
            // exactly as set.
            get { return _CompanyEmail; }
            set { _CompanyEmail = value; }
        }
        [DataMember]
        public string CompanyEmailSubject
        {
            get { return _CompanyEmailSubject; }
            set { _CompanyEmailSubject = value; }
        }
        [DataMember]
        public string CompanyEmailBody
        {
            get { return _CompanyEmailBody; }
            set { _CompanyEmailBody = value; }
        }
        /// <summary>
        /// The lower-case name is part of the public surface, so keep it as it stands.
        /// </summary>
        [DataMember]
        public bool useCompanyEmail
        {
            get { return _useCompanyEmail; }
            set { _useCompanyEmail = value; }
        }

        [DataMember]
        public decimal DistortionCorrectionFactorK1
        {
            // Setting K1 alone leaves K2 and K3 at their earlier values. On an object that never
            // had them set, those read 0.
            get { return _DistortionCorrectionFactorK1; }
            set { _DistortionCorrectionFactorK1 = value; }
        }
        [DataMember]
        public decimal DistortionCorrectionFactorK2
        {
            get { return _DistortionCorrectionFactorK2; }
            set { _DistortionCorrectionFactorK2 = value; }
        }
        [DataMember]
        public decimal DistortionCorrectionFactorK3
        {
            get { return _DistortionCorrectionFactorK3; }
            set { _DistortionCorrectionFactorK3 = value; }
        }
        [DataMember]
        public bool DoDistortionCorrection
        {
            get { return _DoDistortionCorrection; }
            set { _DoDistortionCorrection = value; }
        }
        [DataMember]
        public bool UseNewPerspectiveCorrection
        {
            get { return _UseNewPerspectiveCorrection; }
            set { _UseNewPerspectiveCorrection = value; }
        }
        [DataMember]
        public bool UseGlobalInventorySearch
        {
            get { return _UseGlobalInventorySearch; }
            set { _UseGlobalInventorySearch = value; }
        }
        [DataMember]
        public string ClientSettingsProviderServiceUri
        {
            get { return _ClientSettingsProviderServiceUri; }
            set { _ClientSettingsProviderServiceUri = value; }
        }
        [DataMember]
        public bool PrintLabelDuringFendevoIn
        {
            get { return _PrintLabelDuringFendevoIn; }
            set { _PrintLabelDuringFendevoIn = value; }
        }

        /// <summary>
        /// These paths are stored as given. Nothing here checks whether the file exists or is
        /// reachable.
        /// </summary>
        [DataMember]
        public string ImportCSVPath
        {
            get { return _ImportCSVPath; }
            set { _ImportCSVPath = value; }
        }

        [DataMember]
        public string ImportShapeMappingCSVPath
        {
            // Returned exactly as stored. A relative path is not resolved here against any base
            // folder.
            get { return _ImportShapeMappingCSVPath; }
            set { _ImportShapeMappingCSVPath = value; }
        }
    }
}
