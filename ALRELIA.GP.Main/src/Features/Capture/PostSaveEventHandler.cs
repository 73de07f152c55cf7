namespace ALRELIA.GP.Main.Features.Capture
{
    /// <summary>
    /// Capture module post save event handler delegate.
    /// </summary>
    /// <param name="sender">Sending object.</param>
    /// <param name="e">Event arguments.</param>
    public delegate void PostSaveEventHandler(object sender, System.EventArgs e);
}
