namespace p16dbg.UI.Windows.Controls
{
    partial class BreakPointWindow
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
            this.breakPointsListView = new System.Windows.Forms.ListView();
            this.addressColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.lineColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // breakPointsListView
            // 
            this.breakPointsListView.CheckBoxes = true;
            this.breakPointsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.addressColumnHeader,
            this.lineColumnHeader});
            this.breakPointsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.breakPointsListView.FullRowSelect = true;
            this.breakPointsListView.Name = "breakPointsListView";
            this.breakPointsListView.View = System.Windows.Forms.View.Details;
            this.breakPointsListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.breakPointsListView_ItemChecked);
            // 
            // addressColumnHeader
            // 
            this.addressColumnHeader.Text = "Address";
            this.addressColumnHeader.Width = 80;
            // 
            // lineColumnHeader
            // 
            this.lineColumnHeader.Text = "Line";
            this.lineColumnHeader.Width = 60;
            // 
            // BreakPointWindow
            // 
            this.ClientSize = new System.Drawing.Size(300, 200);
            this.Controls.Add(this.breakPointsListView);
            this.HideOnClose = true;
            this.Name = "BreakPointWindow";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockBottom;
            this.TabText = "Breakpoints";
            this.Text = "Breakpoints";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView breakPointsListView;
        private System.Windows.Forms.ColumnHeader addressColumnHeader;
        private System.Windows.Forms.ColumnHeader lineColumnHeader;
    }
}
