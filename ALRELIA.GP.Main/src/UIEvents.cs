namespace ALRELIA.GP.Main
{
    /// <summary>
    /// Static hub through which the shell's controls ask the main window for an action. Handlers
    /// run at once on the raising thread, so a raise returns only after the action is done and a
    /// handler may raise again.
    /// </summary>
    public static class UIEvents
    {
        public static event UIEventHandler OnUIEevent;

        public static void RaiseUIEvent(string action)
        {
            UIEventHandler handler = OnUIEevent;
            if (handler != null)
                handler(null, new UIEventArgs(action));
        }
    }
}
