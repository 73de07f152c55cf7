namespace ALRELIA.GP.Main
{
    /// <summary>
    /// Handler of a shell action raised through UIEvents.
    /// </summary>
    public delegate void UIEventHandler(object sender, UIEventArgs e);
}
