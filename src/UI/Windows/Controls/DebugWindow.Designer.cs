namespace p16dbg.UI.Windows.Controls
{
    partial class DebugWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.debuggerTextArea = new p16dbg.UI.Windows.Controls.DebuggerTextArea();
            this.SuspendLayout();
            // 
            // debuggerTextArea
            // 
            this.debuggerTextArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.debuggerTextArea.Name = "debuggerTextArea";
            // 
            // DebugWindow
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.debuggerTextArea);
            this.HideOnClose = true;
            this.Name = "DebugWindow";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.Document;
            this.TabText = "Source";
            this.Text = "Source";
            this.ResumeLayout(false);

        }

        #endregion

        private p16dbg.UI.Windows.Controls.DebuggerTextArea debuggerTextArea;
    }
}
