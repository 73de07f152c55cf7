using System.Windows.Forms;

namespace ALRELIA.GP.Main.Features
{
    /// <summary>
    /// A screen of the main window: a left panel for the left spine and a right panel for the
    /// work area. The main window asks for the panels each time it shows the feature.
    /// </summary>
    public interface IFeature
    {
        void Activate();
        void DeActivate();
        Control GetLeftControl();
        Control GetRightControl();
    }
}
