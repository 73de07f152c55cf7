/*
 * Groups a stone number, its FendevoID and a failure reason together.
 */
namespace ALRELIA.GP.Main.Dialogs
{
    public class LPCertificateResult
    {
        public string FailedReason { get; set; }

        public string StoneNumber { get; set; }
        public string FendevoID { get; set; }
    }
}
