namespace ALRELIA.GP.Main
{
    /// <summary>Tools → Generate LP Report at the GN01 location: the same certificates.</summary>
    public class GenerateGNLPCert : Features.GenerateLightPerformaceReport
    {
        public GenerateGNLPCert()
        {
            Text = "Generate LP Certificates (GN)";
        }
    }
}
