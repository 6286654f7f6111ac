namespace p16dbg.UI.Windows.Controls
{
    partial class RegistersWindow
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
            this.registersListView = new System.Windows.Forms.ListView();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.valueColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // registersListView
            // 
            this.registersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader,
            this.valueColumnHeader});
            this.registersListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.registersListView.FullRowSelect = true;
            this.registersListView.GridLines = true;
            this.registersListView.Name = "registersListView";
            this.registersListView.View = System.Windows.Forms.View.Details;
            // 
            // nameColumnHeader
            // 
            this.nameColumnHeader.Text = "Register";
            this.nameColumnHeader.Width = 70;
            // 
            // valueColumnHeader
            // 
            this.valueColumnHeader.Text = "Value";
            this.valueColumnHeader.Width = 70;
            // 
            // RegistersWindow
            // 
            this.ClientSize = new System.Drawing.Size(180, 400);
            this.Controls.Add(this.registersListView);
            this.HideOnClose = true;
            this.Name = "RegistersWindow";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockRight;
            this.TabText = "Registers";
            this.Text = "Registers";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView registersListView;
        private System.Windows.Forms.ColumnHeader nameColumnHeader;
        private System.Windows.Forms.ColumnHeader valueColumnHeader;
    }
}
