namespace ALRELIA.GP.Main.Features.Capture
{
    /// <summary>
    /// Static notification that a save on the capture screen has completed.
    /// </summary>
    public class CaptureEvents
    {
        public static event PostSaveEventHandler OnSaveCompleted;
        public static void RaiseSaveCompleted()
        {
            if (OnSaveCompleted != null)
                OnSaveCompleted(null, null);
        }
    }
}
