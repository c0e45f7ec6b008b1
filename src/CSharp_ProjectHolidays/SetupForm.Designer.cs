namespace CSharp_ProjectHolidays
{
	partial class SetupForm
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
			System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Globale Kalender", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Projekt-Kalender", System.Windows.Forms.HorizontalAlignment.Left);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupForm));
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.treePanel = new System.Windows.Forms.Panel();
			this.holidayTree = new System.Windows.Forms.TreeView();
			this.treeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.expandAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.collapseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.expandRecursiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.collapseRecursiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.selectRecursiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pnlLogoHolder = new System.Windows.Forms.Panel();
			this.pnlLogo = new System.Windows.Forms.Panel();
			this.pbLogo = new System.Windows.Forms.PictureBox();
			this.calendarList = new System.Windows.Forms.ListView();
			this.nameHeader = new System.Windows.Forms.ColumnHeader();
			this.yearTableLayout = new System.Windows.Forms.TableLayoutPanel();
			this.setupButton = new System.Windows.Forms.Button();
			this.eraseButton = new System.Windows.Forms.Button();
			this.toYear = new System.Windows.Forms.NumericUpDown();
			this.fromYear = new System.Windows.Forms.NumericUpDown();
			this.fromLabel = new System.Windows.Forms.Label();
			this.toLabel = new System.Windows.Forms.Label();
			this.closeButton = new System.Windows.Forms.Button();
			this.organizeButton = new System.Windows.Forms.Button();
			this.workingTimeButton = new System.Windows.Forms.Button();
			this.companyLink = new System.Windows.Forms.LinkLabel();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.versionLabel = new System.Windows.Forms.Label();
			this.dragTimer = new System.Windows.Forms.Timer(this.components);
			this.lblCompanyInfo = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.treePanel.SuspendLayout();
			this.treeMenu.SuspendLayout();
			this.pnlLogoHolder.SuspendLayout();
			this.pnlLogo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
			this.yearTableLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toYear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fromYear)).BeginInit();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer
			// 
			this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer.Location = new System.Drawing.Point(12, 12);
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add(this.treePanel);
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.calendarList);
			this.splitContainer.Panel2.Controls.Add(this.yearTableLayout);
			this.splitContainer.Size = new System.Drawing.Size(632, 372);
			this.splitContainer.SplitterDistance = 420;
			this.splitContainer.TabIndex = 1;
			// 
			// treePanel
			// 
			this.treePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.treePanel.Controls.Add(this.holidayTree);
			this.treePanel.Controls.Add(this.pnlLogoHolder);
			this.treePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treePanel.Location = new System.Drawing.Point(0, 0);
			this.treePanel.Name = "treePanel";
			this.treePanel.Size = new System.Drawing.Size(420, 372);
			this.treePanel.TabIndex = 13;
			// 
			// holidayTree
			// 
			this.holidayTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.holidayTree.CheckBoxes = true;
			this.holidayTree.ContextMenuStrip = this.treeMenu;
			this.holidayTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.holidayTree.FullRowSelect = true;
			this.holidayTree.Location = new System.Drawing.Point(0, 57);
			this.holidayTree.Name = "holidayTree";
			this.holidayTree.Size = new System.Drawing.Size(418, 313);
			this.holidayTree.TabIndex = 4;
			this.toolTip.SetToolTip(this.holidayTree, "Wählen Sie die Feiertage, die in gewählten Project-Kalendern eingerichtet oder entfernt werden sollen.");
			this.holidayTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.holidayTree_AfterCheck);
			this.holidayTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.holidayTree_NodeMouseClick);
			this.holidayTree.Click += new System.EventHandler(this.holidayTree_Click);
			// 
			// treeMenu
			// 
			this.treeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.expandAllToolStripMenuItem,
            this.collapseAllToolStripMenuItem,
            this.toolStripMenuItem2,
            this.expandRecursiveToolStripMenuItem,
            this.collapseRecursiveToolStripMenuItem,
            this.toolStripMenuItem1,
            this.selectRecursiveToolStripMenuItem});
			this.treeMenu.Name = "treeMenu";
			this.treeMenu.Size = new System.Drawing.Size(178, 126);
			this.treeMenu.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.treeMenu_Closed);
			this.treeMenu.Opening += new System.ComponentModel.CancelEventHandler(this.treeMenu_Opening);
			// 
			// expandAllToolStripMenuItem
			// 
			this.expandAllToolStripMenuItem.Name = "expandAllToolStripMenuItem";
			this.expandAllToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.expandAllToolStripMenuItem.Text = "Alle &erweitern";
			this.expandAllToolStripMenuItem.Click += new System.EventHandler(this.expandAllToolStripMenuItem_Click);
			// 
			// collapseAllToolStripMenuItem
			// 
			this.collapseAllToolStripMenuItem.Name = "collapseAllToolStripMenuItem";
			this.collapseAllToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.collapseAllToolStripMenuItem.Text = "Alle &zuklappen";
			this.collapseAllToolStripMenuItem.Click += new System.EventHandler(this.collapseAllToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(174, 6);
			// 
			// expandRecursiveToolStripMenuItem
			// 
			this.expandRecursiveToolStripMenuItem.Enabled = false;
			this.expandRecursiveToolStripMenuItem.Name = "expandRecursiveToolStripMenuItem";
			this.expandRecursiveToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.expandRecursiveToolStripMenuItem.Text = "Rekursiv er&weitern";
			this.expandRecursiveToolStripMenuItem.Click += new System.EventHandler(this.expandRecursiveToolStripMenuItem_Click);
			// 
			// collapseRecursiveToolStripMenuItem
			// 
			this.collapseRecursiveToolStripMenuItem.Enabled = false;
			this.collapseRecursiveToolStripMenuItem.Name = "collapseRecursiveToolStripMenuItem";
			this.collapseRecursiveToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.collapseRecursiveToolStripMenuItem.Text = "Rekursiv zu&klappen";
			this.collapseRecursiveToolStripMenuItem.Click += new System.EventHandler(this.collapseRecursiveToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(174, 6);
			// 
			// selectRecursiveToolStripMenuItem
			// 
			this.selectRecursiveToolStripMenuItem.Enabled = false;
			this.selectRecursiveToolStripMenuItem.Name = "selectRecursiveToolStripMenuItem";
			this.selectRecursiveToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.selectRecursiveToolStripMenuItem.Text = "&Rekursiv auswählen";
			this.selectRecursiveToolStripMenuItem.Click += new System.EventHandler(this.selectRecursiveToolStripMenuItem_Click);
			// 
			// pnlLogoHolder
			// 
			this.pnlLogoHolder.BackColor = System.Drawing.Color.White;
			this.pnlLogoHolder.Controls.Add(this.pnlLogo);
			this.pnlLogoHolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlLogoHolder.Location = new System.Drawing.Point(0, 0);
			this.pnlLogoHolder.Name = "pnlLogoHolder";
			this.pnlLogoHolder.Size = new System.Drawing.Size(418, 57);
			this.pnlLogoHolder.TabIndex = 5;
			// 
			// pnlLogo
			// 
			this.pnlLogo.Controls.Add(this.pbLogo);
			this.pnlLogo.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlLogo.Location = new System.Drawing.Point(0, 0);
			this.pnlLogo.Name = "pnlLogo";
			this.pnlLogo.Size = new System.Drawing.Size(418, 51);
			this.pnlLogo.TabIndex = 0;
			this.pnlLogo.Resize += new System.EventHandler(this.pnlLogo_Resize);
			// 
			// pbLogo
			// 
			this.pbLogo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbLogo.Image = global::CSharp_ProjectHolidays.Properties.Resources.CalneRel_small;
			this.pbLogo.Location = new System.Drawing.Point(80, 4);
			this.pbLogo.Name = "pbLogo";
			this.pbLogo.Size = new System.Drawing.Size(270, 40);
			this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbLogo.TabIndex = 0;
			this.pbLogo.TabStop = false;
			this.pbLogo.Click += new System.EventHandler(this.pbLogo_Click);
			// 
			// calendarList
			// 
			this.calendarList.CheckBoxes = true;
			this.calendarList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameHeader});
			this.calendarList.Dock = System.Windows.Forms.DockStyle.Fill;
			listViewGroup1.Header = "Globale Kalender";
			listViewGroup1.Name = "GlobalCalendars";
			listViewGroup2.Header = "Projekt-Kalender";
			listViewGroup2.Name = "ProjectCalendars";
			this.calendarList.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
			this.calendarList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.calendarList.Location = new System.Drawing.Point(0, 0);
			this.calendarList.Name = "calendarList";
			this.calendarList.Size = new System.Drawing.Size(208, 291);
			this.calendarList.TabIndex = 0;
			this.toolTip.SetToolTip(this.calendarList, "Wählen Sie Project-Kalender um darin die Feiertage einzurichten oder zu entfernen.");
			this.calendarList.UseCompatibleStateImageBehavior = false;
			this.calendarList.View = System.Windows.Forms.View.Details;
			// 
			// nameHeader
			// 
			this.nameHeader.Width = 120;
			// 
			// yearTableLayout
			// 
			this.yearTableLayout.ColumnCount = 2;
			this.yearTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.yearTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.yearTableLayout.Controls.Add(this.setupButton, 0, 2);
			this.yearTableLayout.Controls.Add(this.eraseButton, 2, 2);
			this.yearTableLayout.Controls.Add(this.toYear, 2, 1);
			this.yearTableLayout.Controls.Add(this.fromYear, 2, 0);
			this.yearTableLayout.Controls.Add(this.fromLabel, 0, 0);
			this.yearTableLayout.Controls.Add(this.toLabel, 0, 1);
			this.yearTableLayout.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.yearTableLayout.Location = new System.Drawing.Point(0, 291);
			this.yearTableLayout.Name = "yearTableLayout";
			this.yearTableLayout.RowCount = 3;
			this.yearTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
			this.yearTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
			this.yearTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.yearTableLayout.Size = new System.Drawing.Size(208, 81);
			this.yearTableLayout.TabIndex = 7;
			// 
			// setupButton
			// 
			this.setupButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.setupButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.setupButton.Location = new System.Drawing.Point(0, 58);
			this.setupButton.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.setupButton.Name = "setupButton";
			this.setupButton.Size = new System.Drawing.Size(101, 23);
			this.setupButton.TabIndex = 5;
			this.setupButton.Text = "E&infügen";
			this.toolTip.SetToolTip(this.setupButton, "Gewählte Feiertage in ausgewählten Project-Kalendern einrichten.");
			this.setupButton.UseVisualStyleBackColor = true;
			this.setupButton.Click += new System.EventHandler(this.setupButton_Click);
			// 
			// eraseButton
			// 
			this.eraseButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.eraseButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.eraseButton.Location = new System.Drawing.Point(107, 58);
			this.eraseButton.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.eraseButton.Name = "eraseButton";
			this.eraseButton.Size = new System.Drawing.Size(101, 23);
			this.eraseButton.TabIndex = 6;
			this.eraseButton.Text = "&Entfernen";
			this.toolTip.SetToolTip(this.eraseButton, "Gewählte Feiertage in ausgewählten Project-Kalendern entfernen.");
			this.eraseButton.UseVisualStyleBackColor = true;
			this.eraseButton.Click += new System.EventHandler(this.eraseButton_Click);
			// 
			// toYear
			// 
			this.toYear.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::CSharp_ProjectHolidays.Properties.Settings.Default, "RangeTo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.toYear.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toYear.Location = new System.Drawing.Point(107, 32);
			this.toYear.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.toYear.Maximum = new decimal(new int[] {
            2050,
            0,
            0,
            0});
			this.toYear.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.toYear.Name = "toYear";
			this.toYear.Size = new System.Drawing.Size(101, 22);
			this.toYear.TabIndex = 4;
			this.toYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.toYear, "Wählen Sie das letzte Jahr, für das die Feiertage gesetzt oder entfernt werden sollen.");
			this.toYear.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.toYear.ValueChanged += new System.EventHandler(this.toYear_ValueChanged);
			this.toYear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fromYear_MouseDown);
			this.toYear.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fromYear_MouseUp);
			// 
			// fromYear
			// 
			this.fromYear.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::CSharp_ProjectHolidays.Properties.Settings.Default, "RangeFrom", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.fromYear.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fromYear.Location = new System.Drawing.Point(107, 3);
			this.fromYear.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.fromYear.Maximum = new decimal(new int[] {
            2050,
            0,
            0,
            0});
			this.fromYear.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.fromYear.Name = "fromYear";
			this.fromYear.Size = new System.Drawing.Size(101, 22);
			this.fromYear.TabIndex = 2;
			this.fromYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.fromYear, "Wählen Sie das erste Jahr, für das gewählte Fiertage in Project-Kalendern gesetzt oder entfernt werden sollen.");
			this.fromYear.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.fromYear.ValueChanged += new System.EventHandler(this.fromYear_ValueChanged);
			this.fromYear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fromYear_MouseDown);
			this.fromYear.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fromYear_MouseUp);
			// 
			// fromLabel
			// 
			this.fromLabel.AutoSize = true;
			this.fromLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fromLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.fromLabel.Location = new System.Drawing.Point(3, 0);
			this.fromLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
			this.fromLabel.Name = "fromLabel";
			this.fromLabel.Size = new System.Drawing.Size(98, 23);
			this.fromLabel.TabIndex = 1;
			this.fromLabel.Text = "&Von";
			this.fromLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// toLabel
			// 
			this.toLabel.AutoSize = true;
			this.toLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.toLabel.Location = new System.Drawing.Point(3, 29);
			this.toLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
			this.toLabel.Name = "toLabel";
			this.toLabel.Size = new System.Drawing.Size(98, 23);
			this.toLabel.TabIndex = 3;
			this.toLabel.Text = "&bis";
			this.toLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// closeButton
			// 
			this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.closeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.closeButton.Location = new System.Drawing.Point(549, 390);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(95, 23);
			this.closeButton.TabIndex = 10;
			this.closeButton.Text = "&Schließen";
			this.toolTip.SetToolTip(this.closeButton, "ProjectHolidays schließen.");
			this.closeButton.UseVisualStyleBackColor = true;
			// 
			// organizeButton
			// 
			this.organizeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.organizeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.organizeButton.Location = new System.Drawing.Point(448, 390);
			this.organizeButton.Name = "organizeButton";
			this.organizeButton.Size = new System.Drawing.Size(95, 23);
			this.organizeButton.TabIndex = 9;
			this.organizeButton.Text = "Orga&nisieren...";
			this.toolTip.SetToolTip(this.organizeButton, "Project-Kalender organisieren.");
			this.organizeButton.UseVisualStyleBackColor = true;
			this.organizeButton.Click += new System.EventHandler(this.organizeButton_Click);
			// 
			// workingTimeButton
			// 
			this.workingTimeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.workingTimeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.workingTimeButton.Location = new System.Drawing.Point(317, 390);
			this.workingTimeButton.Name = "workingTimeButton";
			this.workingTimeButton.Size = new System.Drawing.Size(125, 23);
			this.workingTimeButton.TabIndex = 8;
			this.workingTimeButton.Text = "Ar&beitszeit ändern...";
			this.toolTip.SetToolTip(this.workingTimeButton, "Arbeitszeit in Project-Kalendern ändern.");
			this.workingTimeButton.UseVisualStyleBackColor = true;
			this.workingTimeButton.Click += new System.EventHandler(this.workingTimeButton_Click);
			// 
			// companyLink
			// 
			this.companyLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.companyLink.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.companyLink.Location = new System.Drawing.Point(118, 395);
			this.companyLink.Name = "companyLink";
			this.companyLink.Size = new System.Drawing.Size(156, 18);
			this.companyLink.TabIndex = 11;
			this.companyLink.TabStop = true;
			this.companyLink.Text = "Sybevan && Schwarz GmbH";
			this.companyLink.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.toolTip.SetToolTip(this.companyLink, "Öffnet ein Browser-Fenster mit der Sybevan && Schwarz Website auf http://www.calnerel.example.");
			this.companyLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.companyLink_LinkClicked);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar,
            this.statusLabel});
			this.statusStrip.Location = new System.Drawing.Point(0, 432);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(664, 22);
			this.statusStrip.TabIndex = 12;
			this.statusStrip.Text = "statusStrip";
			// 
			// progressBar
			// 
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(150, 16);
			this.progressBar.Step = 5;
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			// 
			// statusLabel
			// 
			this.statusLabel.AutoSize = false;
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(284, 17);
			this.statusLabel.Text = "Bitte Kalender und Feiertage wählen...";
			this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// versionLabel
			// 
			this.versionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.versionLabel.AutoSize = true;
			this.versionLabel.Location = new System.Drawing.Point(12, 395);
			this.versionLabel.Name = "versionLabel";
			this.versionLabel.Size = new System.Drawing.Size(62, 13);
			this.versionLabel.TabIndex = 13;
			this.versionLabel.Text = "Version x.x";
			// 
			// dragTimer
			// 
			this.dragTimer.Interval = 50;
			this.dragTimer.Tick += new System.EventHandler(this.dragTimer_Tick);
			// 
			// lblCompanyInfo
			// 
			this.lblCompanyInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblCompanyInfo.ForeColor = System.Drawing.SystemColors.AppWorkspace;
			this.lblCompanyInfo.Location = new System.Drawing.Point(1, 414);
			this.lblCompanyInfo.Name = "lblCompanyInfo";
			this.lblCompanyInfo.Size = new System.Drawing.Size(663, 13);
			this.lblCompanyInfo.TabIndex = 14;
			this.lblCompanyInfo.Text = "Beispielweg 1 | 12345 Musterstadt | T +49 30 000000-0 | service@calnerel.example | www.calnerel.example ";
			this.lblCompanyInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SetupForm
			// 
			this.AcceptButton = this.closeButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(664, 454);
			this.Controls.Add(this.lblCompanyInfo);
			this.Controls.Add(this.splitContainer);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.organizeButton);
			this.Controls.Add(this.workingTimeButton);
			this.Controls.Add(this.companyLink);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(680, 490);
			this.Name = "SetupForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ProjectHolidays";
			this.toolTip.SetToolTip(this, "Setzen oder enternen Sie gewählte Feiertage in ausgewählten Kalendern.");
			this.Load += new System.EventHandler(this.SetupForm_Load);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
			this.splitContainer.ResumeLayout(false);
			this.treePanel.ResumeLayout(false);
			this.treeMenu.ResumeLayout(false);
			this.pnlLogoHolder.ResumeLayout(false);
			this.pnlLogo.ResumeLayout(false);
			this.pnlLogo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
			this.yearTableLayout.ResumeLayout(false);
			this.yearTableLayout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.toYear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fromYear)).EndInit();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ListView calendarList;
		private System.Windows.Forms.ColumnHeader nameHeader;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Button organizeButton;
		private System.Windows.Forms.Button workingTimeButton;
		private System.Windows.Forms.Button setupButton;
		private System.Windows.Forms.Button eraseButton;
		private System.Windows.Forms.LinkLabel companyLink;
		private System.Windows.Forms.NumericUpDown fromYear;
		private System.Windows.Forms.NumericUpDown toYear;
		private System.Windows.Forms.Label fromLabel;
		private System.Windows.Forms.Label toLabel;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ContextMenuStrip treeMenu;
		private System.Windows.Forms.ToolStripMenuItem expandAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem collapseAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem expandRecursiveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem collapseRecursiveToolStripMenuItem;
		private System.Windows.Forms.Timer dragTimer;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.ToolStripProgressBar progressBar;
		private System.Windows.Forms.SplitContainer splitContainer;
		private System.Windows.Forms.TableLayoutPanel yearTableLayout;
		private System.Windows.Forms.Panel treePanel;
		private System.Windows.Forms.TreeView holidayTree;
		private System.Windows.Forms.Panel pnlLogoHolder;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem selectRecursiveToolStripMenuItem;
		private System.Windows.Forms.Label versionLabel;
		private System.Windows.Forms.PictureBox pbLogo;
		private System.Windows.Forms.Panel pnlLogo;
		private System.Windows.Forms.Label lblCompanyInfo;
	}
}
