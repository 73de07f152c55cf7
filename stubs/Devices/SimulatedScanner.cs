// Stand-in for the scanner controller on the serial link: laser, gimbal (roll, pitch), yaw, XY
// stage, the secondary camera's focus and iris motors, identity and shipping mode. The controller's
// wire protocol is not known, so the device layer calls this class in place of the port. It answers
// only on the port named by the appSettings key SimulatedScannerPort.
using System;
using System.Configuration;
using System.IO;

namespace Devices
{
    /// <summary>
    /// The one simulated scanner of the process. Every command needs the port opened by Open.
    /// </summary>
    public static class SimulatedScanner
    {
        public const string SerialNumber = "FDV-SIM-0001";
        public const string FirmwareVersion = "SIM 1.0";
        /// <summary>The scanner has the gimbal, yaw and stage motors.</summary>
        public const bool HasMotors = true;
        /// <summary>The highest raw laser level (10-bit).</summary>
        public const int MaxRawPower = 1023;

        /// <summary>The port the scanner is attached to; null or empty: no scanner.</summary>
        public static string AttachedPort = ConfigurationManager.AppSettings["SimulatedScannerPort"];

        private static string openPort;

        public static bool LaserOn { get; private set; }
        public static int RawPower { get; private set; }
        public static bool MotorsEnabled { get; private set; }
        public static int Roll { get; private set; }
        public static int Pitch { get; private set; }
        /// <summary>Yaw in degrees, 0 to 359.</summary>
        public static int Yaw { get; private set; }
        public static int StageX { get; private set; }
        public static int StageY { get; private set; }
        public static int Focus { get; private set; }
        public static int Iris { get; private set; }
        /// <summary>In shipping mode the motors are locked and the laser stays off.</summary>
        public static bool ShippingMode { get; private set; }

        /// <summary>Opens the port; true when the scanner answers on it.</summary>
        public static bool Open(string port)
        {
            if (string.IsNullOrEmpty(AttachedPort) || !string.Equals(port, AttachedPort, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            openPort = port;
            return true;
        }

        public static bool IsOpen
        {
            get { return openPort != null; }
        }

        public static void SetLaser(bool on)
        {
            CheckOpen();
            LaserOn = on && !ShippingMode;
        }

        public static void SetRawPower(int raw)
        {
            CheckOpen();
            RawPower = Math.Max(0, Math.Min(MaxRawPower, raw));
        }

        public static void EnableMotors(bool on)
        {
            CheckOpen();
            MotorsEnabled = on && !ShippingMode;
        }

        /// <summary>Relative gimbal steps.</summary>
        public static void MoveGimbal(int roll, int pitch)
        {
            CheckMotors();
            Roll += roll;
            Pitch += pitch;
        }

        /// <summary>Relative yaw in degrees.</summary>
        public static void MoveYaw(int degrees)
        {
            CheckMotors();
            Yaw = ((Yaw + degrees) % 360 + 360) % 360;
        }

        /// <summary>Relative XY stage steps.</summary>
        public static void MoveStage(int x, int y)
        {
            CheckMotors();
            StageX += x;
            StageY += y;
        }

        /// <summary>Makes the present gimbal and/or stage position the zero.</summary>
        public static void SetZero(bool gimbal, bool stage)
        {
            CheckOpen();
            if (gimbal)
            {
                Roll = 0;
                Pitch = 0;
            }
            if (stage)
            {
                StageX = 0;
                StageY = 0;
            }
        }

        public static void MoveFocus(int steps)
        {
            CheckMotors();
            Focus += steps;
        }

        /// <summary>The iris runs between -50 (closed down) and 50 (open).</summary>
        public static void MoveIris(int steps)
        {
            CheckMotors();
            Iris = Math.Max(-50, Math.Min(50, Iris + steps));
        }

        public static void SetShippingMode(bool on)
        {
            CheckOpen();
            ShippingMode = on;
            if (on)
            {
                LaserOn = false;
                MotorsEnabled = false;
            }
        }

        private static void CheckOpen()
        {
            if (openPort == null)
            {
                throw new IOException("The scanner port is not open.");
            }
        }

        private static void CheckMotors()
        {
            CheckOpen();
            if (!MotorsEnabled)
            {
                throw new IOException("The motors are disabled.");
            }
        }
    }
}
