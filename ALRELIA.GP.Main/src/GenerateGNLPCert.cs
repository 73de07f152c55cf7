namespace ALRELIA.GP.Main
{
    /// <summary>Tools → Generate LP Report at the GN01 location: the GN certificates of identification.</summary>
    public class GenerateGNLPCert : GNCertificateGenerationForm
    {
        public GenerateGNLPCert()
        {
            Text = "Generate LP Certificates (GN)";
        }
    }
}
