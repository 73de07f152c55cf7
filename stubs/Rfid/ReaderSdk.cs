// Stand-in for the RFID reader SDK (namespaces SDK_SC_RfidReader, SDK_SC_RFID_Devices,
// TcpIP_class, DataClass): the USB reader (RFID_Device) and the network reader (TcpArmDevice),
// with only the members the program calls, both driving the simulated reader (SimulatedReader).
using System.Collections.Generic;
using DataClass;
using Rfid;
using SDK_SC_RfidReader;

namespace SDK_SC_RfidReader
{
    public delegate void NotifyHandlerRFIDDelegate(object sender, rfidReaderArgs args);

    /// <summary>A reader notification; Message holds the tag of a TAG_SCAN.</summary>
    public class rfidReaderArgs
    {
        public enum ReaderNotify
        {
            ERROR_Connect,
            SUCCESS_Connect,
            WARNING_DisConnected,
            SCAN_STARTED,
            TAG_SCAN,
            SCAN_COMPLETED,
            ERROR_Scan,
            STOPPED_Scan,
            TAGERROR_EPC,
            SUCCESS_FoundDeviceList,
            WARNING_DisConnected_DeviceInUsed,
            WARNING_Disconnected_DeviceAccessDenied,
            PLUGGED_DeviceList,
            UNPLUGGED_DeviceList,
            WARNING_AlreadyConnected,
            SUCCESS_TestLighting,
            NOT_ENOUGH_POWER
        }

        public rfidReaderArgs(ReaderNotify value, string message)
        {
            RN_Value = value;
            Message = message;
        }

        public ReaderNotify RN_Value { get; private set; }
        public string Message { get; private set; }
    }

    /// <summary>The reader's own settings.</summary>
    public class RfidReader
    {
        public bool DebugReader { get; set; }
    }
}

namespace DataClass
{
    public enum ConnectionStatus
    {
        Disconnected,
        Connected
    }

    public enum DeviceStatus
    {
        Ready,
        Scannig
    }
}

namespace SDK_SC_RFID_Devices
{
    public class rfidPluggedInfo
    {
        public string SerialRFID { get; set; }
        public string portCom { get; set; }
    }

    /// <summary>A reader on USB; it scans only while connected (created and not released).</summary>
    public class RFID_Device
    {
        private volatile bool stopped;

        public event NotifyHandlerRFIDDelegate NotifyRFIDEvent;

        public ConnectionStatus ConnectionStatus { get; private set; }
        public DeviceStatus DeviceStatus { get; private set; }
        public RfidReader get_RFID_Device { get; } = new RfidReader();

        /// <summary>The readers plugged in: the simulated one (with or without fingerprint reader).</summary>
        public rfidPluggedInfo[] getRFIDpluggedDevice(bool withFingerprint)
        {
            return new[] { new rfidPluggedInfo { SerialRFID = SimulatedReader.SerialNumber, portCom = SimulatedReader.Port } };
        }

        /// <summary>Connects to the reader of that serial number on that port.</summary>
        public bool Create_NoFP_Device(string serialRFID, string portCom)
        {
            if (serialRFID != SimulatedReader.SerialNumber || portCom != SimulatedReader.Port)
            {
                Notify(rfidReaderArgs.ReaderNotify.ERROR_Connect, serialRFID);
                return false;
            }
            ConnectionStatus = ConnectionStatus.Connected;
            Notify(rfidReaderArgs.ReaderNotify.SUCCESS_Connect, serialRFID);
            return true;
        }

        /// <summary>Scans once; the simulated reader reads the same way whatever the flags.</summary>
        public void ScanDevice(bool firstFlag, bool secondFlag)
        {
            if (ConnectionStatus != ConnectionStatus.Connected)
            {
                Notify(rfidReaderArgs.ReaderNotify.ERROR_Scan, "");
                return;
            }
            stopped = false;
            DeviceStatus = DeviceStatus.Scannig;
            SimulatedReader.Scan(args => NotifyRFIDEvent?.Invoke(this, args), () => stopped, () => DeviceStatus = DeviceStatus.Ready);
        }

        public void StopScan()
        {
            stopped = true;
            DeviceStatus = DeviceStatus.Ready;
        }

        public void TestLighting(List<string> tags)
        {
            SimulatedReader.Light(tags);
            Notify(rfidReaderArgs.ReaderNotify.SUCCESS_TestLighting, "");
        }

        public void StopLightingLeds()
        {
            SimulatedReader.LightsOff();
        }

        public void ReleaseDevice()
        {
            StopScan();
            ConnectionStatus = ConnectionStatus.Disconnected;
        }

        private void Notify(rfidReaderArgs.ReaderNotify value, string message)
        {
            NotifyRFIDEvent?.Invoke(this, new rfidReaderArgs(value, message));
        }
    }
}

namespace TcpIP_class
{
    /// <summary>
    /// A reader on the network; the simulated reader answers at any address and port, until
    /// released.
    /// </summary>
    public class TcpArmDevice
    {
        public delegate void DeviceEventHandler(rfidReaderArgs args);

        private volatile bool stopped;
        private volatile bool released;

        public event DeviceEventHandler DeviceEvent;

        public TcpArmDevice(string ip, int port)
        {
        }

        /// <summary>Scans once; the simulated reader reads the same way whatever the flag.</summary>
        public void RequestScan(bool flag)
        {
            if (released)
            {
                return;
            }
            stopped = false;
            SimulatedReader.Scan(args => DeviceEvent?.Invoke(args), () => stopped || released, () => { });
        }

        public void StopScan()
        {
            stopped = true;
        }

        public void StartLightingTagsLed(List<string> tags)
        {
            SimulatedReader.Light(tags);
        }

        public void StopLightingTagsLed()
        {
            SimulatedReader.LightsOff();
        }

        public void Release()
        {
            released = true;
        }
    }
}
