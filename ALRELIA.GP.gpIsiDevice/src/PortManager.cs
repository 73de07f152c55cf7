using System.Collections.Generic;
using System.IO;
using ALRELIA.GP.gpConfig;
using Devices;

namespace ALRELIA.GP.gpIsiDevice
{
    /// <summary>
    /// Finds the serial port the scanner is attached to.
    /// </summary>
    public class PortManager
    {
        /// <summary>
        /// Tries the configured port, then COM1 to COM32, and keeps the first one the scanner answers
        /// on in Settings.SerialPort. Throws when no port answers.
        /// </summary>
        public static void DetectComPort()
        {
            var ports = new List<string>();
            if (!string.IsNullOrEmpty(Settings.SerialPort))
            {
                ports.Add(Settings.SerialPort);
            }
            for (int i = 1; i <= 32; i++)
            {
                ports.Add("COM" + i);
            }
            foreach (string port in ports)
            {
                if (SimulatedScanner.Open(port))
                {
                    Settings.SerialPort = port;
                    Logging.LogMessage("Fendevo scanner found on " + port);
                    return;
                }
            }
            throw new IOException("No Fendevo scanner answered on " + Settings.SerialPort + " or COM1 to COM32.");
        }
    }
}
