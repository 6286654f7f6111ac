using p16dbg.Common;
using p16dbg.LogicLayer;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace p16dbg.UI.Windows.Controls
{
    /// <summary>
    /// Shows R0-R15, SPSR and CPSR in hex
    /// </summary>
    public partial class RegistersWindow : DockContent
    {
        public RegistersWindow()
        {
            InitializeComponent();
            for (int idx = 0; idx < RegisterManager.REGISTER_COUNT; idx++)
            {
                string name = idx < 16 ? "R" + idx : idx == 16 ? "SPSR" : "CPSR";
                registersListView.Items.Add(new ListViewItem(new[] { name, "0000" }));
            }
        }

        /// <summary>
        /// Reads the registers on the command worker and shows them
        /// </summary>
        public void RefreshRegisters()
        {
            LowLevelOperations.CommandQueue.Enqueue(new DebugCommand(() =>
            {
                ushort[] values = new ushort[RegisterManager.REGISTER_COUNT];
                for (int idx = 0; idx < values.Length; idx++)
                    values[idx] = DebugLogic.RegisterManagerActual.PeekRegister(idx);
                this.BeginInvoke((MethodInvoker)delegate
                {
                    for (int idx = 0; idx < values.Length; idx++)
                        registersListView.Items[idx].SubItems[1].Text = values[idx].ToString("X4");
                });
            }));
        }
    }
}
