/*
 * Shows every breakpoint slot that is not killed as a checked or unchecked row and passes
 * check-box edits back to the breakpoint manager. The whole list is rebuilt on each
 * BreakPointsChanged event. The shared filling flag keeps rebuilds and edits from feeding back
 * into each other.
 */
using p16dbg.LogicLayer;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace p16dbg.UI.Windows.Controls
{
    /// <summary>
    /// Lists the breakpoints; the check box enables or disables each
    /// </summary>
    public partial class BreakPointWindow : DockContent
    {
        // Set while the list is filled, so that the check boxes set then are not taken as edits
        private bool filling;

        public BreakPointWindow()
        {
            InitializeComponent();
            // Subscribing here means the list is filled on the first change event, not in the
            // constructor.
            DebugLogic.BreakPointManager.BreakPointsChanged += FillList;
        }

        private void FillList()
        {
            if (filling)
                return;
            filling = true;
            breakPointsListView.BeginUpdate();
            breakPointsListView.Items.Clear();
            // Each slot index is walked, so killed slots leave gaps. For example, slots 0 and 2
            // can be listed while slot 1 is skipped.
            for (int idx = 0; idx < BreakPointManager.MAX_BREAKPOINTS; idx++)
            {
                BreakPoint breakPoint = DebugLogic.BreakPointManager.PeekBreakPoint(idx);
                if (breakPoint.Killed)
                    continue;
                ListViewItem item = new ListViewItem(new[] { breakPoint.Address.ToString("X4"), (breakPoint.Line + 1).ToString() });
                item.Checked = breakPoint.Enabled;
                // The slot index travels in Tag so ItemChecked can address the same slot.
                item.Tag = idx;
                breakPointsListView.Items.Add(item);
            }
            breakPointsListView.EndUpdate();
            filling = false;
        }

        private void breakPointsListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (filling)
                return;
            filling = true;
            // If this call raises BreakPointsChanged, FillList sees filling set and skips the
            // rebuild while the check event is still running.
            DebugLogic.BreakPointManager.EnableBreakPoint((int)e.Item.Tag, e.Item.Checked);
            filling = false;
        }
    }
}
