using System.Drawing;
using System.Windows.Forms;

namespace ALRELIA.GP.Main
{
    /// <summary>
    /// Header bar of a left or right panel: a ToolStrip painted in one colour, dark for a Large
    /// header and light for a Small one.
    /// </summary>
    public class HeaderStrip : ToolStrip
    {
        private AreaHeaderStyle headerStyle;

        public HeaderStrip()
        {
            Renderer = new HeaderRenderer();
            HeaderStyle = AreaHeaderStyle.Large;
        }

        public AreaHeaderStyle HeaderStyle
        {
            get { return headerStyle; }
            set
            {
                headerStyle = value;
                BackColor = value == AreaHeaderStyle.Large ? Color.FromArgb(58, 84, 124) : Color.FromArgb(214, 222, 234);
                Invalidate();
            }
        }

        private class HeaderRenderer : ToolStripSystemRenderer
        {
            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                using (SolidBrush brush = new SolidBrush(e.ToolStrip.BackColor))
                {
                    e.Graphics.FillRectangle(brush, e.AffectedBounds);
                }
            }

            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
            }
        }
    }
}
