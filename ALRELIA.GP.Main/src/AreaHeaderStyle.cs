namespace ALRELIA.GP.Main
{
    /// <summary>
    /// Used to format AreaHeader controls based on resolution.
    /// </summary>
    public enum AreaHeaderStyle
    {
        /// <summary>
        /// Large is zero, so a field of this type that is never assigned formats headers as Large.
        /// </summary>
        Large = 0,
        Small = 1
    }
}
