namespace ALRELIA.GP.Main.Features.Wizard
{
    /// <summary>
    /// Interface for UserControls giving external access to
    /// the next and previous wizard steps.
    /// </summary>
    internal interface IWizardControl
    {
        /// <summary>
        /// Implementers decide what happens past the last or before the first step; the interface
        /// gives no way to report it.
        /// </summary>
        void NextControl();

        void PreviousControl();
    }
}
