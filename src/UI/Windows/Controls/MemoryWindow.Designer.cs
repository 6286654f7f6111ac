namespace p16dbg.UI.Windows.Controls
{
    partial class MemoryWindow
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
            this.memoryListView = new System.Windows.Forms.ListView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.addressLabel = new System.Windows.Forms.ToolStripLabel();
            this.addressTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // memoryListView
            // 
            this.memoryListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoryListView.Font = new System.Drawing.Font("Courier New", 9F);
            this.memoryListView.FullRowSelect = true;
            this.memoryListView.Name = "memoryListView";
            this.memoryListView.View = System.Windows.Forms.View.Details;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addressLabel,
            this.addressTextBox});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // addressLabel
            // 
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Text = "Address (hex)";
            // 
            // addressTextBox
            // 
            this.addressTextBox.Name = "addressTextBox";
            this.addressTextBox.Size = new System.Drawing.Size(60, 25);
            this.addressTextBox.Text = "0000";
            this.addressTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.addressTextBox_KeyPress);
            // 
            // MemoryWindow
            // 
            this.ClientSize = new System.Drawing.Size(700, 200);
            this.Controls.Add(this.memoryListView);
            this.Controls.Add(this.toolStrip1);
            this.HideOnClose = true;
            this.Name = "MemoryWindow";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockBottom;
            this.TabText = "Memory";
            this.Text = "Memory";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView memoryListView;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel addressLabel;
        private System.Windows.Forms.ToolStripTextBox addressTextBox;
    }
}
