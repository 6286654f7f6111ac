/*
 * An owner-drawn list box shows the source lines. Its margin shows breakpoint circles, and it
 * highlights the line the PC points at. Changes to the PC register and breakpoints reach it
 * through DebugLogic events: a PC change moves the highlight and scrolls, while a breakpoint
 * change repaints. Clicks in the margin add or remove breakpoints through the breakpoint manager.
 * Items must be LineInformation objects, one per source line in order, because breakpoint lines
 * index Items directly.
 */
using p16dbg.LogicLayer;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace p16dbg.UI.Windows.Controls
{
    /// <summary>
    /// The source lines, with a margin for breakpoints and a mark on the line at the PC
    /// </summary>
    public class DebuggerTextArea : ListBox
    {
        /// <summary>
        /// The margin width is in pixels. Clicks left of it toggle breakpoints, text is drawn to
        /// its right, and the horizontal extent adds it.
        /// </summary>
        private const int MARGIN_WIDTH = 18;

        /// <summary>
        /// A source line and the breakpoint on it
        /// </summary>
        public class LineInformation
        {
            public string Line;
            public BreakPoint BreakPoint;
            /// <summary>
            /// A value of -1 means no breakpoint slot is linked.
            /// </summary>
            public int BreakPointIdx = -1;

            public LineInformation(string line)
            {
                Line = line;
            }

            public override string ToString()
            {
                return Line;
            }
        }

        /// <summary>
        /// The line at the PC, or -1
        /// </summary>
        public int PcLineIndex { get; private set; } = -1;

        public DebuggerTextArea()
        {
            // With a fixed owner-draw mode, every row is painted by OnDrawItem at ItemHeight.
            DrawMode = DrawMode.OwnerDrawFixed;
            HorizontalScrollbar = true;
            // When false, the list fills its docked area instead of shrinking to a whole number of
            // rows.
            IntegralHeight = false;
            ItemHeight = Font.Height;
            // The handler marshals to the UI thread with BeginInvoke.
            DebugLogic.RegisterManagerNormal.RegisterChanged += RegisterManagerNormal_RegisterChanged;
            DebugLogic.BreakPointManager.BreakPointsChanged += Invalidate;
        }

        /// <summary>
        /// The selected line, or -1
        /// </summary>
        public int RunToSelectedIndex
        {
            get { return SelectedIndex; }
        }

        public void Clear()
        {
            Items.Clear();
            PcLineIndex = -1;
        }

        public void LineInformationAddBreakPoint(int idx, BreakPoint breakPoint)
        {
            // A breakpoint Line at or beyond Items.Count throws here.
            LineInformation lineInformation = (LineInformation)Items[breakPoint.Line];
            lineInformation.BreakPoint = breakPoint;
            lineInformation.BreakPointIdx = idx;
        }

        /// <summary>
        /// Fits the horizontal extent to the longest line
        /// </summary>
        public void UpdateHScroll()
        {
            int width = 0;
            foreach (object item in Items)
                width = Math.Max(width, TextRenderer.MeasureText(item.ToString(), Font).Width);
            // If the longest line measures 300 pixels, the extent becomes 318.
            HorizontalExtent = MARGIN_WIDTH + width;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            ItemHeight = Font.Height;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
                return;
            LineInformation lineInformation = (LineInformation)Items[e.Index];
            bool selected = (e.State & DrawItemState.Selected) != 0;
            // The PC line stays yellow even when selected, and keeps ForeColor for its text.
            Color back = e.Index == PcLineIndex ? Color.Yellow : selected ? SystemColors.Highlight : BackColor;
            Color fore = selected && e.Index != PcLineIndex ? SystemColors.HighlightText : ForeColor;
            using (Brush brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, e.Bounds);
            BreakPoint breakPoint = lineInformation.BreakPoint;
            if (breakPoint != null && !breakPoint.Killed)
            {
                // This is an 11-pixel circle, 3 pixels in from the left and centered vertically.
                // For a 15-pixel row it starts at Y + 2.
                Rectangle mark = new Rectangle(e.Bounds.X + 3, e.Bounds.Y + (e.Bounds.Height - 11) / 2, 11, 11);
                if (breakPoint.Enabled)
                    e.Graphics.FillEllipse(Brushes.Red, mark);
                else
                    e.Graphics.DrawEllipse(Pens.Red, mark);
            }
            // NoPrefix draws '&' literally instead of as a mnemonic underline.
            TextRenderer.DrawText(e.Graphics, lineInformation.Line.Replace("\t", "    "), Font,
                new Point(e.Bounds.X + MARGIN_WIDTH, e.Bounds.Y), fore, TextFormatFlags.NoPrefix);
        }

        /// <summary>
        /// A click in the margin of a breakable line sets a breakpoint there, or removes it
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int lineIdx = IndexFromPoint(e.Location);
            // Clicks right of the margin only select. Clicks below the last line give -1.
            if (e.X >= MARGIN_WIDTH || lineIdx < 0)
                return;
            ToggleBreakPoint(lineIdx);
        }

        public void ToggleBreakPoint(int lineIdx)
        {
            LineInformation lineInformation = (LineInformation)Items[lineIdx];
            // A killed breakpoint counts as none, so clicking that line adds a new one.
            if (lineInformation.BreakPoint != null && !lineInformation.BreakPoint.Killed)
            {
                lineInformation.BreakPoint = null;
                DebugLogic.BreakPointManager.RemoveBreakPointByIdx(lineInformation.BreakPointIdx);
                return;
            }
            if (!DebugLogic.BreakableLines.Contains(lineIdx))
                return;
            int idx = DebugLogic.BreakPointManager.AddBreakPoint(DebugLogic.CodeAddressTranslation[lineIdx], lineIdx);
            // A negative slot index means no slot is free.
            if (idx < 0)
            {
                LowLevelOperations.OnDiagnosticMessageReceived("No breakpoint left: the target has " + BreakPointManager.MAX_BREAKPOINTS);
                return;
            }
            LineInformationAddBreakPoint(idx, DebugLogic.BreakPointManager.PeekBreakPoint(idx));
            Invalidate();
        }

        private void RegisterManagerNormal_RegisterChanged(int regIdx, ushort newValue)
        {
            // BeginInvoke needs a window handle, so changes before the handle exists are dropped.
            if (regIdx != RegisterManager.PC_REGISTER || !IsHandleCreated)
                return;
            this.BeginInvoke((MethodInvoker)delegate
            {
                int lineIdx;
                // A PC with no mapped source line removes the highlight.
                PcLineIndex = DebugLogic.AddressCodeTranslation.TryGetValue(newValue, out lineIdx) ? lineIdx : -1;
                // Brings the PC line into view
                int visible = Math.Max(1, ClientSize.Height / ItemHeight);
                if (PcLineIndex >= 0 && (PcLineIndex < TopIndex || PcLineIndex >= TopIndex + visible))
                    TopIndex = Math.Max(0, PcLineIndex - visible / 2);
                Invalidate();
            });
        }
    }
}
