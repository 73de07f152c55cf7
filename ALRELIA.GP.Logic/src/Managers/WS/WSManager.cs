using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Web.SolreNo;

namespace ALRELIA.GP.Logic.Managers.WS
{
    /// <summary>
    /// Client of the remote registry server (IGPServer, SOAP at the appSettings key SolreNoHost).
    /// Lookups ask the server at once and give null or false unless it answers OK. Uploads are
    /// written to the transaction folder (key GPTransactionFolder) and sent in order by the
    /// background loop that Start runs; one that cannot reach the server waits for the next try.
    /// </summary>
    public static class WSManager
    {
        static readonly XmlSerializer pendingSerializer = new XmlSerializer(typeof(object[]), new Type[] {
            typeof(FendevoInfo), typeof(LightPerformanceInfo), typeof(VerificationInfo), typeof(LostInfo), typeof(RegistrationInfo) });
        static readonly AutoResetEvent wake = new AutoResetEvent(false);
        static readonly object factoryLock = new object();
        static ChannelFactory<IGPServer> factory;
        static Thread uploader;
        static volatile bool running;
        static long sequence;

        /// <summary>
        /// Starts the upload loop and returns at once.
        /// </summary>
        public static void Start()
        {
            if (uploader != null)
                return;
            running = true;
            uploader = new Thread(UploadLoop) { IsBackground = true, Name = "WSManager uploads" };
            uploader.Start();
        }

        /// <summary>
        /// Ends the upload loop after one last try at what is waiting.
        /// </summary>
        public static void Stop()
        {
            if (uploader != null)
            {
                running = false;
                wake.Set();
                uploader.Join();
                uploader = null;
            }
            DropFactory();
        }

        static void DropFactory()
        {
            lock (factoryLock)
            {
                if (factory != null)
                    factory.Abort();
                factory = null;
            }
        }

        /// <summary>
        /// The registry's record by Fendevo ID (DiamondCode, also for GNDC) or by certificate
        /// number; null when the server has none or cannot be reached.
        /// </summary>
        public static GPRecord GetGPRecord(string id, IDType type)
        {
            FendevoInfo info = new FendevoInfo { LocationCode = Config.LocationCode, ScannerSerialNumber = Settings.ScannerSerialNumber, StoneIDtype = type };
            if (type == IDType.ALRELIA)
                info.ReportNumber = id;
            else
                info.DiamondCode = id;
            FendevoInfo info2 = new FendevoInfo();
            string code = WSHelper.GetMd5Hash(info.GetCode());
            if (!IsOK(Call(c => c.GetFendevo_New(code, ref info, ref info2))) || info == null)
                return null;

            GPRecord record = new GPRecord
            {
                DiamondCode = info.DiamondCode, StoneNumber = info.StoneNumber, LocationCode = info.LocationCode,
                ShapeName = info.ShapeName, ShapeCatName = info.ShapeCategoryName, Weight = info.Weight,
                Dimension1 = info.Dimension1, Dimension2 = info.Dimension2, Depth = info.Depth, DateCreated = info.DateCreated,
                GpImage = ToImage(info.GpImage), NbNeurons = info.NbNeurons, DistinctRays = info.DistinctRays,
                DistinctShadows = info.DistinctShadows, NbBlocks8 = info.NbBlocks8, DistinctAngles = info.DistinctAngles,
                LotNumber = info.LotNumber, RoughID = info.RoughId, RoughWeight = info.RoughWeight, Registered = info.Registered,
                CertNo = info.ReportNumber, ReportLab = info.ReportLab
            };
            if (info2 != null && info2.GpImage != null)
            {
                record.GpImage2 = ToImage(info2.GpImage);
                record.NbNeurons2 = info2.NbNeurons;
                record.DistinctRays2 = info2.DistinctRays;
                record.DistinctShadows2 = info2.DistinctShadows;
                record.NbBlocks82 = info2.NbBlocks8;
                record.DistinctAngles2 = info2.DistinctAngles;
            }
            return record;
        }

        /// <summary>
        /// Queues a record of this station for the registry, with its 180° image when it has one.
        /// </summary>
        public static void SendRecord(GPRecord record)
        {
            FendevoInfo info = new FendevoInfo
            {
                DiamondCode = record.DiamondCode, StoneNumber = record.StoneNumber, LocationCode = record.LocationCode,
                ScannerSerialNumber = Settings.ScannerSerialNumber, ShapeName = record.ShapeName,
                ShapeCategoryName = record.ShapeCatName, Weight = record.Weight, Dimension1 = record.Dimension1,
                Dimension2 = record.Dimension2, Depth = record.Depth, DateCreated = record.DateCreated,
                GpImage = ToBytes(record.GpImage), NbNeurons = record.NbNeurons, DistinctRays = record.DistinctRays,
                DistinctShadows = record.DistinctShadows, NbBlocks8 = record.NbBlocks8, DistinctAngles = record.DistinctAngles,
                LotNumber = record.LotNumber, RoughId = record.RoughID, RoughWeight = record.RoughWeight,
                Registered = record.Registered, ReportNumber = record.CertNo, ReportLab = record.ReportLab
            };
            FendevoInfo info2 = null;
            if (record.GpImage2 != null)
            {
                info2 = new FendevoInfo
                {
                    DiamondCode = record.DiamondCode, LocationCode = record.LocationCode, ScannerSerialNumber = info.ScannerSerialNumber,
                    GpImage = ToBytes(record.GpImage2), NbNeurons = record.NbNeurons2, DistinctRays = record.DistinctRays2,
                    DistinctShadows = record.DistinctShadows2, NbBlocks8 = record.NbBlocks82, DistinctAngles = record.DistinctAngles2
                };
            }
            Queue("SendFendevo_New", WSHelper.GetMd5Hash(info.GetCode()), info, info2);
        }

        /// <summary>
        /// Scores the live fingerprint against the registry's records of the shape category, with
        /// the size tolerances and spots ratio of Config. Returns 101 lists (index = match % 0..100),
        /// or null when the server does not answer OK.
        /// </summary>
        public static List<List<WSSearchResult>> LiveSearch(string loc, string scannerSN, string shapeCat, decimal weight, decimal dim1, decimal dim2, decimal depth,
            byte[] rays, byte[] shadows, int avgNbBlocks8, int nbBlobs, int nbShadows)
        {
            SearchInfo info = new SearchInfo
            {
                LocationCode = loc, ScannerSerialNumber = scannerSN, ShapeCatName = shapeCat, Weight = weight,
                Dimension1 = dim1, Dimension2 = dim2, Depth = depth, DistinctRays = rays, DistinctShadows = shadows,
                NbBlocks8 = avgNbBlocks8, NbNeurons = nbBlobs, NbDistinct = nbShadows
            };
            string code = WSHelper.GetMd5Hash(info.GetCode());
            List<List<WSSearchResult>> results = null;
            if (!IsOK(Call(c => c.LiveSearch(code, info, Config.SpotsRatio, Config.WeightTolerance, Config.Dim1Tolerance, Config.Dim2Tolerance, Config.DepthTolerance, ref results))))
                return null;
            return results;
        }

        /// <summary>
        /// The registry's records of one location; null when the server does not answer OK.
        /// </summary>
        public static List<GlobalInventorySearchResult> GetGlobalInventory(string locationCode)
        {
            List<GlobalInventorySearchResult> results = null;
            return IsOK(Call(c => c.GetGlobalInventory(locationCode, ref results))) ? results : null;
        }

        /// <summary>
        /// The registry's latest verification of a record; null when it has none or cannot be
        /// reached.
        /// </summary>
        public static VerificationInfo GetVerification(string diamondCode)
        {
            VerificationInfo info = new VerificationInfo { DiamondCode = diamondCode };
            return IsOK(Call(c => c.GetVerification(ref info))) ? info : null;
        }

        /// <summary>
        /// The registry's rescans of the stone a record belongs to, oldest first; null when it
        /// cannot be asked.
        /// </summary>
        public static List<GPUpdateInfo> GetGPUpdateInfo(string diamondCode)
        {
            List<GPUpdateInfo> updates = null;
            return IsOK(Call(c => c.GetGPUpdateInfo(diamondCode, ref updates))) ? updates : null;
        }

        public static bool CheckLabGrownFlag(string diamondCode)
        {
            bool labGrown = false;
            return IsOK(Call(c => c.CheckLabGrownFlag(diamondCode, ref labGrown))) && labGrown;
        }

        public static void UpdateLabGrownFlag(string diamondCode)
        {
            Queue("UpdateLabGrownFlag", diamondCode);
        }

        /// <summary>
        /// The registry's light-performance record (nine images); null when it has none.
        /// </summary>
        public static LightPerformanceInfo GetLPRecord(string diamondCode)
        {
            LightPerformanceInfo info = new LightPerformanceInfo { DiamondCode = diamondCode };
            return IsOK(Call(c => c.GetLightPerformance(ref info))) ? info : null;
        }

        public static void SendLightPerformance(LightPerformanceInfo info)
        {
            Queue("SendLightPerformance", info);
        }

        public static void SendVerification(VerificationInfo info)
        {
            Queue("SendVerification", info);
        }

        public static void SendCalibrationRecord(byte[] image, string locationCode, string scannerSN)
        {
            Queue("SendCalibrationRecord", image, locationCode, scannerSN);
        }

        public static void ReportLost(LostInfo info)
        {
            Queue("ReportLost", WSHelper.GetMd5Hash(info.GetCode()), info);
        }

        /// <summary>
        /// Queues the LP certificate (reg.PDFFileContent) for the registry to e-mail.
        /// </summary>
        public static void SendLPEmail(RegistrationInfo reg)
        {
            Queue("SendLPEmail", WSHelper.GetMd5Hash(reg.GetCode()), reg);
        }

        /// <summary>
        /// Queues the registration of a stone's owner for the registry.
        /// </summary>
        public static void SendRegistration(RegistrationInfo reg)
        {
            Queue("SendRegistration", WSHelper.GetMd5Hash(reg.GetCode()), reg);
        }

        /// <summary>
        /// Queues a new version of a registration the registry already holds.
        /// </summary>
        public static void UpdateRegistration(RegistrationInfo reg)
        {
            Queue("UpdateRegistration", WSHelper.GetMd5Hash(reg.GetCode()), reg);
        }

        /// <summary>
        /// The registry's registration of the stone; null when it has none or cannot be reached.
        /// </summary>
        public static RegistrationInfo GetRegistration(string diamondCode)
        {
            RegistrationInfo info = new RegistrationInfo { DiamondCode = diamondCode, ScannerSerialNumber = Settings.ScannerSerialNumber };
            string code = WSHelper.GetMd5Hash(info.GetCode_reginfo());
            return IsOK(Call(c => c.GetRegInfo(code, ref info))) ? info : null;
        }

        static bool IsOK(ResultCode rc)
        {
            return rc != null && rc.Code == CodeType.OK;
        }

        /// <summary>
        /// One request on a fresh channel; null when the server cannot be reached.
        /// </summary>
        static ResultCode Call(Func<IGPServer, ResultCode> request)
        {
            // Mono's channel may post its reply to the caller's synchronization context, which a
            // window's thread blocked in this call never runs: called without it.
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                IGPServer channel = Factory().CreateChannel();
                ResultCode rc = request(channel);
                ((IClientChannel)channel).Close();
                if (!IsOK(rc))
                    Logging.LogMessage("Registry server: " + (rc == null ? "no answer" : rc.Code + " " + rc.Message));
                return rc;
            }
            catch (Exception ex)
            {
                // Under Mono a failed channel leaves its factory unusable, so the next call makes a new one.
                DropFactory();
                Logging.LogException(ex);
                return null;
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        static ChannelFactory<IGPServer> Factory()
        {
            lock (factoryLock)
            {
                if (factory == null)
                {
                    BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, MaxBufferSize = int.MaxValue, ReaderQuotas = XmlDictionaryReaderQuotas.Max };
                    factory = new ChannelFactory<IGPServer>(binding, new EndpointAddress(ConfigurationManager.AppSettings["SolreNoHost"]));
                    // Mono takes [XmlSerializerFormat] only from an operation, not from the contract.
                    foreach (OperationDescription op in factory.Endpoint.Contract.Operations)
                    {
                        if (op.Behaviors.Find<XmlSerializerOperationBehavior>() == null)
                        {
                            op.Behaviors.Remove<DataContractSerializerOperationBehavior>();
                            op.Behaviors.Add(new XmlSerializerOperationBehavior(op));
                        }
                    }
                }
                return factory;
            }
        }

        static string PendingFolder
        {
            get { return ConfigurationManager.AppSettings["GPTransactionFolder"]; }
        }

        /// <summary>
        /// Writes one upload (operation name and arguments) to the transaction folder.
        /// </summary>
        static void Queue(string operation, params object[] args)
        {
            Directory.CreateDirectory(PendingFolder);
            string name = Path.Combine(PendingFolder, DateTime.UtcNow.Ticks.ToString("D19") + "_" + Interlocked.Increment(ref sequence).ToString("D9"));
            using (FileStream file = File.Create(name + ".tmp"))
                pendingSerializer.Serialize(file, new object[] { operation }.Concat(args).ToArray());
            File.Move(name + ".tmp", name + ".xml");
            wake.Set();
        }

        static void UploadLoop()
        {
            while (running)
            {
                SendPending();
                int minutes;
                int.TryParse(ConfigurationManager.AppSettings["RetryInMinutes"], out minutes);
                wake.WaitOne(TimeSpan.FromMinutes(Math.Max(1, minutes)));
            }
            SendPending();
        }

        /// <summary>
        /// Sends the waiting uploads oldest first. Each one the server answers is done with (a
        /// refusal is logged); the first that cannot reach it ends the round.
        /// </summary>
        static void SendPending()
        {
            if (!Directory.Exists(PendingFolder))
                return;
            foreach (string path in Directory.GetFiles(PendingFolder, "*.xml").OrderBy(p => p, StringComparer.Ordinal))
            {
                try
                {
                    object[] item;
                    using (FileStream file = File.OpenRead(path))
                        item = (object[])pendingSerializer.Deserialize(file);
                    object[] args = item.Skip(1).ToArray();
                    if (Call(c => (ResultCode)typeof(IGPServer).GetMethod((string)item[0]).Invoke(c, args)) == null)
                        return;
                }
                catch (Exception ex)
                {
                    Logging.LogException(ex);
                }
                File.Delete(path);
            }
        }

        static Image ToImage(byte[] bytes)
        {
            return bytes == null ? null : new Bitmap(new MemoryStream(bytes));
        }

        static byte[] ToBytes(Image image)
        {
            if (image == null)
                return null;
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }
}
