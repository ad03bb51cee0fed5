// Part of the stand-in for the DockPanelSuite.ThemeVS2005 package (see VS2005Theme.cs):
// a plain tab strip, one tab per content with its TabText, the active one marked.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>
    /// 简单的标签栏: 点击激活与中键关闭由基类处理
    /// </summary>
    internal class VS2005DockPaneStrip : DockPaneStripBase
    {
        private const int TabPadding = 12;

        public VS2005DockPaneStrip(DockPane pane) : base(pane)
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }

        protected override int MeasureHeight()
        {
            return Font.Height + 8;
        }

        /// <summary>
        /// 从左到右排列标签
        /// </summary>
        private void LayoutTabs()
        {
            // Each tab is as wide as its text plus padding with no upper bound, so tabs past the
            // strip's width are clipped. The library's own VS2005 strip instead shrinks or scrolls
            // its tabs to fit, and draws close and window-list buttons, which this stub lacks.
            int x = 0;
            foreach (Tab tab in Tabs)
            {
                int width = TextRenderer.MeasureText(tab.Content.DockHandler.TabText ?? "", Font).Width + TabPadding;
                tab.Rectangle = new Rectangle(x, 0, width, Height);
                x += width;
            }
        }

        protected override Rectangle GetTabBounds(Tab tab)
        {
            LayoutTabs();
            return tab.Rectangle ?? Rectangle.Empty;
        }

        protected override int HitTest(Point point)
        {
            LayoutTabs();
            for (int i = 0; i < Tabs.Count; i++)
            {
                if (Tabs[i].Rectangle.Value.Contains(point))
                {
                    return i;
                }
            }
            return -1;
        }

        protected override void EnsureTabVisible(IDockContent content)
        {
            // Tabs are never scrolled out of view.
        }

        public override GraphicsPath GetOutline(int index)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(RectangleToScreen(GetTabBounds(Tabs[index])));
            return path;
        }

        protected override void OnRefreshChanges()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(SystemColors.Control);
            LayoutTabs();
            foreach (Tab tab in Tabs)
            {
                Rectangle rect = tab.Rectangle.Value;
                bool bActive = DockPane.ActiveContent == tab.Content;
                if (bActive)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Window, rect);
                }
                e.Graphics.DrawRectangle(SystemPens.ControlDark, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                using (Font font = new Font(Font, bActive ? FontStyle.Bold : FontStyle.Regular))
                {
                    TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, font, rect, SystemColors.ControlText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                }
            }
        }
    }
}
