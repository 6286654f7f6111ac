/*
 * Hosts a DebuggerTextArea as the document tab and exposes it to the code that fills and drives
 * it.
 */
using WeifenLuo.WinFormsUI.Docking;

namespace p16dbg.UI.Windows.Controls
{
    /// <summary>
    /// The source code window
    /// </summary>
    public partial class DebugWindow : DockContent
    {
        public DebugWindow()
        {
            InitializeComponent();
        }

        public DebuggerTextArea DebuggerTextArea
        {
            get { return debuggerTextArea; }
        }
    }
}
