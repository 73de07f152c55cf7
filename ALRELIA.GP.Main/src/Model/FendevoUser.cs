/*
 * Plain data holder pairing a login name with an active flag.
 */
namespace ALRELIA.GP.Main.Model
{
    public class FendevoUser
    {
        public string LoginName { get; set; }
        public bool IsActive { get; set; }
    }
}
