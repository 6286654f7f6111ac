using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace p16dbg.UI.Windows.Controls
{
    /// <summary>
    /// Shows the CPSR flags M, I, N, V, C and Z
    /// </summary>
    public partial class FlagsWindow : DockContent
    {
        public FlagsWindow()
        {
            InitializeComponent();
            foreach (string flag in new[] { "M", "I", "N", "V", "C", "Z" })
                flagsListView.Items.Add(new ListViewItem(new[] { flag, "0" }) { Name = flag });
        }

        public FlagsListView ListView
        {
            get { return flagsListView; }
        }
    }

    /// <summary>
    /// A list of flags whose cells are reached by flag name and column
    /// </summary>
    public class FlagsListView : ListView
    {
        public string this[string flag, int column]
        {
            get { return Items[flag].SubItems[column].Text; }
            set { Items[flag].SubItems[column].Text = value; }
        }
    }
}
