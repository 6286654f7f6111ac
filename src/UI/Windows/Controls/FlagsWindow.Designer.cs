namespace p16dbg.UI.Windows.Controls
{
    partial class FlagsWindow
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
            this.flagsListView = new p16dbg.UI.Windows.Controls.FlagsListView();
            this.flagColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.valueColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // flagsListView
            // 
            this.flagsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.flagColumnHeader,
            this.valueColumnHeader});
            this.flagsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flagsListView.FullRowSelect = true;
            this.flagsListView.GridLines = true;
            this.flagsListView.Name = "flagsListView";
            this.flagsListView.View = System.Windows.Forms.View.Details;
            // 
            // flagColumnHeader
            // 
            this.flagColumnHeader.Text = "Flag";
            this.flagColumnHeader.Width = 50;
            // 
            // valueColumnHeader
            // 
            this.valueColumnHeader.Text = "Value";
            this.valueColumnHeader.Width = 50;
            // 
            // FlagsWindow
            // 
            this.ClientSize = new System.Drawing.Size(180, 200);
            this.Controls.Add(this.flagsListView);
            this.HideOnClose = true;
            this.Name = "FlagsWindow";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockRight;
            this.TabText = "Flags";
            this.Text = "Flags";
            this.ResumeLayout(false);

        }

        #endregion

        private p16dbg.UI.Windows.Controls.FlagsListView flagsListView;
        private System.Windows.Forms.ColumnHeader flagColumnHeader;
        private System.Windows.Forms.ColumnHeader valueColumnHeader;
    }
}
