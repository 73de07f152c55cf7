/*
 * Declares the SOAP service contract that clients call, with each operation exposed under a fixed
 * name and action in the ALRELIA.GP.Web.SolreNo/2010/10 namespace. Every operation returns a
 * ResultCode as its status. Any data that goes back to the caller travels in ref parameters, which
 * WCF writes into both the request and the reply message. XmlSerializerFormat makes WCF use
 * XmlSerializer instead of the data contract serializer, so every parameter type (FendevoInfo,
 * RegistrationInfo, SearchInfo and the rest) must be serializable by it, with public read/write
 * members and a public parameterless constructor.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace ALRELIA.GP.Web.SolreNo
{
	/// <summary>
	/// Name and Namespace fix the contract's identity in the WSDL and in SOAP messages, apart from
	/// the C# interface name, so changing either one stops clients built against the current
	/// contract from matching it.
	/// </summary>
	[ServiceContract(Name = "IGPServer", Namespace = "ALRELIA.GP.Web.SolreNo/2010/10")]
	[XmlSerializerFormat]
    public interface IGPServer
    {
        /// <summary>
        /// Each operation's Name and Action strings set its wire identity, so renaming the C#
        /// method alone leaves clients unaffected, while editing either string does not. Score is
        /// ref: the client's value goes out in the request, and whatever value the implementation
        /// leaves there comes back in the reply.
        /// </summary>
        [OperationContract(Name = "Hello", Action = "ALRELIA.GP.Web.SolreNo/2010/10/Hello")]
        ResultCode Hello(string machineId, ref int Score);

        [OperationContract(Name = "isAuthorized", Action = "ALRELIA.GP.Web.SolreNo/2010/10/isAuthorized")]
        ResultCode isAuthorized(FendevoInfo gpInfo);

        /// <summary>
        /// Returns only a status, so the caller learns of success or failure solely through the
        /// ResultCode.
        /// </summary>
        [OperationContract(Name = "SendFendevo", Action = "ALRELIA.GP.Web.SolreNo/2010/10/SendFendevo")]
        ResultCode SendFendevo(string MessageCode,
            FendevoInfo gpInfo);

        /// <summary>
        /// XmlSerializer encodes the byte array as base64 text in the SOAP body, so the message is
        /// about a third larger than the raw image.
        /// </summary>
        [OperationContract(Name = "SendCalibrationRecord", Action = "ALRELIA.GP.Web.SolreNo/2010/10/SendCalibrationRecord")]
        ResultCode SendCalibrationRecord(byte[] Image, string LocationCode, string MachineSN);
        
        /// <summary>
        /// A separate operation with its own action that carries a second FendevoInfo; it sits
        /// beside SendFendevo on the wire rather than replacing it, and both stay callable.
        /// </summary>
        [OperationContract(Name = "SendFendevo_New", Action = "ALRELIA.GP.Web.SolreNo/2010/10/SendFendevo_New")]
        ResultCode SendFendevo_New(string MessageCode,
            FendevoInfo gpInfo, FendevoInfo gpInfo2);

        [OperationContract(Name = "UpdateFendevo", Action = "ALRELIA.GP.Web.SolreNo/2010/10/UpdateFendevo")]
        ResultCode UpdateFendevo(string MessageCode,
            FendevoInfo gpInfo);

        /// <summary>
        /// Pairs with SendFendevo_New the way UpdateFendevo pairs with SendFendevo, taking the same
        /// two FendevoInfo arguments.
        /// </summary>
        [OperationContract(Name = "UpdateFendevo_New", Action = "ALRELIA.GP.Web.SolreNo/2010/10/UpdateFendevo_New")]
        ResultCode UpdateFendevo_New(string MessageCode,
            FendevoInfo gpInfo, FendevoInfo gpInfo2);
        
        [OperationContract(Name = "SendRegistration", Action = "ALRELIA.GP.Web.SolreNo/2010/10/SendRegistration")]
        ResultCode SendRegistration(string MessageCode,
            RegistrationInfo regInfo);

        [OperationContract(Name = "SendGNCert", Action = "ALRELIA.GP.Web.SolreNo/2010/10/SendGNCert")]
        ResultCode SendGNCert(string MessageCode,
            RegistrationInfo regInfo);

        [OperationContract(Name = "SendLPEmail", Action = "ALRELIA.GP.Web.SolreNo/2010/10/SendLPEmail")]
        ResultCode SendLPEmail(string MessageCode,
            RegistrationInfo regInfo);

        [OperationContract(Name = "SendMotorPosition", Action = "ALRELIA.GP.Web.SolreNo/2010/10/SendMotorPosition")]
        ResultCode SendMotorPosition(string DiamondCode,
            string Mode, int PitchPos, int RollPos, int XPos, int YPos);

        [OperationContract(Name = "UpdateRegistration", Action = "ALRELIA.GP.Web.SolreNo/2010/10/UpdateRegistration")]
        ResultCode UpdateRegistration(string MessageCode,
            RegistrationInfo regInfo);

        /// <summary>
        /// As in Hello, Score is sent by the client and returned in the reply through the same ref
        /// parameter.
        /// </summary>
        [OperationContract(Name = "ComparOneToOne", Action = "ALRELIA.GP.Web.SolreNo/2010/10/ComparOneToOne")]
        ResultCode ComparOneToOne(string MessageCode,             
            CompareInfo compInfo, ref int Score);
        
        [OperationContract(Name = "SearchRequest", Action = "ALRELIA.GP.Web.SolreNo/2010/10/SearchRequest")]
        ResultCode SearchRequest(string MessageCode,
            SearchInfo searchInfo);
        
        /// <summary>
        /// results is ref, so whatever list the client passes is serialized into the request as
        /// well as being returned in the reply.
        /// </summary>
        [OperationContract(Name = "LiveSearch", Action = "ALRELIA.GP.Web.SolreNo/2010/10/LiveSearch")]
        ResultCode LiveSearch(string MessageCode,             
            SearchInfo searchInfo, double spotsRadio, decimal weight,
    decimal dim1, decimal dim2, decimal dim3, ref List<List<WSSearchResult>> results);

        /// <summary>
        /// The string is handed to the implementation exactly as the client sent it, and the rows
        /// come back through the ref list.
        /// </summary>
        [OperationContract(Name = "GetGlobalInventory", Action = "ALRELIA.GP.Web.SolreNo/2010/10/GetGlobalInventory")]
        ResultCode GetGlobalInventory(string sqlcommand, 
        ref List<GlobalInventorySearchResult> results);

        [OperationContract(Name = "UpdateSecPhoto", Action = "ALRELIA.GP.Web.SolreNo/2010/10/UpdateSecPhoto")]
        ResultCode UpdateSecPhoto(SecPhotoInfo info);

        /// <summary>
        /// info is ref: the client sends an instance, and the instance in the reply replaces it in
        /// the caller's variable.
        /// </summary>
        [OperationContract(Name = "GetSecPhoto", Action = "ALRELIA.GP.Web.SolreNo/2010/10/GetSecPhoto")]
        ResultCode GetSecPhoto(ref SecPhotoInfo info);

        [OperationContract(Name = "UpdatePolishedDate", Action = "ALRELIA.GP.Web.SolreNo/2010/10/UpdatePolishedDate")]
        ResultCode UpdatePolishedDate(string DiamondCode, string PolishedDate);

        [OperationContract(Name = "GetPolishedDate", Action = "ALRELIA.GP.Web.SolreNo/2010/10/GetPolishedDate")]
        ResultCode GetPolishedDate(string DiamondCode, ref string PolishedDate);

        [OperationContract(Name = "UpdateLabGrownFlag", Action = "ALRELIA.GP.Web.SolreNo/2010/10/UpdateLabGrownFlag")]
        ResultCode UpdateLabGrownFlag(string DiamondCode);

        [OperationContract(Name = "CheckLabGrownFlag", Action = "ALRELIA.GP.Web.SolreNo/2010/10/CheckLabGrownFlag")]
        ResultCode CheckLabGrownFlag(string DiamondCode, ref bool LabGrown);

        [OperationContract(Name = "DeleteReg", Action = "ALRELIA.GP.Web.SolreNo/2010/10/DeleteReg")]
        ResultCode DeleteReg(string DiamondCode, string customerEmail);

        /// <summary>
        /// The four lookup operations from here on take no input and return only a ResultCode plus
        /// a list of strings through the ref parameter.
        /// </summary>
        [OperationContract(Name = "GetGlobalLostStonesDiamondCodes", Action = "ALRELIA.GP.Web.SolreNo/2010/10/GetGlobalLostStonesDiamondCodes")]
        ResultCode GetGlobalLostStonesDiamondCodes(ref List<string> results);

        [OperationContract(Name = "GetGlobalLocationCodes", Action = "ALRELIA.GP.Web.SolreNo/2010/10/GetGlobalLocationCodes")]
        ResultCode GetGlobalLocationCodes(ref List<string> results);

        [OperationContract(Name = "GetGlobalShape", Action = "ALRELIA.GP.Web.SolreNo/2010/10/GetGlobalShape")]
        ResultCode GetGlobalShape(ref List<string> results);

        [OperationContract(Name = "GetGlobalShapeCatergory", Action = "ALRELIA.GP.Web.SolreNo/2010/10/GetGlobalShapeCatergory")]
        ResultCode GetGlobalShapeCatergory(ref List<string> results);

        [OperationContract(Name = "ReportLost", Action = "ALRELIA.GP.Web.SolreNo/2010/10/ReportLost")]
        ResultCode ReportLost(string MessageCode, LostInfo lostInfo);

        /// <summary>
        /// gpInfo is both sent and returned, so the object the caller passes in is overwritten by
        /// the instance in the reply.
        /// </summary>
        [OperationContract(Name = "GetFendevo", Action = "ALRELIA.GP.Web.SolreNo/2010/10/GetFendevo")]
        ResultCode GetFendevo(string MessageCode,             
            ref FendevoInfo gpInfo);

        [OperationContract(Name = "GetRegInfo", Action = "ALRELIA.GP.Web.SolreNo/2010/10/GetRegInfo")]
        ResultCode GetRegInfo(string MessageCode,
            ref RegistrationInfo regInfo);
        
        /// <summary>
        /// Both FendevoInfo arguments are ref and come back in the reply, mirroring the two-object
        /// shape of SendFendevo_New.
        /// </summary>
        [OperationContract(Name = "GetFendevo_New", Action = "ALRELIA.GP.Web.SolreNo/2010/10/GetFendevo_New")]
        ResultCode GetFendevo_New(string MessageCode,
            ref FendevoInfo gpInfo, ref FendevoInfo gpInfo2);

        [OperationContract(Name = "SendSimulant", Action = "ALRELIA.GP.Web.SolreNo/2010/10/SendSimulant")]
        ResultCode SendSimulant(
            SimulantInfo simInfo);

        [OperationContract(Name = "SendLightPerformance", Action = "ALRELIA.GP.Web.SolreNo/2010/10/SendLightPerformance")]
        ResultCode SendLightPerformance(
            LightPerformanceInfo lpInfo);

        [OperationContract(Name = "GetLightPerformance", Action = "ALRELIA.GP.Web.SolreNo/2010/10/GetLightPerformance")]
        ResultCode GetLightPerformance(
          ref LightPerformanceInfo lpInfo);

        [OperationContract(Name = "SendVerification", Action = "ALRELIA.GP.Web.SolreNo/2010/10/SendVerification")]
        ResultCode SendVerification(
            VerificationInfo verifyInfo);

        [OperationContract(Name = "SendCalibrationVerifyRecord", Action = "ALRELIA.GP.Web.SolreNo/2010/10/SendCalibrationVerifyRecord")]
        ResultCode SendCalibrationVerifyRecord(VerificationInfo Info);

        [OperationContract(Name = "GetVerification", Action = "ALRELIA.GP.Web.SolreNo/2010/10/GetVerification")]
        ResultCode GetVerification(ref VerificationInfo verifyInfo);

        [OperationContract(Name = "SendGPConfig", Action = "ALRELIA.GP.Web.SolreNo/2010/10/SendGPConfig")]
        ResultCode SendGPConfig(
            GPConfigInfo gpConfigInfo);

        [OperationContract(Name = "GetGPConfig", Action = "ALRELIA.GP.Web.SolreNo/2010/10/GetGPConfig")]
        ResultCode GetGPConfig(ref GPConfigInfo gpConfigInfo);

        [OperationContract(Name = "GetGPLatestVerison", Action = "ALRELIA.GP.Web.SolreNo/2010/10/GetGPLatestVerison")]
        ResultCode GetGPLatestVerison(ref double version);
    
        /// <summary>
        /// The list comes back through the ref parameter, keyed by the single DiamondCode sent in
        /// the request.
        /// </summary>
        [OperationContract(Name = "GetGPUpdateInfo", Action = "ALRELIA.GP.Web.SolreNo/2010/10/GetGPUpdateInfo")]
        ResultCode GetGPUpdateInfo(string DiamondCode, ref List<GPUpdateInfo> UpdateInfo);

        [OperationContract(Name = "RaiseGPLaserWarning", Action = "ALRELIA.GP.Web.SolreNo/2010/10/RaiseGPLaserWarning")]
        ResultCode RaiseGPLaserWarning(string LocationCode, string Message);

        /// <summary>
        /// Takes the same search inputs as LiveSearch plus a searchID, but has no results
        /// parameter, so the reply carries only the ResultCode.
        /// </summary>
        [OperationContract(Name = "LiveSearch2", Action = "ALRELIA.GP.Web.SolreNo/2010/10/LiveSearch2")]
        ResultCode LiveSearch2(string MessageCode, SearchInfo searchInfo, double spotsRadio, decimal weight,
    decimal dim1, decimal dim2, decimal dim3, int searchID);
    }
}
