using System;

namespace ALRELIA.GP.Main
{
    /// <summary>
    /// Names the shell action asked for, e.g. "Capture" or "Login".
    /// </summary>
    public class UIEventArgs : EventArgs
    {
        public UIEventArgs(string action)
        {
            Action = action;
        }

        public string Action { get; private set; }
    }
}
