namespace ALRELIA.GP.Main.Features.Repair
{
    /// <summary>
    /// Static notification that a save on the repair screen has completed.
    /// </summary>
    public class RepairEvents
    {
        public static event PostSaveEventHandler OnSaveCompleted;
        public static void RaiseSaveCompleted()
        {
            if (OnSaveCompleted != null)
                OnSaveCompleted(null, null);
        }
    }
}
