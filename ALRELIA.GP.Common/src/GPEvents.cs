namespace ALRELIA.GP.Common
{
    /// <summary>
    /// Notifications of the instrument's state for the main window: status changes (calibration,
    /// scanner details, login), a finished calibration, and a laser that would not come on.
    /// Handlers run on the raising thread.
    /// </summary>
    public static class GPEvents
    {
        public static event StatusEventHandler OnStatusChanged;
        public static event StatusEventHandler Calibrated;
        public static event StatusEventHandler LaserWarning;

        public static void RaiseStatusChanged(object sender)
        {
            StatusEventHandler handler = OnStatusChanged;
            if (handler != null)
            {
                handler(sender, System.EventArgs.Empty);
            }
        }

        public static void RaiseCalibrated(object sender)
        {
            StatusEventHandler handler = Calibrated;
            if (handler != null)
            {
                handler(sender, System.EventArgs.Empty);
            }
        }

        public static void RaiseLaserWarning(object sender)
        {
            StatusEventHandler handler = LaserWarning;
            if (handler != null)
            {
                handler(sender, System.EventArgs.Empty);
            }
        }
    }
}
