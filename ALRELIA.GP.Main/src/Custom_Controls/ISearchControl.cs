using System.Drawing;

namespace ALRELIA.GP.Main.Custom_Controls
{
    /// <summary>
    /// What the capture and repair screens use of their embedded SearchControl.
    /// </summary>
    public interface ISearchControl
    {
        void Initialize(SearchControl.SearchControlCallbackType _searchCallbackDelegate);
        void Reset();
        void Enable(bool enable);
        void setImage_Zero(Bitmap b);
        void setImage_180(Bitmap b);
        bool Search();
    }
}
