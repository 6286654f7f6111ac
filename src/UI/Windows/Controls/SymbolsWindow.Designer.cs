namespace p16dbg.UI.Windows.Controls
{
    partial class SymbolsWindow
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
            this.symbolsListView = new System.Windows.Forms.ListView();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.typeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.valueColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.sectionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // symbolsListView
            // 
            this.symbolsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader,
            this.typeColumnHeader,
            this.valueColumnHeader,
            this.sectionColumnHeader});
            this.symbolsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.symbolsListView.FullRowSelect = true;
            this.symbolsListView.Name = "symbolsListView";
            this.symbolsListView.View = System.Windows.Forms.View.Details;
            // 
            // nameColumnHeader
            // 
            this.nameColumnHeader.Text = "Name";
            this.nameColumnHeader.Width = 100;
            // 
            // typeColumnHeader
            // 
            this.typeColumnHeader.Text = "Type";
            this.typeColumnHeader.Width = 70;
            // 
            // valueColumnHeader
            // 
            this.valueColumnHeader.Text = "Value";
            this.valueColumnHeader.Width = 60;
            // 
            // sectionColumnHeader
            // 
            this.sectionColumnHeader.Text = "Section";
            this.sectionColumnHeader.Width = 70;
            // 
            // SymbolsWindow
            // 
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.symbolsListView);
            this.HideOnClose = true;
            this.Name = "SymbolsWindow";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
            this.TabText = "Symbols";
            this.Text = "Symbols";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView symbolsListView;
        private System.Windows.Forms.ColumnHeader nameColumnHeader;
        private System.Windows.Forms.ColumnHeader typeColumnHeader;
        private System.Windows.Forms.ColumnHeader valueColumnHeader;
        private System.Windows.Forms.ColumnHeader sectionColumnHeader;
    }
}
