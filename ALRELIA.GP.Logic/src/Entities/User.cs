namespace ALRELIA.GP.Logic.Entities
{
    /// <summary>
    /// A row of table Users; ContextManager.CurrentUser is the one logged in.
    /// </summary>
    public class User
    {
        public string LoginName { get; set; }
        public bool IsWindows { get; set; }
        public bool IsActive { get; set; }
        public string UserLevelCode { get; set; }
        public string FullName { get; set; }
        public string Password { get; set; }
    }
}
