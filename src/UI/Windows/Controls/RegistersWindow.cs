/*
 * Keeps one row per register index whose second column shows the value in hex. Values reach the
 * rows only through the RegisterChanged event, which may fire on another thread and is posted to
 * the UI thread. RefreshRegisters only queues reads on the command worker.
 */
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
                // Indices 0 to 15 become R0 to R15, 16 becomes SPSR and any later index CPSR.
                string name = idx < 16 ? "R" + idx : idx == 16 ? "SPSR" : "CPSR";
                registersListView.Items.Add(new ListViewItem(new[] { name, "0000" }));
            }
            DebugLogic.RegisterManagerNormal.RegisterChanged += RegisterManagerNormal_RegisterChanged;
        }

        /// <summary>
        /// Reads the registers on the command worker; each read reaches the window as a change
        /// </summary>
        public void RefreshRegisters()
        {
            LowLevelOperations.CommandQueue.Enqueue(new DebugCommand(() =>
            {
                for (int idx = 0; idx < RegisterManager.REGISTER_COUNT; idx++)
                    DebugLogic.RegisterManagerActual.PeekRegister(idx);
            }));
        }

        private void RegisterManagerNormal_RegisterChanged(int regIdx, ushort newValue)
        {
            // BeginInvoke needs a window handle, so a change that arrives before the handle exists
            // is dropped and the row keeps its old text.
            if (!IsHandleCreated)
                return;
            this.BeginInvoke((MethodInvoker)delegate
            {
                // The row index is the register index, because the constructor added the rows in
                // that order; X4 pads to four digits, so 5 shows as 0005.
                registersListView.Items[regIdx].SubItems[1].Text = newValue.ToString("X4");
            });
        }
    }
}
