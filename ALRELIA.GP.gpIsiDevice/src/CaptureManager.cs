using System.Drawing;
using ALRELIA.GP.gpConfig;

namespace ALRELIA.GP.gpIsiDevice
{
    /// <summary>
    /// Second tries of a verification capture: a laser re-tune to the reference's spot count, and
    /// an XY stage search for the best match with the reference set by AutoAlignManager.SetGPRecord.
    /// </summary>
    public class CaptureManager
    {
        /// <summary>The best score found by the last doDeepMiningXY.</summary>
        public static int DeepMiningScore = 0;

        private readonly CameraManager camera;

        public CaptureManager(AutoAlignManager autoAlignManager, CameraManager cameraManager)
        {
            camera = cameraManager;
        }

        /// <summary>
        /// Tunes the capture level until captures show the reference's spot count within
        /// MinSpotsDiff percent (at most LaserAdjustCounter captures). False when nothing is lit.
        /// </summary>
        public bool dolaserAdjustment(int referenceSpots)
        {
            Settings.updateMinSpotsDiff(referenceSpots);
            int margin = referenceSpots * Settings.MinSpotsDiff / 100;
            return LaserManager.TunePower(camera, referenceSpots - margin, referenceSpots + margin, Settings.LaserAdjustCounter) > 0;
        }

        /// <summary>
        /// Moves the XY stage to where the capture best matches the reference: each pass scores the
        /// four positions one step away and moves to the best, halving the step when none is better;
        /// getXYiterations() passes of getXYstep() steps. False without a reference or reflections.
        /// </summary>
        public bool doDeepMiningXY()
        {
            int best = Score();
            if (best < 0)
            {
                return false;
            }
            int x = 0, y = 0;
            int step = Settings.getXYstep();
            for (int pass = 0; pass < Settings.getXYiterations() && step > 0 && best < 100; pass++)
            {
                int bestX = x, bestY = y;
                int atX = x, atY = y;
                foreach (Point d in new[] { new Point(step, 0), new Point(-step, 0), new Point(0, step), new Point(0, -step) })
                {
                    IsiDeviceManager.MoveStage(x + d.X - atX, y + d.Y - atY);
                    atX = x + d.X;
                    atY = y + d.Y;
                    int score = Score();
                    if (score > best)
                    {
                        best = score;
                        bestX = atX;
                        bestY = atY;
                    }
                }
                IsiDeviceManager.MoveStage(bestX - atX, bestY - atY);
                if (bestX == x && bestY == y)
                {
                    step /= 2;
                }
                x = bestX;
                y = bestY;
            }
            DeepMiningScore = best;
            Logging.LogMessage("Deep mining XY: score " + best + " at stage offset " + x + "," + y);
            return true;
        }

        /// <summary>The score of a capture at the capture level; -1 without reference or spots.</summary>
        private int Score()
        {
            using (Bitmap gp = camera.CaptureGP(Settings.PowerLevel))
            {
                return LaserManager.CountSpots(gp) == 0 ? -1 : AutoAlignManager.ScoreAgainstRecord(gp);
            }
        }
    }
}
