namespace Telrino.OnTime.Stopwatch
{
    partial class FrmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslSearching = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspbSearching = new System.Windows.Forms.ToolStripProgressBar();
            this.gbMain = new System.Windows.Forms.GroupBox();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.lvwTracker = new Telrino.OnTime.Stopwatch.NoFlickerListView();
            this.IdColumn = new System.Windows.Forms.ColumnHeader();
            this.TypeColumn = new System.Windows.Forms.ColumnHeader();
            this.NameColumn = new System.Windows.Forms.ColumnHeader();
            this.ProjectColumn = new System.Windows.Forms.ColumnHeader();
            this.PriorityColumn = new System.Windows.Forms.ColumnHeader();
            this.TimerStatusColumn = new System.Windows.Forms.ColumnHeader();
            this.DurationColumn = new System.Windows.Forms.ColumnHeader();
            this.TimeElapseColumn = new System.Windows.Forms.ColumnHeader();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiStart = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStopAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSubmit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.txtSelectionInfo = new System.Windows.Forms.RichTextBox();
            this.toolStripLeft = new System.Windows.Forms.ToolStrip();
            this.tsbStart = new System.Windows.Forms.ToolStripButton();
            this.tsbStop = new System.Windows.Forms.ToolStripButton();
            this.tsbStopAll = new System.Windows.Forms.ToolStripButton();
            this.tsbSubmit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCancel = new System.Windows.Forms.ToolStripButton();
            this.tsbRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnToggleDetailWindow = new System.Windows.Forms.ToolStripButton();
            this.tsbDefault = new System.Windows.Forms.ToolStripButton();
            this.tsbSettings = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripRight = new System.Windows.Forms.ToolStrip();
            this.tstbQuickSearch = new System.Windows.Forms.ToolStripTextBox();
            this.tscbQuickSearch = new System.Windows.Forms.ToolStripComboBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.gbMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.toolStripLeft.SuspendLayout();
            this.toolStripRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Controls.Add(this.statusStrip);
            this.toolStripContainer.ContentPanel.Controls.Add(this.gbMain);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(795, 340);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.LeftToolStripPanelVisible = false;
            this.toolStripContainer.Location = new System.Drawing.Point(3, 3);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.RightToolStripPanelVisible = false;
            this.toolStripContainer.Size = new System.Drawing.Size(795, 365);
            this.toolStripContainer.TabIndex = 2;
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripRight);
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripLeft);
            this.toolStripContainer.TopToolStripPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripContainer.TopToolStripPanel.Resize += new System.EventHandler(this.toolStripContainer_TopToolStripPanel_Resize);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslStatus,
            this.tslSearching,
            this.tspbSearching});
            this.statusStrip.Location = new System.Drawing.Point(0, 318);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(795, 22);
            this.statusStrip.TabIndex = 5;
            // 
            // tslStatus
            // 
            this.tslStatus.Name = "tslStatus";
            this.tslStatus.Size = new System.Drawing.Size(109, 17);
            this.tslStatus.Text = "0 Items in Progress.";
            // 
            // tslSearching
            // 
            this.tslSearching.Name = "tslSearching";
            this.tslSearching.Size = new System.Drawing.Size(86, 17);
            this.tslSearching.Text = "        Searching:";
            this.tslSearching.Visible = false;
            // 
            // tspbSearching
            // 
            this.tspbSearching.Name = "tspbSearching";
            this.tspbSearching.Size = new System.Drawing.Size(100, 16);
            this.tspbSearching.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.tspbSearching.Value = 100;
            this.tspbSearching.Visible = false;
            // 
            // gbMain
            // 
            this.gbMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMain.Controls.Add(this.splitContainer);
            this.gbMain.Location = new System.Drawing.Point(0, 0);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new System.Drawing.Size(795, 319);
            this.gbMain.TabIndex = 0;
            this.gbMain.TabStop = false;
            this.gbMain.Text = "Item Tracker";
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(3, 16);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.lvwTracker);
            this.splitContainer.Panel1MinSize = 455;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.txtSelectionInfo);
            this.splitContainer.Size = new System.Drawing.Size(789, 300);
            this.splitContainer.SplitterDistance = 578;
            this.splitContainer.TabIndex = 0;
            this.splitContainer.SizeChanged += new System.EventHandler(this.splitContainer_SizeChanged);
            // 
            // lvwTracker
            // 
            this.lvwTracker.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwTracker.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.IdColumn,
            this.TypeColumn,
            this.NameColumn,
            this.ProjectColumn,
            this.PriorityColumn,
            this.TimerStatusColumn,
            this.DurationColumn,
            this.TimeElapseColumn});
            this.lvwTracker.ContextMenuStrip = this.contextMenu;
            this.lvwTracker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwTracker.FullRowSelect = true;
            this.lvwTracker.GridLines = true;
            this.lvwTracker.HideSelection = false;
            this.lvwTracker.LabelWrap = false;
            this.lvwTracker.Location = new System.Drawing.Point(0, 0);
            this.lvwTracker.Name = "lvwTracker";
            this.lvwTracker.Size = new System.Drawing.Size(578, 300);
            this.lvwTracker.TabIndex = 1;
            this.lvwTracker.UseCompatibleStateImageBehavior = false;
            this.lvwTracker.View = System.Windows.Forms.View.Details;
            this.lvwTracker.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwTracker_ColumnClick);
            this.lvwTracker.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvwTracker_ItemSelectionChanged);
            // 
            // IdColumn
            // 
            this.IdColumn.Text = "Id";
            this.IdColumn.Width = 40;
            // 
            // TypeColumn
            // 
            this.TypeColumn.Text = "Type";
            // 
            // NameColumn
            // 
            this.NameColumn.Text = "Title";
            this.NameColumn.Width = 134;
            // 
            // ProjectColumn
            // 
            this.ProjectColumn.Text = "Project";
            this.ProjectColumn.Width = 70;
            // 
            // PriorityColumn
            // 
            this.PriorityColumn.Text = "Priority";
            // 
            // TimerStatusColumn
            // 
            this.TimerStatusColumn.Text = "Timer Status";
            this.TimerStatusColumn.Width = 75;
            // 
            // DurationColumn
            // 
            this.DurationColumn.Text = "Duration";
            this.DurationColumn.Width = 55;
            // 
            // TimeElapseColumn
            // 
            this.TimeElapseColumn.Text = "Time Elapsed";
            this.TimeElapseColumn.Width = 80;
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiStart,
            this.tsmiStop,
            this.tsmiStopAll,
            this.tsmiSubmit,
            this.toolStripSeparator1,
            this.tsmiCancel,
            this.tsmiRemove,
            this.tsmiSearch});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(118, 120);
            // 
            // tsmiStart
            // 
            this.tsmiStart.Image = ((System.Drawing.Image)(resources.GetObject("tsmiStart.Image")));
            this.tsmiStart.Name = "tsmiStart";
            this.tsmiStart.Size = new System.Drawing.Size(117, 22);
            this.tsmiStart.Text = "Start";
            this.tsmiStart.ToolTipText = "Starts the timer(s) for the selected item(s).";
            this.tsmiStart.Click += new System.EventHandler(this.tsmiStart_Click);
            // 
            // tsmiStop
            // 
            this.tsmiStop.Image = ((System.Drawing.Image)(resources.GetObject("tsmiStop.Image")));
            this.tsmiStop.Name = "tsmiStop";
            this.tsmiStop.Size = new System.Drawing.Size(117, 22);
            this.tsmiStop.Text = "Stop";
            this.tsmiStop.ToolTipText = "Stops the timer(s) for the selected item(s).";
            this.tsmiStop.Click += new System.EventHandler(this.tsmiStop_Click);
            // 
            // tsmiStopAll
            // 
            this.tsmiStopAll.Image = ((System.Drawing.Image)(resources.GetObject("tsmiStopAll.Image")));
            this.tsmiStopAll.Name = "tsmiStopAll";
            this.tsmiStopAll.Size = new System.Drawing.Size(117, 22);
            this.tsmiStopAll.Text = "Stop All";
            this.tsmiStopAll.ToolTipText = "Stops every running timer.";
            this.tsmiStopAll.Click += new System.EventHandler(this.tsmiStopAll_Click);
            // 
            // tsmiSubmit
            // 
            this.tsmiSubmit.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSubmit.Image")));
            this.tsmiSubmit.Name = "tsmiSubmit";
            this.tsmiSubmit.Size = new System.Drawing.Size(117, 22);
            this.tsmiSubmit.Text = "Submit";
            this.tsmiSubmit.ToolTipText = "Submit a work log for the selected item(s).";
            this.tsmiSubmit.Click += new System.EventHandler(this.tsmiSubmit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(114, 6);
            // 
            // tsmiCancel
            // 
            this.tsmiCancel.Image = ((System.Drawing.Image)(resources.GetObject("tsmiCancel.Image")));
            this.tsmiCancel.Name = "tsmiCancel";
            this.tsmiCancel.Size = new System.Drawing.Size(117, 22);
            this.tsmiCancel.Text = "Reset";
            this.tsmiCancel.ToolTipText = "Resets the timer(s) for selected item(s).";
            this.tsmiCancel.Click += new System.EventHandler(this.tsmiCancel_Click);
            // 
            // tsmiRemove
            // 
            this.tsmiRemove.Image = ((System.Drawing.Image)(resources.GetObject("tsmiRemove.Image")));
            this.tsmiRemove.Name = "tsmiRemove";
            this.tsmiRemove.Size = new System.Drawing.Size(117, 22);
            this.tsmiRemove.Text = "Remove";
            this.tsmiRemove.ToolTipText = "Removes the selected item(s) from the tracker.";
            this.tsmiRemove.Click += new System.EventHandler(this.tsmiRemove_Click);
            // 
            // tsmiSearch
            // 
            this.tsmiSearch.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSearch.Image")));
            this.tsmiSearch.Name = "tsmiSearch";
            this.tsmiSearch.Size = new System.Drawing.Size(117, 22);
            this.tsmiSearch.Text = "Search";
            this.tsmiSearch.ToolTipText = "Search for items to add to the tracker.";
            this.tsmiSearch.Click += new System.EventHandler(this.tsmiSearch_Click);
            // 
            // txtSelectionInfo
            // 
            this.txtSelectionInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSelectionInfo.Location = new System.Drawing.Point(3, 0);
            this.txtSelectionInfo.Name = "txtSelectionInfo";
            this.txtSelectionInfo.ReadOnly = true;
            this.txtSelectionInfo.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.txtSelectionInfo.Size = new System.Drawing.Size(204, 300);
            this.txtSelectionInfo.TabIndex = 0;
            this.txtSelectionInfo.TabStop = false;
            this.txtSelectionInfo.Text = "";
            this.txtSelectionInfo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSelectionInfo_MouseDoubleClick);
            // 
            // toolStripLeft
            // 
            this.toolStripLeft.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripLeft.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripLeft.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbStart,
            this.tsbStop,
            this.tsbStopAll,
            this.tsbSubmit,
            this.toolStripSeparator2,
            this.tsbCancel,
            this.tsbRemove,
            this.toolStripSeparator4,
            this.tsbSearch,
            this.toolStripSeparator5,
            this.btnToggleDetailWindow,
            this.tsbDefault,
            this.tsbSettings,
            this.tsbHelp});
            this.toolStripLeft.Location = new System.Drawing.Point(3, 0);
            this.toolStripLeft.Name = "toolStripLeft";
            this.toolStripLeft.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStripLeft.Size = new System.Drawing.Size(228, 25);
            this.toolStripLeft.TabIndex = 1;
            // 
            // tsbStart
            // 
            this.tsbStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbStart.Image = ((System.Drawing.Image)(resources.GetObject("tsbStart.Image")));
            this.tsbStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStart.Name = "tsbStart";
            this.tsbStart.Size = new System.Drawing.Size(23, 22);
            this.tsbStart.Text = "Starts the timer(s) for the selected item(s).";
            this.tsbStart.Click += new System.EventHandler(this.tsbStart_Click);
            // 
            // tsbStop
            // 
            this.tsbStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbStop.Image = ((System.Drawing.Image)(resources.GetObject("tsbStop.Image")));
            this.tsbStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStop.Name = "tsbStop";
            this.tsbStop.Size = new System.Drawing.Size(23, 22);
            this.tsbStop.Text = "Stops the timer(s) for the selected item(s).";
            this.tsbStop.Click += new System.EventHandler(this.tsbStop_Click);
            // 
            // tsbStopAll
            // 
            this.tsbStopAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbStopAll.Image = ((System.Drawing.Image)(resources.GetObject("tsbStopAll.Image")));
            this.tsbStopAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStopAll.Name = "tsbStopAll";
            this.tsbStopAll.Size = new System.Drawing.Size(23, 22);
            this.tsbStopAll.Text = "Stops every running timer.";
            this.tsbStopAll.Click += new System.EventHandler(this.tsbStopAll_Click);
            // 
            // tsbSubmit
            // 
            this.tsbSubmit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSubmit.Image = ((System.Drawing.Image)(resources.GetObject("tsbSubmit.Image")));
            this.tsbSubmit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSubmit.Name = "tsbSubmit";
            this.tsbSubmit.Size = new System.Drawing.Size(23, 22);
            this.tsbSubmit.Text = "Submit a work log for the selected item(s).";
            this.tsbSubmit.Click += new System.EventHandler(this.tsbSubmit_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbCancel
            // 
            this.tsbCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCancel.Image = ((System.Drawing.Image)(resources.GetObject("tsbCancel.Image")));
            this.tsbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCancel.Name = "tsbCancel";
            this.tsbCancel.Size = new System.Drawing.Size(23, 22);
            this.tsbCancel.Text = "Resets the timer(s) for the selected item(s).";
            this.tsbCancel.Click += new System.EventHandler(this.tsbCancel_Click);
            // 
            // tsbRemove
            // 
            this.tsbRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRemove.Image = ((System.Drawing.Image)(resources.GetObject("tsbRemove.Image")));
            this.tsbRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemove.Name = "tsbRemove";
            this.tsbRemove.Size = new System.Drawing.Size(23, 22);
            this.tsbRemove.Text = "Removes the selected item(s) from the tracker.";
            this.tsbRemove.Click += new System.EventHandler(this.tsbRemove_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSearch
            // 
            this.tsbSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSearch.Image = ((System.Drawing.Image)(resources.GetObject("tsbSearch.Image")));
            this.tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Size = new System.Drawing.Size(23, 22);
            this.tsbSearch.Text = "Search for items to add to the tracker.";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // btnToggleDetailWindow
            // 
            this.btnToggleDetailWindow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToggleDetailWindow.Image = ((System.Drawing.Image)(resources.GetObject("btnToggleDetailWindow.Image")));
            this.btnToggleDetailWindow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToggleDetailWindow.Name = "btnToggleDetailWindow";
            this.btnToggleDetailWindow.Size = new System.Drawing.Size(23, 22);
            this.btnToggleDetailWindow.ToolTipText = "Hides the timer properties window.";
            this.btnToggleDetailWindow.Click += new System.EventHandler(this.tsbToggleDetails_Click);
            // 
            // tsbDefault
            // 
            this.tsbDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDefault.Image = ((System.Drawing.Image)(resources.GetObject("tsbDefault.Image")));
            this.tsbDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDefault.Name = "tsbDefault";
            this.tsbDefault.Size = new System.Drawing.Size(23, 22);
            this.tsbDefault.Text = "Restores the default window size and column widths.";
            this.tsbDefault.Click += new System.EventHandler(this.tsbDefault_Click);
            // 
            // tsbSettings
            // 
            this.tsbSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSettings.Image = ((System.Drawing.Image)(resources.GetObject("tsbSettings.Image")));
            this.tsbSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSettings.Name = "tsbSettings";
            this.tsbSettings.Size = new System.Drawing.Size(23, 22);
            this.tsbSettings.ToolTipText = "Change time reporting settings.";
            this.tsbSettings.Click += new System.EventHandler(this.tsbSettings_Click);
            // 
            // tsbHelp
            // 
            this.tsbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbHelp.Image")));
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(23, 22);
            this.tsbHelp.Text = "Help!";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // toolStripRight
            // 
            this.toolStripRight.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripRight.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstbQuickSearch,
            this.tscbQuickSearch});
            this.toolStripRight.Location = new System.Drawing.Point(231, 0);
            this.toolStripRight.Name = "toolStripRight";
            this.toolStripRight.Size = new System.Drawing.Size(267, 25);
            this.toolStripRight.TabIndex = 2;
            // 
            // tstbQuickSearch
            // 
            this.tstbQuickSearch.AcceptsReturn = true;
            this.tstbQuickSearch.AutoToolTip = true;
            this.tstbQuickSearch.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tstbQuickSearch.Name = "tstbQuickSearch";
            this.tstbQuickSearch.Size = new System.Drawing.Size(125, 25);
            this.tstbQuickSearch.Text = "Quick Add by Id...";
            this.tstbQuickSearch.ToolTipText = "Type in an Item Id, select an Item Type, and press enter to quick add.";
            this.tstbQuickSearch.Enter += new System.EventHandler(this.tstbQuickSearch_Enter);
            this.tstbQuickSearch.Leave += new System.EventHandler(this.tstbQuickSearch_Leave);
            this.tstbQuickSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tstbQuickSearch_KeyDown);
            // 
            // tscbQuickSearch
            // 
            this.tscbQuickSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbQuickSearch.Name = "tscbQuickSearch";
            this.tscbQuickSearch.Size = new System.Drawing.Size(135, 25);
            this.tscbQuickSearch.ToolTipText = "Type in an Item Id, select an Item Type, and press enter to quick add.";
            this.tscbQuickSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscbQuickSearch_KeyDown);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(801, 371);
            this.Controls.Add(this.toolStripContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(670, 409);
            this.Name = "FrmMain";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OnTime Stopwatch";
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.PerformLayout();
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.gbMain.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            this.toolStripLeft.ResumeLayout(false);
            this.toolStripLeft.PerformLayout();
            this.toolStripRight.ResumeLayout(false);
            this.toolStripRight.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ListViewColumnSorter lvwColumnSorter;
        private System.ComponentModel.BackgroundWorker quickSearchWorker;
        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private System.Windows.Forms.GroupBox gbMain;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiStart;
        private System.Windows.Forms.ToolStripMenuItem tsmiStop;
        private System.Windows.Forms.ToolStripMenuItem tsmiStopAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiCancel;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemove;
        private System.Windows.Forms.ToolStripMenuItem tsmiSearch;
        private System.Windows.Forms.ToolStripMenuItem tsmiSubmit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tslStatus;
        private System.Windows.Forms.SplitContainer splitContainer;
        private NoFlickerListView lvwTracker;
        private System.Windows.Forms.ColumnHeader IdColumn;
        private System.Windows.Forms.ColumnHeader TypeColumn;
        private System.Windows.Forms.ColumnHeader NameColumn;
        private System.Windows.Forms.ColumnHeader ProjectColumn;
        private System.Windows.Forms.ColumnHeader TimerStatusColumn;
        private System.Windows.Forms.ColumnHeader DurationColumn;
        private System.Windows.Forms.RichTextBox txtSelectionInfo;
        private System.Windows.Forms.ToolStrip toolStripLeft;
        private System.Windows.Forms.ToolStripButton tsbStart;
        private System.Windows.Forms.ToolStripButton tsbStop;
        private System.Windows.Forms.ToolStripButton tsbStopAll;
        private System.Windows.Forms.ToolStripButton tsbSubmit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbCancel;
        private System.Windows.Forms.ToolStripButton tsbRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.ToolStripButton btnToggleDetailWindow;
        private System.Windows.Forms.ToolStripButton tsbDefault;
        private System.Windows.Forms.ColumnHeader PriorityColumn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;        
        private System.Windows.Forms.ToolStripStatusLabel tslSearching;
        private System.Windows.Forms.ToolStripProgressBar tspbSearching;
        private System.Windows.Forms.ToolStrip toolStripRight;
        private System.Windows.Forms.ToolStripTextBox tstbQuickSearch;
        private System.Windows.Forms.ToolStripComboBox tscbQuickSearch;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.ToolStripButton tsbSettings;
        private System.Windows.Forms.ColumnHeader TimeElapseColumn;



    }
}
