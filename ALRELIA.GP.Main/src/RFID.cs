/*
 * Drives one RFID reader, either USB or Ethernet, through static methods and static state shared
 * across the application. Callers connect with FindDevice then ConnectDevice, or with
 * ConnectEthDevice, and then call ScanDevice or StartContinousMode. Reader notifications arrive in
 * the two event handlers, which collect unique tags into the tags set and report progress through
 * the public delegate fields. In continuous mode each completed scan starts the next, so tags
 * accumulate until StopContinousMode lets the last scan finish normally. Dispose releases
 * whichever device exists and resets the flags. Most public methods catch exceptions and write
 * them to logs.rf instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TcpIP_class;
using SDK_SC_RFID_Devices;
using SDK_SC_RfidReader;
using DataClass;
using System.Diagnostics;
namespace ALRELIA.GP.Main
{
    public class RFID
    {

        public delegate void scanStartDel();
        public delegate void scanCompleteDel(ArrayList str);
        public delegate void tagDel(string str);
        public delegate void devStatDel(string str);
        public delegate void errDel(string str);
        /// <summary>
        /// Ethernet reader. StopScan and Dispose use it only when no USB device object exists.
        /// </summary>
        private static TcpArmDevice _currentTcpArmDevice1;
        /// <summary>
        /// Callback slots assigned by callers. They are invoked only through the Call* wrappers
        /// below.
        /// </summary>
        public static scanStartDel scanStartDelegate;
        public static scanCompleteDel scanCompleteDelegate;
        public static tagDel tagsDelegate;
        public static devStatDel deviceStatusDelegate;
        public static errDel errorDelegate;
        /// <summary>
        /// Each Call* wrapper skips an unassigned delegate and swallows any exception from the
        /// subscriber, so a failing callback cannot abort reader event handling.
        /// </summary>
        private static void CallscanStartDel()
        {
            try
            {
                if (scanStartDelegate != null)
                {
                    scanStartDelegate();
                }
            }
            catch (Exception ex)
            {

            }
        }
        private static void CallscanCompleteDel(ArrayList str)
        {
            try
            {
                if (scanCompleteDelegate != null)
                {
                    scanCompleteDelegate(str);
                }
            }
            catch (Exception ex)
            {

            }
        }
        private static void CalltagsDel(string tag)
        {
            try
            {
                if (tagsDelegate != null)
                {
                    tagsDelegate(tag);
                }
            }
            catch (Exception ex)
            {

            }
        }
        private static void CalldevStatDel(string str)
        {
            try
            {
                if (deviceStatusDelegate != null)
                {
                    deviceStatusDelegate(str);
                }
            }
            catch (Exception ex)
            {

            }
        }
        private static void CallerrDel(string str)
        {
            try
            {
                if (errorDelegate != null)
                {
                    errorDelegate(str);
                }
            }
            catch (Exception ex)
            {

            }
        }

        #region USB WAY
        /// <summary>
        /// Holds the result of the last FindDevice. ConnectDevice looks serials up here, so
        /// FindDevice must run first; otherwise the lookup throws and ConnectDevice returns false.
        /// </summary>
        static rfidPluggedInfo[] arrayOfPluggedDevice = null;
        /// <summary>
        /// Index into arrayOfPluggedDevice of the reader being connected. It stays -1 until
        /// ConnectDevice sets it.
        /// </summary>
        static int selectedDevice = -1;
        static RFID_Device device = null;
        public static bool IsDeviceConnected = false;
        /// <summary>
        /// Function To Find Available RFID Devices in PC (USB)
        /// </summary>
        public static string[] FindDevice()
        {
            try
            {
                arrayOfPluggedDevice = null;
                string[] temp;
                // A local device, separate from the static field, is used only to enumerate
                // readers and is released straight away.
                RFID_Device device = new RFID_Device();
                arrayOfPluggedDevice = device.getRFIDpluggedDevice(false);
                device.ReleaseDevice();
                if (arrayOfPluggedDevice == null)
                {
                    return null;
                }
                // The result has one slot per plugged reader. A serial already present leaves its
                // slot null, so two readers reporting the same serial give a length-2 array whose
                // second entry is null.
                temp = new string[arrayOfPluggedDevice.Length];
                for (int i = 0; i < arrayOfPluggedDevice.Length; i++)
                {
                    if (!temp.Contains(arrayOfPluggedDevice[i].SerialRFID.ToString()))
                    {
                        temp[i] = arrayOfPluggedDevice[i].SerialRFID.ToString();
                    }
                }
                CalldevStatDel("Device Found");
                return temp;
            }
            catch (Exception ex)
            {
                // WriteAllText replaces the whole file, so logs.rf holds only the most recent
                // exception. The same logging line recurs throughout the class.
                File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "//logs.rf", "\n" + DateTime.Now.ToLongTimeString() + ":Expection Message:" + ex.Message + "stack trace:" + ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// function to Connect To Usb RFID device 
        /// </summary>
        public static bool ConnectDevice(string serial)
        {
            // Dispose releases any current USB or Ethernet device and clears IsDeviceConnected and
            // IsUsbMode, so every call starts from a fresh connection.
            Dispose();
            try
            {
                if (IsDeviceConnected)
                {
                    return true;
                }
                // A serial not in the list gives -1. The array access below then throws, and the
                // catch returns false.
                selectedDevice = Array.FindIndex(arrayOfPluggedDevice, row => row.SerialRFID == serial);
                if (device != null)
                {
                    if (device.ConnectionStatus == ConnectionStatus.Connected)
                    {
                        device.ReleaseDevice();
                    }
                }
                device = new RFID_Device();
                // The handler is subscribed before the reader is created, so notifications raised
                // from creation onward reach it.
                device.NotifyRFIDEvent += new NotifyHandlerRFIDDelegate(rfidDev_NotifyRFIDEvent);
                //TO CONNECT TO USB READER
                if (device.Create_NoFP_Device(arrayOfPluggedDevice[selectedDevice].SerialRFID, arrayOfPluggedDevice[selectedDevice].portCom))
                {
                    device.get_RFID_Device.DebugReader = true;
                    // This reports only that creation succeeded. IsDeviceConnected, which
                    // ScanDevice requires, is set later by the SUCCESS_Connect notification.
                    CalldevStatDel("Device Connected");
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception Ex)
            {
                File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "//logs.rf", "\n" + DateTime.Now.ToLongTimeString() + ":Expection Message:" + Ex.Message + "stack trace:" + Ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// serevices provided by usb reader to RFID Applicaion
        /// </summary>
        private static void rfidDev_NotifyRFIDEvent(object sender, rfidReaderArgs args)
        {
            try
            {
                switch (args.RN_Value)
                {
                    case rfidReaderArgs.ReaderNotify.ERROR_Connect:
                        CallerrDel("Info : Failed to Connect");
                        break;
                    case rfidReaderArgs.ReaderNotify.SUCCESS_Connect:
                        IsDeviceConnected = true;
                        CalldevStatDel("Device Connected");
                        break;
                    case rfidReaderArgs.ReaderNotify.WARNING_DisConnected:
                        IsDeviceConnected = false;
                        CalldevStatDel("Device Disconnected");
                        break;
                    case rfidReaderArgs.ReaderNotify.SCAN_STARTED:
                        CallscanStartDel();
                        break;
                    case rfidReaderArgs.ReaderNotify.TAG_SCAN:
                        // HashSet.Add returns false for a tag already seen. Each tag is therefore
                        // reported once per collection, even though the reader reports it on every
                        // pass.
                        if (tags.Add(args.Message))
                        {
                            CalltagsDel(args.Message);
                        }
                        break;
                    case rfidReaderArgs.ReaderNotify.SCAN_COMPLETED:
                        // In continuous mode the handler waits 100 ms and scans again without
                        // clearing tags, so tags from successive scans keep accumulating.
                        if (IsContinousMode)
                        {
                            Thread.Sleep(100);
                            ScanDevice();
                        }
                        else
                        {
                            IsInScan = false;
                            // The set is copied into a new ArrayList, giving the subscriber a
                            // snapshot that later scans will not change.
                            ArrayList x = new ArrayList();
                            x.AddRange(tags.ToArray());
                            // The joined tag list is shown on a thread-pool thread, so the modal
                            // message box does not block this handler.
                            ThreadPool.QueueUserWorkItem(state => MessageBox.Show((string)state), string.Join(Environment.NewLine, tags));
                            CallscanCompleteDel(x);
                        }
                        break;
                    case rfidReaderArgs.ReaderNotify.ERROR_Scan:
                        CallerrDel("Info : Fail to start Scan");
                        break;
                    case rfidReaderArgs.ReaderNotify.STOPPED_Scan:
                    case rfidReaderArgs.ReaderNotify.TAGERROR_EPC:
                        // Both a stop notice and a tag EPC error end the current scan on the USB
                        // reader.
                        device.StopScan();
                        break;
                    case rfidReaderArgs.ReaderNotify.SUCCESS_FoundDeviceList:
                        break;
                    case rfidReaderArgs.ReaderNotify.WARNING_DisConnected_DeviceInUsed:

                    // Device-in-use falls through to access-denied. Both mark the reader
                    // disconnected and release it through Dispose.
                    case rfidReaderArgs.ReaderNotify.WARNING_Disconnected_DeviceAccessDenied:
                        IsDeviceConnected = false;
                        Dispose();
                        CalldevStatDel("Info : Device Disconnected");
                        break;
                    case rfidReaderArgs.ReaderNotify.PLUGGED_DeviceList:
                        break;
                    case rfidReaderArgs.ReaderNotify.UNPLUGGED_DeviceList:
                        break;
                    case rfidReaderArgs.ReaderNotify.WARNING_AlreadyConnected:
                        break;
                    case rfidReaderArgs.ReaderNotify.SUCCESS_TestLighting:
                        break;
                    default:
                        break;

                }
            }
            catch (Exception Ex)
            {
                File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "//logs.rf", "\n" + DateTime.Now.ToLongTimeString() + ":Expection Message:" + Ex.Message + "stack trace:" + Ex.StackTrace);
                MessageBox.Show(Ex.Message);
            }
            // Pending window messages are pumped after every notification, including one that
            // threw.
            Application.DoEvents();
        }
        #endregion

        /// <summary>
        /// IsInScan is set only on the USB path. It is cleared by StopScan or a single-scan
        /// completion.
        /// </summary>
        public static bool IsInScan = false;
        public static bool IsContinousMode = false;
        /// <summary>
        /// Defaults to USB, and ConnectEthDevice does not change it. Ethernet callers must set it
        /// to false before ScanDevice will use the TCP reader; LedOn and LedOff also use the TCP
        /// reader only when it is false.
        /// </summary>
        public static bool IsUsbMode = true;
        public static HashSet<string> tags = new HashSet<string>();
        public static ArrayList lightList = new ArrayList();

        #region ETHERNET WAY
        /// <summary>
        /// A function to connect to ethernet based offline RFID device
        /// </summary>
        public static bool ConnectEthDevice(string IP, int port)
        {
            bool success = false;
            try
            {
                // The 8080 default is always replaced by the port argument.
                int portNumber = 8080;
                portNumber = port;
                // The connection counts as established once the object is built and its event is
                // hooked. Unlike the USB path, no connect notification is awaited.
                _currentTcpArmDevice1 = new TcpArmDevice(IP, portNumber);
                _currentTcpArmDevice1.DeviceEvent += new TcpArmDevice.DeviceEventHandler(_currentTcpArmDevice_DeviceEvent);
                success = true;
                IsDeviceConnected = true;
                CalldevStatDel("Device Connected");
            }
            catch (Exception e)
            {
                success = false;
            }

            return success;
        }
        /// <summary>
        /// service event raised in case of ethernet connectivity
        /// </summary>
        private static void _currentTcpArmDevice_DeviceEvent(rfidReaderArgs args)
        {
            switch (args.RN_Value)
            {
                case rfidReaderArgs.ReaderNotify.WARNING_DisConnected:
                    CalldevStatDel("Info : Device disconnected");
                    break;
                case rfidReaderArgs.ReaderNotify.SCAN_STARTED:
                    CallscanStartDel();
                    break;
                case rfidReaderArgs.ReaderNotify.TAG_SCAN:
                    if (tags.Add(args.Message))
                    {
                        CalltagsDel(args.Message);
                    }
                    break;
                case rfidReaderArgs.ReaderNotify.SCAN_COMPLETED:
                    if (IsContinousMode)
                    {
                        // Unlike the USB handler, this requests the next scan at once, with no
                        // pause.
                        ScanDevice();
                    }
                    else
                    {
                        IsInScan = false;
                        ArrayList x = new ArrayList();
                        x.AddRange(tags.ToArray());
                        CallscanCompleteDel(x);
                    }
                    break;
                case rfidReaderArgs.ReaderNotify.STOPPED_Scan:
                case rfidReaderArgs.ReaderNotify.TAGERROR_EPC:
                    // Here stop and EPC-error notices are only reported as errors; no stop command
                    // goes to the reader.
                    CallerrDel("Info : Scan has error");
                    break;
                case rfidReaderArgs.ReaderNotify.UNPLUGGED_DeviceList:
                    break;
                case rfidReaderArgs.ReaderNotify.NOT_ENOUGH_POWER:
                    break;
                default:
                    break;
            }
            Application.DoEvents();
        }
        #endregion


        /// <summary>
        /// A method to stop scan
        /// </summary>
        public static void StopScan()
        {
            try
            {
                // The USB reader takes precedence, and only its path clears IsInScan.
                if (device != null)
                {
                    IsInScan = false;
                    if (device.DeviceStatus == DeviceStatus.Scannig)
                    {
                        device.StopScan();
                    }
                }
                else if (_currentTcpArmDevice1 != null)
                {
                    _currentTcpArmDevice1.StopScan();
                }
            }
            catch (Exception ex)
            {
                File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "//logs.rf", "\n" + DateTime.Now.ToLongTimeString() + ":Expection Message:" + ex.Message + "stack trace:" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Method to issue scan command
        /// </summary>
        public static string ScanDevice()
        {
            // Returns "Success", "Exception In Scan" or "Device Not Connected". The result
            // reflects only whether the command was issued; tags arrive later through the event
            // handlers.
            string ret = "";
            if (IsDeviceConnected)
            {
                try
                {
                    // Tags are cleared only for single scans. In continuous mode the set keeps
                    // growing until StartContinousMode or Dispose clears it.
                    if (!IsContinousMode)
                        tags.Clear();
                    if (device != null)
                    {
                        device.ScanDevice(true, true);
                        IsInScan = true;
                    }
                    else if (!IsUsbMode)
                    {
                        _currentTcpArmDevice1.RequestScan(false);
                    }
                    ret = "Success";
                }
                catch (Exception ex)
                {
                    File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "//logs.rf", "\n" + DateTime.Now.ToLongTimeString() + ":Expection Message:" + ex.Message + "stack trace:" + ex.StackTrace);
                    ret = "Exception In Scan";
                }
            }
            else
            {
                ret = "Device Not Connected";
            }
            return ret;
        }
        /// <summary>
        /// A method to start continous scanning
        /// </summary>
        public static void StartContinousMode()
        {
            try
            {

                if (_currentTcpArmDevice1 != null || device != null)
                {
                    // The flag is set before ScanDevice runs, so ScanDevice leaves tags alone. The
                    // explicit Clear on the next line therefore starts the accumulation from
                    // empty.
                    IsContinousMode = true;
                    tags.Clear();
                    ScanDevice();
                }
            }
            catch (Exception ex)
            {
                File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "//logs.rf", "\n" + DateTime.Now.ToLongTimeString() + ":Expection Message:" + ex.Message + "stack trace:" + ex.StackTrace);
            }
        }
        /// <summary>
        /// a method to stop continuous scanning
        /// </summary>
        public static void StopContinousMode()
        {
            try
            {
                if (!IsDeviceConnected)
                    return;
                if (_currentTcpArmDevice1 != null || device != null)
                {
                    // Only the flag changes. The running scan finishes, and its SCAN_COMPLETED
                    // takes the single-scan branch, reporting every tag gathered since continuous
                    // mode began. For example, tags A,B on the first pass and B,C on the second
                    // are reported as A,B,C.
                    IsContinousMode = false;
                }
            }
            catch (Exception ex)
            {
                File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "//logs.rf", "\n" + DateTime.Now.ToLongTimeString() + ":Expection Message:" + ex.Message + "stack trace:" + ex.StackTrace);
            }
        }

        #region LIGHTING
        /// <summary>
        /// Guards LedOn, so repeated calls send no new command until LedOff resets the flag.
        /// </summary>
        private static bool IsLightOn = false;
        public static void LedOn(List<string> list)
        {
            try
            {
                if (tags == null) return;
                if (!IsLightOn)
                {
                    if (IsUsbMode)
                    {
                        device.TestLighting(list);
                    }
                    else
                    {
                        _currentTcpArmDevice1.StartLightingTagsLed(list);
                    }
                    IsLightOn = true;
                    // Each LED command is followed by a 200 ms pause that blocks the calling
                    // thread; LedOff waits the same.
                    Thread.Sleep(200);
                }

            }
            catch (Exception ex)
            {
                File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "//logs.rf", "\n" + DateTime.Now.ToLongTimeString() + ":Expection Message:" + ex.Message + "stack trace:" + ex.StackTrace);
            }

        }

        public static void LedOff()
        {
            try
            {
                if (IsUsbMode)
                {
                    if (device == null) return;
                    device.StopLightingLeds();
                }
                else
                {
                    _currentTcpArmDevice1.StopLightingTagsLed();
                }
                IsLightOn = false;
                Thread.Sleep(200);
            }
            catch (Exception ex)
            {
                File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "//logs.rf", "\n" + DateTime.Now.ToLongTimeString() + ":Expection Message:" + ex.Message + "stack trace:" + ex.StackTrace);
            }
        }
        #endregion
        /// <summary>
        /// A general method to release connected devce
        /// </summary>
        public static void Dispose()
        {
            try
            {
                if (device != null)
                {
                    // A continuous scan in progress is stopped before release. Otherwise the
                    // reader is released directly.
                    if (IsContinousMode && device.DeviceStatus == DeviceStatus.Scannig)
                        device.StopScan();
                    device.ReleaseDevice();
                    device = null;
                }
                else if (_currentTcpArmDevice1 != null)
                {
                    _currentTcpArmDevice1.Release();
                    _currentTcpArmDevice1 = null;
                }
                tags.Clear();
                // All flags return to their defaults, including IsUsbMode = true. An Ethernet
                // caller must therefore set IsUsbMode to false again after reconnecting.
                IsUsbMode = true;
                IsContinousMode = false;
                IsDeviceConnected = false;
            }
            catch (Exception ex)
            {
                File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "//logs.rf", "\n" + DateTime.Now.ToLongTimeString() + ":Expection Message:" + ex.Message + "stack trace:" + ex.StackTrace);
            }
        }
    }
}
