// Stand-in for the remote registry server: the operations of IGPServer that the station's client
// (WSManager) calls, answered from what the stations have sent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Serialization;
using ALRELIA.GP.GPMATCH;
using ALRELIA.GP.GPMATCH.GPMATCH;
using ALRELIA.GP.Web.SolreNo;

namespace Stubs.GPServer
{
    /// <summary>
    /// One calibration image as a station sent it.
    /// </summary>
    public class CalibrationRecord
    {
        public byte[] Image;
        public string LocationCode;
        public string MachineSN;
        public DateTime Received;
    }

    /// <summary>
    /// The registry. Calls come one at a time (the host's default concurrency), so nothing here locks.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    class Registry : IGPServer
    {
        readonly Shelf<FendevoInfo[]> records;      // by DiamondCode: the record and its 180° record (or null)
        readonly Shelf<LightPerformanceInfo> lightPerformance;
        readonly Shelf<string> labGrown;
        readonly Shelf<LostInfo> lost;
        readonly Shelf<VerificationInfo> verifications;
        readonly Shelf<CalibrationRecord> calibrations;
        readonly Shelf<RegistrationInfo> registrations;
        readonly Shelf<RegistrationInfo> owners;    // by DiamondCode: the owner's registration of the stone
        readonly Shelf<GPUpdateInfo> updates;

        public Registry(string dataFolder)
        {
            records = new Shelf<FendevoInfo[]>(dataFolder, "records");
            lightPerformance = new Shelf<LightPerformanceInfo>(dataFolder, "lightperformance");
            labGrown = new Shelf<string>(dataFolder, "labgrown");
            lost = new Shelf<LostInfo>(dataFolder, "lost");
            verifications = new Shelf<VerificationInfo>(dataFolder, "verifications");
            calibrations = new Shelf<CalibrationRecord>(dataFolder, "calibrations");
            registrations = new Shelf<RegistrationInfo>(dataFolder, "registrations");
            owners = new Shelf<RegistrationInfo>(dataFolder, "owners");
            updates = new Shelf<GPUpdateInfo>(dataFolder, "updates");
        }

        static ResultCode Answer(CodeType code, string message)
        {
            return new ResultCode { Code = code, Message = message };
        }

        static ResultCode OK()
        {
            return Answer(CodeType.OK, "");
        }

        static bool Refused(string code, string messageCode)
        {
            return !WSHelper.VerifyMd5Hash(code, messageCode);
        }

        static ResultCode NotAuthorized()
        {
            return Answer(CodeType.NotAuthorized, "The message code does not match.");
        }

        static ResultCode NotOffered()
        {
            return Answer(CodeType.RequestFailed, "Not offered by this stand-in.");
        }

        public ResultCode SendFendevo_New(string MessageCode, FendevoInfo gpInfo, FendevoInfo gpInfo2)
        {
            if (Refused(gpInfo.GetCode(), MessageCode))
                return NotAuthorized();
            if (gpInfo.DateCreated == DateTime.MinValue)
                gpInfo.DateCreated = DateTime.Now;
            // A new record of a stone number the location already has is a rescan of that stone.
            FendevoInfo[] earlier = records.Get(gpInfo.DiamondCode) != null ? null : SameStone(gpInfo).OrderByDescending(r => r[0].DateCreated).FirstOrDefault();
            if (earlier != null)
                updates.Add(new GPUpdateInfo
                {
                    DiamondCode = gpInfo.DiamondCode, StockNumber = gpInfo.StoneNumber, DateModified = gpInfo.DateCreated,
                    CreatedBy = earlier[0].CreatedBy, ModifiedBy = gpInfo.CreatedBy, MachineName = gpInfo.MachineName,
                    ScannerSerialNumber = gpInfo.ScannerSerialNumber, GPImgOriginal = earlier[0].GpImage,
                    GPImgOriginal2 = earlier[1] == null ? null : earlier[1].GpImage, GPImgNew = gpInfo.GpImage, GPImgNew2 = gpInfo2 == null ? null : gpInfo2.GpImage
                });
            records.Put(gpInfo.DiamondCode, new[] { gpInfo, gpInfo2 });
            return OK();
        }

        /// <summary>
        /// The records of the stone number of this record at its location.
        /// </summary>
        IEnumerable<FendevoInfo[]> SameStone(FendevoInfo info)
        {
            return records.All.Where(r => string.Equals(r[0].StoneNumber, info.StoneNumber, StringComparison.OrdinalIgnoreCase)
                && string.Equals(r[0].LocationCode, info.LocationCode, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The rescans of the stone the record belongs to, oldest first (none for an unknown record).
        /// </summary>
        public ResultCode GetGPUpdateInfo(string DiamondCode, ref List<GPUpdateInfo> UpdateInfo)
        {
            FendevoInfo[] record = records.Get(DiamondCode);
            List<string> codes = record == null ? new List<string>() : SameStone(record[0]).Select(r => r[0].DiamondCode).ToList();
            UpdateInfo = updates.All.Where(u => codes.Contains(u.DiamondCode)).OrderBy(u => u.DateModified).ToList();
            return OK();
        }

        public ResultCode GetFendevo_New(string MessageCode, ref FendevoInfo gpInfo, ref FendevoInfo gpInfo2)
        {
            if (Refused(gpInfo.GetCode(), MessageCode))
                return NotAuthorized();
            string cert = gpInfo.ReportNumber;
            FendevoInfo[] found = gpInfo.StoneIDtype == IDType.ALRELIA
                ? records.All.Where(r => !string.IsNullOrEmpty(cert) && string.Equals(r[0].ReportNumber, cert, StringComparison.OrdinalIgnoreCase))
                    .OrderByDescending(r => r[0].DateCreated).FirstOrDefault()
                : records.Get(gpInfo.DiamondCode);
            if (found == null)
                return Answer(CodeType.RecordNotFound, "No record " + (gpInfo.DiamondCode ?? cert));
            gpInfo = found[0];
            gpInfo2 = found[1] ?? new FendevoInfo();
            return OK();
        }

        /// <summary>
        /// Scores the live fingerprint against every record of the shape category within the size
        /// tolerances (weight..dim3, 0 = any) into 101 lists by match %, each record at the better
        /// of its two orientations.
        /// </summary>
        public ResultCode LiveSearch(string MessageCode, SearchInfo searchInfo, double spotsRadio, decimal weight, decimal dim1, decimal dim2, decimal dim3, ref List<List<WSSearchResult>> results)
        {
            if (Refused(searchInfo.GetCode(), MessageCode))
                return NotAuthorized();
            results = Enumerable.Range(0, 101).Select(i => new List<WSSearchResult>()).ToList();
            SourceItem live = new SourceItem(null, searchInfo.NbNeurons, searchInfo.DistinctRays, searchInfo.DistinctShadows, searchInfo.NbBlocks8, null);
            foreach (FendevoInfo[] r in records.All)
            {
                FendevoInfo rec = r[0];
                if (!string.Equals(rec.ShapeCategoryName, searchInfo.ShapeCatName, StringComparison.OrdinalIgnoreCase)
                    || Outside(searchInfo.Weight, rec.Weight, weight) || Outside(searchInfo.Dimension1, rec.Dimension1, dim1)
                    || Outside(searchInfo.Dimension2, rec.Dimension2, dim2) || Outside(searchInfo.Depth, rec.Depth, dim3))
                    continue;
                int score = -1;
                foreach (FendevoInfo f in r.Where(f => f != null && f.DistinctRays != null))
                {
                    SourceItem stored = new SourceItem(null, f.NbNeurons, f.DistinctRays, f.DistinctShadows, f.NbBlocks8, f.DistinctAngles);
                    // The spots ratio (percent, 0 = any) drops a record whose spot count is too far off.
                    if (spotsRadio > 0 && Math.Abs(stored.AvgNbBlocks8 - live.AvgNbBlocks8) > spotsRadio * live.AvgNbBlocks8 / 100)
                        continue;
                    int spots = 0, exact = 0;
                    int matched = Compare.Local_compareOneToOne(live.raysList.ToArray(), stored.raysList.ToArray(),
                        Helper.GetBytes(live.shadowsList.ToArray()), Helper.GetBytes(stored.shadowsList.ToArray()), ref spots, ref exact);
                    score = Math.Max(score, Math.Min(100, (int)(100.0 * matched / Math.Min(live.AvgNbBlocks8, stored.AvgNbBlocks8) + 0.5)));
                }
                if (score < 0)
                    continue;
                results[score].Add(new WSSearchResult
                {
                    stoneNumber = rec.StoneNumber, LocationCode = rec.LocationCode, Shape = rec.ShapeName, NbNeurons = rec.NbNeurons,
                    DateCreated = rec.DateCreated, ShapeCat = rec.ShapeCategoryName, Weight = rec.Weight, Dim1 = rec.Dimension1,
                    Dim2 = rec.Dimension2, Depth = rec.Depth, LostOrStolen = lost.Get(rec.DiamondCode) != null
                });
            }
            return OK();
        }

        static bool Outside(decimal wanted, decimal stored, decimal tolerance)
        {
            return tolerance > 0 && wanted > 0 && Math.Abs(wanted - stored) > tolerance;
        }

        /// <summary>
        /// The records of one location; this stand-in takes the location code as the command.
        /// </summary>
        public ResultCode GetGlobalInventory(string sqlcommand, ref List<GlobalInventorySearchResult> results)
        {
            results = records.All.Select(r => r[0]).Where(f => string.Equals(f.LocationCode, sqlcommand, StringComparison.OrdinalIgnoreCase))
                .Select(f => new GlobalInventorySearchResult
                {
                    DiamondCode = f.DiamondCode, StockNumber = f.StoneNumber, LocationCode = f.LocationCode, Shape = f.ShapeName,
                    DateCreated = f.DateCreated, ShapeCat = f.ShapeCategoryName, Weight = f.Weight, Dim1 = f.Dimension1,
                    Dim2 = f.Dimension2, Depth = f.Depth, LostOrStolen = lost.Get(f.DiamondCode) != null,
                    Verified = verifications.All.Any(v => v.DiamondCode == f.DiamondCode) ? "Yes" : "No",
                    Registered = f.Registered ? "Yes" : "No"
                }).ToList();
            return OK();
        }

        public ResultCode CheckLabGrownFlag(string DiamondCode, ref bool LabGrown)
        {
            LabGrown = labGrown.Get(DiamondCode) != null;
            return OK();
        }

        public ResultCode UpdateLabGrownFlag(string DiamondCode)
        {
            labGrown.Put(DiamondCode, DiamondCode);
            return OK();
        }

        public ResultCode SendLightPerformance(LightPerformanceInfo lpInfo)
        {
            if (lpInfo.DateCreated == DateTime.MinValue)
                lpInfo.DateCreated = DateTime.Now;
            lightPerformance.Put(lpInfo.DiamondCode, lpInfo);
            return OK();
        }

        public ResultCode GetLightPerformance(ref LightPerformanceInfo lpInfo)
        {
            LightPerformanceInfo found = lightPerformance.Get(lpInfo.DiamondCode);
            if (found == null)
                return Answer(CodeType.RecordNotFound, "No light performance for " + lpInfo.DiamondCode);
            lpInfo = found;
            return OK();
        }

        public ResultCode SendVerification(VerificationInfo verifyInfo)
        {
            verifications.Add(verifyInfo);
            return OK();
        }

        /// <summary>
        /// The latest verification of the record.
        /// </summary>
        public ResultCode GetVerification(ref VerificationInfo verifyInfo)
        {
            string code = verifyInfo.DiamondCode;
            VerificationInfo found = verifications.All.Where(v => string.Equals(v.DiamondCode, code, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(v => v.VerifiedOn).FirstOrDefault();
            if (found == null)
                return Answer(CodeType.RecordNotFound, "No verification of " + code);
            verifyInfo = found;
            return OK();
        }

        public ResultCode SendCalibrationRecord(byte[] Image, string LocationCode, string MachineSN)
        {
            calibrations.Add(new CalibrationRecord { Image = Image, LocationCode = LocationCode, MachineSN = MachineSN, Received = DateTime.Now });
            return OK();
        }

        public ResultCode ReportLost(string MessageCode, LostInfo lostInfo)
        {
            if (Refused(lostInfo.GetCode(), MessageCode))
                return NotAuthorized();
            lost.Put(lostInfo.DiamondCode, lostInfo);
            return OK();
        }

        /// <summary>
        /// Keeps the registration with its LP certificate; this stand-in sends no e-mail.
        /// </summary>
        public ResultCode SendLPEmail(string MessageCode, RegistrationInfo regInfo)
        {
            if (Refused(regInfo.GetCode(), MessageCode))
                return NotAuthorized();
            registrations.Add(regInfo);
            return OK();
        }

        /// <summary>
        /// Keeps the owner's registration of the stone, in place of any earlier one.
        /// </summary>
        public ResultCode SendRegistration(string MessageCode, RegistrationInfo regInfo)
        {
            if (Refused(regInfo.GetCode(), MessageCode))
                return NotAuthorized();
            owners.Put(regInfo.DiamondCode, regInfo);
            return OK();
        }

        public ResultCode UpdateRegistration(string MessageCode, RegistrationInfo regInfo)
        {
            if (Refused(regInfo.GetCode(), MessageCode))
                return NotAuthorized();
            if (owners.Get(regInfo.DiamondCode) == null)
                return Answer(CodeType.RecordNotFound, "No registration of " + regInfo.DiamondCode);
            owners.Put(regInfo.DiamondCode, regInfo);
            return OK();
        }

        public ResultCode GetRegInfo(string MessageCode, ref RegistrationInfo regInfo)
        {
            if (Refused(regInfo.GetCode_reginfo(), MessageCode))
                return NotAuthorized();
            RegistrationInfo found = owners.Get(regInfo.DiamondCode);
            if (found == null)
                return Answer(CodeType.RecordNotFound, "No registration of " + regInfo.DiamondCode);
            regInfo = found;
            return OK();
        }

        // Operations the client does not call.
        public ResultCode Hello(string machineId, ref int Score) { return NotOffered(); }
        public ResultCode isAuthorized(FendevoInfo gpInfo) { return NotOffered(); }
        public ResultCode SendFendevo(string MessageCode, FendevoInfo gpInfo) { return NotOffered(); }
        public ResultCode UpdateFendevo(string MessageCode, FendevoInfo gpInfo) { return NotOffered(); }
        public ResultCode UpdateFendevo_New(string MessageCode, FendevoInfo gpInfo, FendevoInfo gpInfo2) { return NotOffered(); }
        public ResultCode SendGNCert(string MessageCode, RegistrationInfo regInfo) { return NotOffered(); }
        public ResultCode SendMotorPosition(string DiamondCode, string Mode, int PitchPos, int RollPos, int XPos, int YPos) { return NotOffered(); }
        public ResultCode ComparOneToOne(string MessageCode, CompareInfo compInfo, ref int Score) { return NotOffered(); }
        public ResultCode SearchRequest(string MessageCode, SearchInfo searchInfo) { return NotOffered(); }
        public ResultCode UpdateSecPhoto(SecPhotoInfo info) { return NotOffered(); }
        public ResultCode GetSecPhoto(ref SecPhotoInfo info) { return NotOffered(); }
        public ResultCode UpdatePolishedDate(string DiamondCode, string PolishedDate) { return NotOffered(); }
        public ResultCode GetPolishedDate(string DiamondCode, ref string PolishedDate) { return NotOffered(); }
        public ResultCode DeleteReg(string DiamondCode, string customerEmail) { return NotOffered(); }
        public ResultCode GetGlobalLostStonesDiamondCodes(ref List<string> results) { return NotOffered(); }
        public ResultCode GetGlobalLocationCodes(ref List<string> results) { return NotOffered(); }
        public ResultCode GetGlobalShape(ref List<string> results) { return NotOffered(); }
        public ResultCode GetGlobalShapeCatergory(ref List<string> results) { return NotOffered(); }
        public ResultCode GetFendevo(string MessageCode, ref FendevoInfo gpInfo) { return NotOffered(); }
        public ResultCode SendSimulant(SimulantInfo simInfo) { return NotOffered(); }
        public ResultCode SendCalibrationVerifyRecord(VerificationInfo Info) { return NotOffered(); }
        public ResultCode SendGPConfig(GPConfigInfo gpConfigInfo) { return NotOffered(); }
        public ResultCode GetGPConfig(ref GPConfigInfo gpConfigInfo) { return NotOffered(); }
        public ResultCode GetGPLatestVerison(ref double version) { return NotOffered(); }
        public ResultCode RaiseGPLaserWarning(string LocationCode, string Message) { return NotOffered(); }
        public ResultCode LiveSearch2(string MessageCode, SearchInfo searchInfo, double spotsRadio, decimal weight, decimal dim1, decimal dim2, decimal dim3, int searchID) { return NotOffered(); }
    }

    /// <summary>
    /// What the registry keeps of one kind: in memory by key (any case), and as one XML file each
    /// in a folder of the data folder, read back at start.
    /// </summary>
    class Shelf<T> where T : class
    {
        readonly Dictionary<string, T> items = new Dictionary<string, T>(StringComparer.OrdinalIgnoreCase);
        readonly XmlSerializer serializer = new XmlSerializer(typeof(T));
        readonly string folder;
        long added;

        public Shelf(string dataFolder, string name)
        {
            folder = Path.Combine(dataFolder, name);
            Directory.CreateDirectory(folder);
            foreach (string path in Directory.GetFiles(folder, "*.xml"))
                using (FileStream file = File.OpenRead(path))
                    items[Uri.UnescapeDataString(Path.GetFileNameWithoutExtension(path))] = (T)serializer.Deserialize(file);
        }

        public IEnumerable<T> All
        {
            get { return items.Values; }
        }

        public T Get(string key)
        {
            T item;
            return key != null && items.TryGetValue(key, out item) ? item : null;
        }

        public void Put(string key, T item)
        {
            items[key] = item;
            using (FileStream file = File.Create(Path.Combine(folder, Uri.EscapeDataString(key.ToLowerInvariant()) + ".xml")))
                serializer.Serialize(file, item);
        }

        /// <summary>
        /// Keeps an item nothing looks up by key.
        /// </summary>
        public void Add(T item)
        {
            Put(DateTime.UtcNow.Ticks + "-" + ++added, item);
        }
    }
}
