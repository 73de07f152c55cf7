namespace ALRELIA.GP.Main
{
    /// <summary>Tools → Generate LP Report at the RDN1 and RDN2 locations: the same certificates.</summary>
    public class RDILPReport : Features.GenerateLightPerformaceReport
    {
        public RDILPReport()
        {
            Text = "Generate LP Report (RDI)";
        }
    }
}
