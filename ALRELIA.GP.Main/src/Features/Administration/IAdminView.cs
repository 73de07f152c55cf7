namespace ALRELIA.GP.Main.Features.Administration
{
    /// <summary>
    /// A page of the administration screen: saves its settings and is told when it is left.
    /// </summary>
    public interface IAdminView
    {
        void OnLeave();

        void Save();
    }
}
