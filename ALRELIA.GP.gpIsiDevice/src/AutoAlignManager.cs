using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using ALRELIA.GP.Common;
using ALRELIA.GP.GPMATCH;
using ALRELIA.GP.GPMATCH.GPMATCH;
using ALRELIA.GP.gpConfig;

namespace ALRELIA.GP.gpIsiDevice
{
    /// <summary>
    /// Alignment of the stone under the laser: the gimbal is moved until the reflections are
    /// centred on the laser axis (every mode but Manual), and captures are scored against the
    /// reference fingerprint set by SetGPRecord.
    /// </summary>
    public class AutoAlignManager
    {
        /// <summary>Distance from the axis, in GP-image pixels, that counts as centred.</summary>
        private const double CentredWithin = 2;

        private static CameraManager camera;
        private static SourceItem record0;
        private static SourceItem record180;
        private static string shapeCategory;
        /// <summary>Alignment passes made for the present stone.</summary>
        private static int aaStep;
        /// <summary>GP-image pixels the reflections move per roll and per pitch step; 0 until measured.</summary>
        private static double rollPixels;
        private static double pitchPixels;

        /// <summary>Set by calibration: the main window then sends and shows the calibration record.</summary>
        public static bool ShowCalibrationRecord = false;

        public AutoAlignManager(CameraManager cameraManager)
        {
            camera = cameraManager;
        }

        public static void updateAutoAlignSettings(AutoAlignMode mode, string shapeCat)
        {
            Settings.CurrentAutoAlignMode = mode;
            if (shapeCat != null)
            {
                shapeCategory = shapeCat;
            }
        }

        /// <summary>The next alignment starts again with all its passes.</summary>
        public static void resetAAStep()
        {
            aaStep = 0;
        }

        public static void SetGPRecord(SourceItem img0, SourceItem img180, string shapeCat)
        {
            record0 = img0;
            record180 = img180;
            shapeCategory = shapeCat;
        }

        /// <summary>
        /// Match percentage (0 to 100) of a capture against a stored fingerprint: the matched spots
        /// over the smaller spot count.
        /// </summary>
        public static int GetOneToOneScore_Yu(SourceItem cur, SourceItem stored)
        {
            int spotsMatched = 0;
            int exactMatched = 0;
            int matched = Compare.Local_compareOneToOne(cur.raysList.ToArray(), stored.raysList.ToArray(), Helper.GetBytes(cur.shadowsList.ToArray()),
                Helper.GetBytes(stored.shadowsList.ToArray()), ref spotsMatched, ref exactMatched);
            return Math.Min(100, (int)(100.0 * matched / Math.Min(cur.AvgNbBlocks8, stored.AvgNbBlocks8) + 0.5));
        }

        /// <summary>
        /// Resets the passes when asked, then centres the reflections at the laser level for the
        /// weight. Throws when the stone gives fewer than 3 spots.
        /// </summary>
        public void NewAutoAlign(bool reset, string shapeName, double weight)
        {
            if (reset)
            {
                resetAAStep();
            }
            if (!Settings.LaserOn)
            {
                IsiDeviceManager.TurnLaserOn();
            }
            int spots = Align(IsiDeviceManager.LevelForWeight(weight));
            Logging.LogMessage("Auto alignment of " + shapeName + ": " + spots + " spots");
            if (spots < 3)
            {
                throw new IsiException("No reflections found: place the stone on the stage and try again.");
            }
        }

        /// <summary>
        /// Tunes the capture level (Settings.PowerLevel) until captures show about the target spot
        /// count, within MinSpotsDiff percent, in at most LaserAdjustCounter captures.
        /// </summary>
        public void adjustLaserPower(int targetAvgSpots)
        {
            Settings.updateMinSpotsDiff(targetAvgSpots);
            int margin = targetAvgSpots * Settings.MinSpotsDiff / 100;
            LaserManager.TunePower(camera, targetAvgSpots - margin, targetAvgSpots + margin, Settings.LaserAdjustCounter);
        }

        /// <summary>
        /// Captures until the reflections are centred: the first move probes how far they travel
        /// per gimbal step, later moves take the offset over that. At most getXYiterations() passes
        /// per stone. Returns the spot count of the last capture.
        /// </summary>
        internal static int Align(int level)
        {
            int spots;
            PointF offset = MeasureOffset(level, out spots);
            while (spots > 0 && aaStep < Settings.getXYiterations() && Math.Max(Math.Abs(offset.X), Math.Abs(offset.Y)) > CentredWithin)
            {
                aaStep++;
                if (rollPixels == 0 || pitchPixels == 0)
                {
                    int probe = Settings.getXYstep();
                    IsiDeviceManager.MoveMotor((sbyte)probe, (sbyte)probe);
                    PointF moved = MeasureOffset(level, out spots);
                    rollPixels = (moved.X - offset.X) / probe;
                    pitchPixels = (moved.Y - offset.Y) / probe;
                    offset = moved;
                    if (Math.Abs(rollPixels) < 0.05 || Math.Abs(pitchPixels) < 0.05)
                    {
                        Logging.LogMessage("Auto alignment: the reflections do not follow the gimbal");
                        rollPixels = 0;
                        pitchPixels = 0;
                        break;
                    }
                    continue;
                }
                int roll = (int)Math.Max(-127, Math.Min(127, Math.Round(-offset.X / rollPixels)));
                int pitch = (int)Math.Max(-127, Math.Min(127, Math.Round(-offset.Y / pitchPixels)));
                if (roll == 0 && pitch == 0)
                {
                    break;
                }
                IsiDeviceManager.MoveMotor((sbyte)roll, (sbyte)pitch);
                offset = MeasureOffset(level, out spots);
            }
            return spots;
        }

        /// <summary>
        /// The brightness-weighted centre of the reflections relative to the image centre (the
        /// laser axis), from one GP capture.
        /// </summary>
        private static PointF MeasureOffset(int level, out int spots)
        {
            using (Bitmap gp = camera.CaptureGP(level))
            {
                spots = LaserManager.CountSpots(gp);
                BitmapData data = gp.LockBits(new Rectangle(0, 0, gp.Width, gp.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                var row = new byte[gp.Width * 3];
                double sum = 0, sx = 0, sy = 0;
                for (int y = 0; y < gp.Height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                    for (int x = 0; x < gp.Width; x++)
                    {
                        int v = row[x * 3];
                        sum += v;
                        sx += v * x;
                        sy += v * y;
                    }
                }
                gp.UnlockBits(data);
                return sum == 0 ? PointF.Empty : new PointF((float)(sx / sum - gp.Width / 2.0), (float)(sy / sum - gp.Height / 2.0));
            }
        }

        /// <summary>
        /// The best score of a GP image against the reference fingerprints (0 and 180 degrees); -1
        /// without a reference.
        /// </summary>
        internal static int ScoreAgainstRecord(Bitmap gp)
        {
            if (record0 == null && record180 == null)
            {
                return -1;
            }
            var item = new SourceItem(gp);
            item.CalculateRects();
            item.CreateAllShadows(Config.getTolerance(shapeCategory));
            int best = 0;
            foreach (SourceItem record in new[] { record0, record180 })
            {
                if (record != null)
                {
                    best = Math.Max(best, GetOneToOneScore_Yu(item, record));
                }
            }
            return best;
        }
    }
}
