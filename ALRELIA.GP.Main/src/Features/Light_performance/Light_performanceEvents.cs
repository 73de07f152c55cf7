/*
 * Holds a static save-completed event for the light-performance feature, raised with null sender
 * and arguments.
 */
namespace ALRELIA.GP.Main.Features.Light_performance
{
    public class Light_performanceEvents
    {
        public static event PostSaveEventHandler OnSaveCompleted;
        public static void RaiseSaveCompleted()
        {
            if (OnSaveCompleted != null)
                OnSaveCompleted(null, null);
        }
    }
}
