namespace p16dbg.UI.Windows.UserInterface
{
    partial class UserInterface
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserInterface));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ficheiroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.continueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runToCursorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.stepOverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stepIntoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.resetAoCPUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.irqToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.memóriaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.breakpointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flagsDoProcessadorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabelaDeSímbolosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.janelaDeDebugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.dockPanel1 = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.connComCombo = new System.Windows.Forms.ToolStripComboBox();
            this.connComToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.ipTextFieldControl = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.portTextFieldControl = new System.Windows.Forms.ToolStripTextBox();
            this.connSocketToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.loadToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.reloadToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.stopToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.cpuRstButton = new System.Windows.Forms.ToolStripButton();
            this.irqToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.stepIntoToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.stepOverToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.runToCursorToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.continueToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.debugWindowToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.breakpointsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.symbolsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.registersToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.memoryToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.flagsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1.SuspendLayout();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ficheiroToolStripMenuItem,
            this.debugToolStripMenuItem,
            this.verToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1135, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ficheiroToolStripMenuItem
            // 
            this.ficheiroToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.reloadToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem});
            this.ficheiroToolStripMenuItem.Name = "ficheiroToolStripMenuItem";
            this.ficheiroToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.ficheiroToolStripMenuItem.Text = "&File";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.Open;
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.L)));
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.loadToolStripMenuItem.Text = "&Load...";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStrip_Click);
            // 
            // reloadToolStripMenuItem
            // 
            this.reloadToolStripMenuItem.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.Reopen;
            this.reloadToolStripMenuItem.Name = "reloadToolStripMenuItem";
            this.reloadToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.R)));
            this.reloadToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.reloadToolStripMenuItem.Text = "&Reload";
            this.reloadToolStripMenuItem.Click += new System.EventHandler(this.reloadToolStrip_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(144, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Q)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.exitToolStripMenuItem.Text = "&Quit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // debugToolStripMenuItem
            // 
            this.debugToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.continueToolStripMenuItem,
            this.runToCursorToolStripMenuItem,
            this.toolStripMenuItem2,
            this.stepOverToolStripMenuItem,
            this.stepIntoToolStripMenuItem,
            this.toolStripSeparator5,
            this.resetAoCPUToolStripMenuItem,
            this.irqToolStripMenuItem,
            this.stopToolStripMenuItem});
            this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
            this.debugToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.debugToolStripMenuItem.Text = "&Debug";
            // 
            // continueToolStripMenuItem
            // 
            this.continueToolStripMenuItem.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.Run_16x;
            this.continueToolStripMenuItem.Name = "continueToolStripMenuItem";
            this.continueToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.continueToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.continueToolStripMenuItem.Text = "&Continue";
            this.continueToolStripMenuItem.Click += new System.EventHandler(this.continueToolStrip_Click);
            // 
            // runToCursorToolStripMenuItem
            // 
            this.runToCursorToolStripMenuItem.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.RunToCursor;
            this.runToCursorToolStripMenuItem.Name = "runToCursorToolStripMenuItem";
            this.runToCursorToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.runToCursorToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.runToCursorToolStripMenuItem.Text = "R&un to cursor";
            this.runToCursorToolStripMenuItem.Click += new System.EventHandler(this.runToCursorToolStrip_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(161, 6);
            // 
            // stepOverToolStripMenuItem
            // 
            this.stepOverToolStripMenuItem.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.StepOver_16x;
            this.stepOverToolStripMenuItem.Name = "stepOverToolStripMenuItem";
            this.stepOverToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.stepOverToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.stepOverToolStripMenuItem.Text = "Step &over";
            this.stepOverToolStripMenuItem.Click += new System.EventHandler(this.stepOverToolStrip_Click);
            // 
            // stepIntoToolStripMenuItem
            // 
            this.stepIntoToolStripMenuItem.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.StepIn_16x;
            this.stepIntoToolStripMenuItem.Name = "stepIntoToolStripMenuItem";
            this.stepIntoToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.stepIntoToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.stepIntoToolStripMenuItem.Text = "Step &into";
            this.stepIntoToolStripMenuItem.Click += new System.EventHandler(this.stepIntoToolStrip_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(161, 6);
            // 
            // resetAoCPUToolStripMenuItem
            // 
            this.resetAoCPUToolStripMenuItem.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.CPU_16x;
            this.resetAoCPUToolStripMenuItem.Name = "resetAoCPUToolStripMenuItem";
            this.resetAoCPUToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.resetAoCPUToolStripMenuItem.Text = "CPU &reset";
            this.resetAoCPUToolStripMenuItem.Click += new System.EventHandler(this.resetAoCPUToolStripMenuItem_Click);
            // 
            // irqToolStripMenuItem
            // 
            this.irqToolStripMenuItem.Enabled = false;
            this.irqToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("irqToolStripMenuItem.Image")));
            this.irqToolStripMenuItem.Name = "irqToolStripMenuItem";
            this.irqToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.irqToolStripMenuItem.Text = "External IRQ";
            this.irqToolStripMenuItem.Click += new System.EventHandler(this.irqToolStripMenuItem_Click);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.stop;
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.stopToolStripMenuItem.Text = "&Stop";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStrip_Click);
            // 
            // verToolStripMenuItem
            // 
            this.verToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.registosToolStripMenuItem,
            this.memóriaToolStripMenuItem,
            this.breakpointsToolStripMenuItem,
            this.flagsDoProcessadorToolStripMenuItem,
            this.tabelaDeSímbolosToolStripMenuItem,
            this.janelaDeDebugToolStripMenuItem,
            this.configurationToolStripMenuItem});
            this.verToolStripMenuItem.Name = "verToolStripMenuItem";
            this.verToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.verToolStripMenuItem.Text = "&Show";
            // 
            // registosToolStripMenuItem
            // 
            this.registosToolStripMenuItem.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.regWatch;
            this.registosToolStripMenuItem.Name = "registosToolStripMenuItem";
            this.registosToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.registosToolStripMenuItem.Text = "&Registers";
            this.registosToolStripMenuItem.Click += new System.EventHandler(this.registersWindowToolStrip_Click);
            // 
            // memóriaToolStripMenuItem
            // 
            this.memóriaToolStripMenuItem.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.memWatch;
            this.memóriaToolStripMenuItem.Name = "memóriaToolStripMenuItem";
            this.memóriaToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.memóriaToolStripMenuItem.Text = "&Memory";
            this.memóriaToolStripMenuItem.Click += new System.EventHandler(this.memoryWindowToolStrip_Click);
            // 
            // breakpointsToolStripMenuItem
            // 
            this.breakpointsToolStripMenuItem.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.bps;
            this.breakpointsToolStripMenuItem.Name = "breakpointsToolStripMenuItem";
            this.breakpointsToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.breakpointsToolStripMenuItem.Text = "&Breakpoints";
            this.breakpointsToolStripMenuItem.Click += new System.EventHandler(this.breakpointsWindowToolStrip_Click);
            // 
            // flagsDoProcessadorToolStripMenuItem
            // 
            this.flagsDoProcessadorToolStripMenuItem.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.flag;
            this.flagsDoProcessadorToolStripMenuItem.Name = "flagsDoProcessadorToolStripMenuItem";
            this.flagsDoProcessadorToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.flagsDoProcessadorToolStripMenuItem.Text = "&CPSR register";
            this.flagsDoProcessadorToolStripMenuItem.Click += new System.EventHandler(this.flagsWindowToolStrip_Click);
            // 
            // tabelaDeSímbolosToolStripMenuItem
            // 
            this.tabelaDeSímbolosToolStripMenuItem.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.magnifier;
            this.tabelaDeSímbolosToolStripMenuItem.Name = "tabelaDeSímbolosToolStripMenuItem";
            this.tabelaDeSímbolosToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.tabelaDeSímbolosToolStripMenuItem.Text = "&Symbols table";
            this.tabelaDeSímbolosToolStripMenuItem.Click += new System.EventHandler(this.symbolsWindowToolStrip_Click);
            // 
            // janelaDeDebugToolStripMenuItem
            // 
            this.janelaDeDebugToolStripMenuItem.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.debugWindow;
            this.janelaDeDebugToolStripMenuItem.Name = "janelaDeDebugToolStripMenuItem";
            this.janelaDeDebugToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.janelaDeDebugToolStripMenuItem.Text = "S&ource code";
            this.janelaDeDebugToolStripMenuItem.Click += new System.EventHandler(this.debugWindowToolStrip_Click);
            // 
            // configurationToolStripMenuItem
            // 
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            this.configurationToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.configurationToolStripMenuItem.Text = "&Configuration...";
            this.configurationToolStripMenuItem.Click += new System.EventHandler(this.configurationToolStripMenuItem_Click);
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dockPanel1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1135, 276);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 24);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(1135, 348);
            this.toolStripContainer1.TabIndex = 3;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip2);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip3);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1135, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.MarqueeAnimationSpeed = 0;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(1018, 17);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.Text = "Status";
            // 
            // dockPanel1
            // 
            this.dockPanel1.ActiveAutoHideContent = null;
            this.dockPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel1.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
            this.dockPanel1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.dockPanel1.Location = new System.Drawing.Point(0, 0);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.Size = new System.Drawing.Size(1135, 276);
            this.dockPanel1.TabIndex = 4;
            this.dockPanel1.Theme = new WeifenLuo.WinFormsUI.Docking.PlainTheme();
            // 
            // toolStrip3
            // 
            this.toolStrip3.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.connComCombo,
            this.connComToolStripButton,
            this.toolStripSeparator3,
            this.toolStripLabel2,
            this.ipTextFieldControl,
            this.toolStripLabel3,
            this.portTextFieldControl,
            this.connSocketToolStripButton});
            this.toolStrip3.Location = new System.Drawing.Point(491, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip3.Size = new System.Drawing.Size(523, 25);
            this.toolStrip3.TabIndex = 2;
            this.toolStrip3.Move += new System.EventHandler(this.toolStrip3_Move);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(99, 22);
            this.toolStripLabel1.Text = "SDP16: Serial port";
            // 
            // connComCombo
            // 
            this.connComCombo.Name = "connComCombo";
            this.connComCombo.Size = new System.Drawing.Size(75, 25);
            this.connComCombo.DropDown += new System.EventHandler(this.connComCombo_DropDown);
            // 
            // connComToolStripButton
            // 
            this.connComToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.connComToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("connComToolStripButton.Image")));
            this.connComToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.connComToolStripButton.Name = "connComToolStripButton";
            this.connComToolStripButton.Size = new System.Drawing.Size(56, 22);
            this.connComToolStripButton.Text = "Connect";
            this.connComToolStripButton.Click += new System.EventHandler(this.connComToolStripButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(74, 22);
            this.toolStripLabel2.Text = "Simulator: IP";
            // 
            // ipTextFieldControl
            // 
            this.ipTextFieldControl.AcceptsTab = true;
            this.ipTextFieldControl.Name = "ipTextFieldControl";
            this.ipTextFieldControl.Size = new System.Drawing.Size(60, 25);
            this.ipTextFieldControl.Text = "127.0.0.1";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripLabel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripLabel3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabel3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(29, 22);
            this.toolStripLabel3.Text = "Port";
            // 
            // portTextFieldControl
            // 
            this.portTextFieldControl.AcceptsTab = true;
            this.portTextFieldControl.Name = "portTextFieldControl";
            this.portTextFieldControl.Size = new System.Drawing.Size(50, 25);
            this.portTextFieldControl.Text = "2018";
            this.portTextFieldControl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.portTextFieldControl_KeyPress);
            // 
            // connSocketToolStripButton
            // 
            this.connSocketToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.connSocketToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("connSocketToolStripButton.Image")));
            this.connSocketToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.connSocketToolStripButton.Name = "connSocketToolStripButton";
            this.connSocketToolStripButton.Size = new System.Drawing.Size(56, 22);
            this.connSocketToolStripButton.Text = "Connect";
            this.connSocketToolStripButton.Click += new System.EventHandler(this.connSocketToolStripButton_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripButton,
            this.reloadToolStripButton});
            this.toolStrip2.Location = new System.Drawing.Point(3, 25);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(58, 25);
            this.toolStrip2.TabIndex = 0;
            // 
            // loadToolStripButton
            // 
            this.loadToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.loadToolStripButton.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.Open;
            this.loadToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.loadToolStripButton.Name = "loadToolStripButton";
            this.loadToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.loadToolStripButton.Text = "Load";
            this.loadToolStripButton.Click += new System.EventHandler(this.loadToolStrip_Click);
            // 
            // reloadToolStripButton
            // 
            this.reloadToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.reloadToolStripButton.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.Reopen;
            this.reloadToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.reloadToolStripButton.Name = "reloadToolStripButton";
            this.reloadToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.reloadToolStripButton.Text = "Reload";
            this.reloadToolStripButton.Click += new System.EventHandler(this.reloadToolStrip_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stopToolStripButton,
            this.cpuRstButton,
            this.irqToolStripButton,
            this.toolStripSeparator1,
            this.stepIntoToolStripButton,
            this.stepOverToolStripButton,
            this.runToCursorToolStripButton,
            this.continueToolStripButton,
            this.toolStripSeparator2,
            this.debugWindowToolStripButton,
            this.breakpointsToolStripButton,
            this.symbolsToolStripButton,
            this.toolStripSeparator4,
            this.registersToolStripButton,
            this.memoryToolStripButton,
            this.flagsToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(397, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Move += new System.EventHandler(this.toolStrip1_Move);
            // 
            // stopToolStripButton
            // 
            this.stopToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stopToolStripButton.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.stop;
            this.stopToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stopToolStripButton.Name = "stopToolStripButton";
            this.stopToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.stopToolStripButton.Text = "Try stop CPU";
            this.stopToolStripButton.Click += new System.EventHandler(this.stopToolStrip_Click);
            // 
            // cpuRstButton
            // 
            this.cpuRstButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cpuRstButton.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.CPU_16x;
            this.cpuRstButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cpuRstButton.Name = "cpuRstButton";
            this.cpuRstButton.Size = new System.Drawing.Size(23, 22);
            this.cpuRstButton.Text = "Reset CPU";
            this.cpuRstButton.ToolTipText = "Reset ao CPU";
            this.cpuRstButton.Click += new System.EventHandler(this.cpuRstButton_Click);
            // 
            // irqToolStripButton
            // 
            this.irqToolStripButton.Enabled = false;
            this.irqToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("irqToolStripButton.Image")));
            this.irqToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.irqToolStripButton.Name = "irqToolStripButton";
            this.irqToolStripButton.Size = new System.Drawing.Size(91, 22);
            this.irqToolStripButton.Text = "External IRQ";
            this.irqToolStripButton.Click += new System.EventHandler(this.irqToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // stepIntoToolStripButton
            // 
            this.stepIntoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stepIntoToolStripButton.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.StepIn_16x;
            this.stepIntoToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stepIntoToolStripButton.Name = "stepIntoToolStripButton";
            this.stepIntoToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.stepIntoToolStripButton.Text = "Step into  (F11)";
            this.stepIntoToolStripButton.Click += new System.EventHandler(this.stepIntoToolStrip_Click);
            // 
            // stepOverToolStripButton
            // 
            this.stepOverToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stepOverToolStripButton.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.StepOver_16x;
            this.stepOverToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stepOverToolStripButton.Name = "stepOverToolStripButton";
            this.stepOverToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.stepOverToolStripButton.Text = "Step over (F10)";
            this.stepOverToolStripButton.Click += new System.EventHandler(this.stepOverToolStrip_Click);
            // 
            // runToCursorToolStripButton
            // 
            this.runToCursorToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.runToCursorToolStripButton.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.RunToCursor;
            this.runToCursorToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.runToCursorToolStripButton.Name = "runToCursorToolStripButton";
            this.runToCursorToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.runToCursorToolStripButton.Text = "Run to cursor  (F6)";
            this.runToCursorToolStripButton.Click += new System.EventHandler(this.runToCursorToolStrip_Click);
            // 
            // continueToolStripButton
            // 
            this.continueToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.continueToolStripButton.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.Run_16x;
            this.continueToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.continueToolStripButton.Name = "continueToolStripButton";
            this.continueToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.continueToolStripButton.Text = "Continue  (F5)";
            this.continueToolStripButton.Click += new System.EventHandler(this.continueToolStrip_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // debugWindowToolStripButton
            // 
            this.debugWindowToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.debugWindowToolStripButton.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.debugWindow;
            this.debugWindowToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.debugWindowToolStripButton.Name = "debugWindowToolStripButton";
            this.debugWindowToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.debugWindowToolStripButton.Text = "Source code";
            this.debugWindowToolStripButton.Click += new System.EventHandler(this.debugWindowToolStrip_Click);
            // 
            // breakpointsToolStripButton
            // 
            this.breakpointsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.breakpointsToolStripButton.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.bps;
            this.breakpointsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.breakpointsToolStripButton.Name = "breakpointsToolStripButton";
            this.breakpointsToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.breakpointsToolStripButton.Text = "Breakpoints";
            this.breakpointsToolStripButton.Click += new System.EventHandler(this.breakpointsWindowToolStrip_Click);
            // 
            // symbolsToolStripButton
            // 
            this.symbolsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.symbolsToolStripButton.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.magnifier;
            this.symbolsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.symbolsToolStripButton.Name = "symbolsToolStripButton";
            this.symbolsToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.symbolsToolStripButton.Text = "Symbols table";
            this.symbolsToolStripButton.Click += new System.EventHandler(this.symbolsWindowToolStrip_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // registersToolStripButton
            // 
            this.registersToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.registersToolStripButton.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.regWatch;
            this.registersToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.registersToolStripButton.Name = "registersToolStripButton";
            this.registersToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.registersToolStripButton.Text = "Registers";
            this.registersToolStripButton.Click += new System.EventHandler(this.registersWindowToolStrip_Click);
            // 
            // memoryToolStripButton
            // 
            this.memoryToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.memoryToolStripButton.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.memWatch;
            this.memoryToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.memoryToolStripButton.Name = "memoryToolStripButton";
            this.memoryToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.memoryToolStripButton.Text = "Memory";
            this.memoryToolStripButton.Click += new System.EventHandler(this.memoryWindowToolStrip_Click);
            // 
            // flagsToolStripButton
            // 
            this.flagsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.flagsToolStripButton.Image = global::p16dbg.UI.Windows.UserInterface.Properties.Resources.flag;
            this.flagsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.flagsToolStripButton.Name = "flagsToolStripButton";
            this.flagsToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.flagsToolStripButton.Text = "Cpsr register";
            this.flagsToolStripButton.Click += new System.EventHandler(this.flagsWindowToolStrip_Click);
            // 
            // UserInterface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1135, 372);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "UserInterface";
            this.Text = "p16dbg";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserInterface_FormClosing);
            this.Load += new System.EventHandler(this.UserInterface_Load);
            this.Move += new System.EventHandler(this.UserInterface_Move);
            this.Resize += new System.EventHandler(this.UserInterface_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ficheiroToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem registosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem memóriaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem breakpointsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem continueToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem stepOverToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stepIntoToolStripMenuItem;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton stopToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton stepIntoToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton breakpointsToolStripButton;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton registersToolStripButton;
        private System.Windows.Forms.ToolStripButton memoryToolStripButton;
        private System.Windows.Forms.ToolStripButton flagsToolStripButton;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox connComCombo;
        private System.Windows.Forms.ToolStripButton connComToolStripButton;
        private System.Windows.Forms.ToolStripButton continueToolStripButton;
        private System.Windows.Forms.ToolStripButton symbolsToolStripButton;
        private System.Windows.Forms.ToolStripButton debugWindowToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem flagsDoProcessadorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tabelaDeSímbolosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem janelaDeDebugToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripTextBox ipTextFieldControl;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripTextBox portTextFieldControl;
        private System.Windows.Forms.ToolStripButton connSocketToolStripButton;
        private System.Windows.Forms.ToolStripButton stepOverToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runToCursorToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton runToCursorToolStripButton;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton loadToolStripButton;
        private System.Windows.Forms.ToolStripButton reloadToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem reloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton cpuRstButton;
        private System.Windows.Forms.ToolStripMenuItem resetAoCPUToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton irqToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem irqToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
    }
}
