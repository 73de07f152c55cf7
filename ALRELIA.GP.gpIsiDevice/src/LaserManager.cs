using System;
using System.Drawing;
using ALRELIA.GP.GPMATCH.GPMATCH;
using ALRELIA.GP.gpConfig;
using Devices;

namespace ALRELIA.GP.gpIsiDevice
{
    /// <summary>
    /// Laser power. The program speaks in levels of 0 to 1000 (Settings.PowerLevel,
    /// LiveViewPowerLevel); the scanner takes raw 10-bit values.
    /// </summary>
    public class LaserManager
    {
        public const int MaxLevel = 1000;

        public static int RawPowerLevel(int level)
        {
            return Math.Max(0, Math.Min(MaxLevel, level)) * SimulatedScanner.MaxRawPower / MaxLevel;
        }

        /// <summary>Sends the level to the scanner; does nothing while no scanner is connected.</summary>
        public static void SetPowerLevel(int level)
        {
            if (SimulatedScanner.IsOpen)
            {
                SimulatedScanner.SetRawPower(RawPowerLevel(level));
            }
        }

        /// <summary>The number of spots the matcher finds in a GP image.</summary>
        internal static int CountSpots(Bitmap gpImage)
        {
            var item = new SourceItem(gpImage);
            item.CalculateRects();
            return item.blobMap.blobs.Length;
        }

        /// <summary>
        /// Searches the capture level (Settings.PowerLevel) whose GP image shows between min and max
        /// spots, in at most the given number of captures: each pass scales the level by the spot
        /// shortfall, kept inside the levels already found too low and too high. Leaves the laser and
        /// Settings.PowerLevel at the best level tried and returns its spot count.
        /// </summary>
        internal static int TunePower(CameraManager camera, int min, int max, int passes)
        {
            int target = (min + max) / 2;
            int low = 0;
            int high = MaxLevel + 1;
            int level = Math.Max(1, Math.Min(MaxLevel, Settings.PowerLevel));
            int bestLevel = level;
            int bestSpots = -1;
            int bestMiss = int.MaxValue;
            for (int pass = 0; pass < passes; pass++)
            {
                int spots;
                using (Bitmap gp = camera.CaptureGP(level))
                {
                    spots = CountSpots(gp);
                }
                int miss = spots < min ? min - spots : spots > max ? spots - max : 0;
                Logging.LogMessage("Laser level " + level + ": " + spots + " spots");
                if (miss < bestMiss)
                {
                    bestMiss = miss;
                    bestLevel = level;
                    bestSpots = spots;
                }
                if (miss == 0)
                {
                    break;
                }
                if (spots < min)
                {
                    low = level;
                }
                else
                {
                    high = level;
                }
                int next = spots == 0 ? level * 2 : (int)((long)level * target / spots);
                if (next <= low || next >= high)
                {
                    next = (low + high) / 2;
                }
                if (next == level || next < 1 || next > MaxLevel)
                {
                    break;
                }
                level = next;
            }
            Settings.PowerLevel = bestLevel;
            SetPowerLevel(bestLevel);
            return bestSpots;
        }
    }
}
