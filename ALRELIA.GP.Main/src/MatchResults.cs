using System.Drawing;

namespace ALRELIA.GP.Main
{
    /// <summary>
    /// The outcome of one verification by MatchControl, as the screens save it.
    /// </summary>
    public class MatchResults
    {
        public string stoneNumber;
        public string diamondCode;
        public int score;
        public int powerLevel;
        /// <summary>"Pass", "Inconclusive" or "Fail".</summary>
        public string verifyResult;
        /// <summary>The live capture at 0°.</summary>
        public Bitmap bitmap;
        /// <summary>The live capture at 180°; null when none was taken.</summary>
        public Bitmap bitmap180;
    }
}
