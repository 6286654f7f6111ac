using p16dbg.Common;
using p16dbg.LogicLayer;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace p16dbg.UI.Windows.Controls
{
    /// <summary>
    /// Shows rows of 16 bytes of the target's memory from an address typed in hex
    /// </summary>
    public partial class MemoryWindow : DockContent
    {
        private const int ROWS = 16;
        private const int ROW_LENGTH = 16;

        private ushort startAddress;

        public MemoryWindow()
        {
            InitializeComponent();
            memoryListView.Columns.Add("Address", 70);
            for (int col = 0; col < ROW_LENGTH; col++)
                memoryListView.Columns.Add(col.ToString("X2"), 30);
        }

        /// <summary>
        /// Reads the memory on the command worker and shows it; "--" marks a byte that is not
        /// valid
        /// </summary>
        public void RefreshContents()
        {
            ushort address = startAddress;
            LowLevelOperations.CommandQueue.Enqueue(new DebugCommand(() =>
            {
                List<ValueChecked> data = LowLevelOperations.ReadMemory(address, ROWS * ROW_LENGTH);
                this.BeginInvoke((MethodInvoker)delegate
                {
                    memoryListView.BeginUpdate();
                    memoryListView.Items.Clear();
                    for (int row = 0; row < ROWS; row++)
                    {
                        string[] cells = new string[ROW_LENGTH + 1];
                        cells[0] = ((ushort)(address + row * ROW_LENGTH)).ToString("X4");
                        for (int col = 0; col < ROW_LENGTH; col++)
                        {
                            ValueChecked value = data[row * ROW_LENGTH + col];
                            cells[col + 1] = value.isValid ? value.value.ToString("X2") : "--";
                        }
                        memoryListView.Items.Add(new ListViewItem(cells));
                    }
                    memoryListView.EndUpdate();
                });
            }));
        }

        private void addressTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter shows the typed address; a text that is not hex leaves the view as it is
            ushort address;
            if (e.KeyChar == (char)Keys.Enter && ushort.TryParse(addressTextBox.Text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out address))
            {
                startAddress = address;
                RefreshContents();
            }
        }
    }
}
