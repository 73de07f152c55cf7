/*
 * Exposes one static save-completed event that any code can subscribe to and raise.
 */
namespace ALRELIA.GP.Main.Features.AllInOne
{
    public class AllInOneEvents
    {
        public static event PostSaveEventHandler OnSaveCompleted;

        public static void RaiseSaveCompleted()
        {
            // Raises only when there are subscribers; handlers get a null sender and null
            // arguments.
            if (OnSaveCompleted != null) OnSaveCompleted(null,null);
        }
    }
}
