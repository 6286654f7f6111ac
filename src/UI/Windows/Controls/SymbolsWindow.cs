/*
 * Fills a list view from the debugger's symbol table on demand, one row per symbol, with its value
 * shown as four hex digits.
 */
using p16dbg.LogicLayer;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace p16dbg.UI.Windows.Controls
{
    /// <summary>
    /// Lists the symbols of the loaded program
    /// </summary>
    public partial class SymbolsWindow : DockContent
    {
        public SymbolsWindow()
        {
            InitializeComponent();
        }

        public void SetSymbolInformation()
        {
            symbolsListView.BeginUpdate();
            // Clearing first makes each call replace the rows instead of adding to them.
            symbolsListView.Items.Clear();
            foreach (Symbol symbol in DebugLogic.SymbolicTable)
                symbolsListView.Items.Add(new ListViewItem(new[] { symbol.Name, symbol.Type, symbol.Value.ToString("X4"), symbol.Section }));
            symbolsListView.EndUpdate();
        }
    }
}
