/*
 * Holds a static save-completed event for the verify feature, raised with null sender and
 * arguments.
 */
namespace ALRELIA.GP.Main.Features.Verify
{
    public class VerifyEvents
    {
        public static event PostSaveEventHandler OnSaveCompleted;
        public static void RaiseSaveCompleted()
        {
            if (OnSaveCompleted != null)
                OnSaveCompleted(null, null);
        }
    }
}
