// A plain stand-in for the DockPanelSuite theme packages, which are not served (only the bare
// DockPanelSuite 3.1.1 is). It reuses the library's built-in factories except two: the pane strip
// paints one plain tab per content, and the auto-hide strip is kept at zero size (under Mono the
// built-in one covers the whole DockPanel, as a Region is not honoured there).
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class PlainTheme : ThemeBase
    {
        public PlainTheme()
        {
            // The built-in factories are only reachable through a DockPanel's own default theme.
            using (var panel = new DockPanel())
            {
                DockPanelExtender builtIn = panel.Theme.Extender;
                Extender.DockPaneFactory = builtIn.DockPaneFactory;
                Extender.DockPaneSplitterControlFactory = builtIn.DockPaneSplitterControlFactory;
                Extender.WindowSplitterControlFactory = builtIn.WindowSplitterControlFactory;
                Extender.FloatWindowFactory = builtIn.FloatWindowFactory;
                Extender.DockWindowFactory = builtIn.DockWindowFactory;
                Extender.DockPaneCaptionFactory = builtIn.DockPaneCaptionFactory;
                Extender.AutoHideWindowFactory = builtIn.AutoHideWindowFactory;
                Extender.PaneIndicatorFactory = builtIn.PaneIndicatorFactory;
                Extender.PanelIndicatorFactory = builtIn.PanelIndicatorFactory;
                Extender.DockOutlineFactory = builtIn.DockOutlineFactory;
                Extender.DockIndicatorFactory = builtIn.DockIndicatorFactory;
            }
            Extender.DockPaneStripFactory = new PlainStripFactory();
            Extender.AutoHideStripFactory = new NoAutoHideStripFactory();
        }

        private class PlainStripFactory : DockPanelExtender.IDockPaneStripFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) => new PlainStrip(pane);
        }

        private class NoAutoHideStripFactory : DockPanelExtender.IAutoHideStripFactory
        {
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) => new NoAutoHideStrip(panel);
        }

        // One tab per content, laid out left to right; all tabs shrink evenly when they do not fit.
        private class PlainStrip : DockPaneStripBase
        {
            private const int TextPadding = 12;

            public PlainStrip(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                         ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            }

            protected override int MeasureHeight() => Font.Height + 8;

            protected override void EnsureTabVisible(IDockContent content) => Invalidate();

            protected override void OnRefreshChanges() => Invalidate();

            protected override int HitTest(Point point)
            {
                for (int i = 0; i < Tabs.Count; i++)
                {
                    if (GetTabRectangle(i).Contains(point))
                        return i;
                }
                return -1;
            }

            protected override Rectangle GetTabBounds(Tab tab) => GetTabRectangle(Tabs.IndexOf(tab));

            // Screen outline shown while a content is dragged over this strip: the whole pane.
            public override GraphicsPath GetOutline(int index)
            {
                var path = new GraphicsPath();
                path.AddRectangle(DockPane.RectangleToScreen(DockPane.ClientRectangle));
                return path;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.Control);
                for (int i = 0; i < Tabs.Count; i++)
                {
                    Rectangle r = GetTabRectangle(i);
                    bool selected = Tabs[i].Content == DockPane.ActiveContent;
                    e.Graphics.FillRectangle(selected ? SystemBrushes.Window : SystemBrushes.Control, r);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    // Left-aligned: Mono clips centred text on both sides when a shrunk tab is too narrow.
                    Rectangle text = Rectangle.FromLTRB(r.Left + TextPadding / 2, r.Top, r.Right - 2, r.Bottom);
                    TextRenderer.DrawText(e.Graphics, GetTabText(i), Font, text, SystemColors.ControlText,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine |
                        TextFormatFlags.EndEllipsis | TextFormatFlags.NoPadding);
                }
            }

            private string GetTabText(int index) => Tabs[index].Content.DockHandler.TabText ?? "";

            private int GetTextWidth(int index) => TextRenderer.MeasureText(GetTabText(index), Font, Size.Empty, TextFormatFlags.NoPadding).Width + TextPadding;

            private Rectangle GetTabRectangle(int index)
            {
                if (index < 0 || index >= Tabs.Count)
                    return Rectangle.Empty;
                int total = 0;
                for (int i = 0; i < Tabs.Count; i++)
                    total += GetTextWidth(i);
                if (total > ClientSize.Width)
                {
                    int even = ClientSize.Width / Tabs.Count;
                    return new Rectangle(index * even, 0, even, ClientSize.Height);
                }
                int x = 0;
                for (int i = 0; i < index; i++)
                    x += GetTextWidth(i);
                return new Rectangle(x, 0, GetTextWidth(index), ClientSize.Height);
            }
        }

        // Shows no auto-hide tabs and keeps a zero size, so it never covers the panes.
        private class NoAutoHideStrip : AutoHideStripBase
        {
            public NoAutoHideStrip(DockPanel panel) : base(panel)
            {
            }

            protected override int MeasureHeight() => 0;

            protected override IDockContent HitTest(Point point) => null;

            protected override Rectangle GetTabBounds(Tab tab) => Rectangle.Empty;

            protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
            {
                base.SetBoundsCore(x, y, 0, 0, specified);
            }
        }
    }
}
