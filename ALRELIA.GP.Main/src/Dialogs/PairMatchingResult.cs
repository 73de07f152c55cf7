/*
 * Plain settable data holder for one pairing outcome, with one string and three integers, and no
 * logic of its own.
 */
namespace ALRELIA.GP.Main.Dialogs
{
    public class PairMatchingResult
    {
        public string Verify_VS { get; set; }
        public int VerifyPerc { get; set; }
        public int Src_Spot { get; set; }
        public int Capture_Spot { get; set; }
    }
}
