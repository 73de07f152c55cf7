namespace ALRELIA.GP.gpConfig
{
    /// <summary>
    /// One row of the AdminSettings table: a named switch the administrator can change.
    /// </summary>
    public class AdminSetting
    {
        public int RecID { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
    }
}
