namespace ProjectHolidays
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.logoPanel = new System.Windows.Forms.Panel();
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
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.versionLabel = new System.Windows.Forms.Label();
            this.dragTimer = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.treePanel.SuspendLayout();
            this.treeMenu.SuspendLayout();
            this.yearTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromYear)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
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
            // 
            // treePanel
            // 
            this.treePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treePanel.Controls.Add(this.holidayTree);
            this.treePanel.Controls.Add(this.logoPanel);
            resources.ApplyResources(this.treePanel, "treePanel");
            this.treePanel.Name = "treePanel";
            // 
            // holidayTree
            // 
            this.holidayTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.holidayTree.CheckBoxes = true;
            this.holidayTree.ContextMenuStrip = this.treeMenu;
            resources.ApplyResources(this.holidayTree, "holidayTree");
            this.holidayTree.FullRowSelect = true;
            this.holidayTree.Name = "holidayTree";
            this.toolTip.SetToolTip(this.holidayTree, resources.GetString("holidayTree.ToolTip"));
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
            resources.ApplyResources(this.treeMenu, "treeMenu");
            this.treeMenu.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.treeMenu_Closed);
            this.treeMenu.Opening += new System.ComponentModel.CancelEventHandler(this.treeMenu_Opening);
            // 
            // expandAllToolStripMenuItem
            // 
            this.expandAllToolStripMenuItem.Name = "expandAllToolStripMenuItem";
            resources.ApplyResources(this.expandAllToolStripMenuItem, "expandAllToolStripMenuItem");
            this.expandAllToolStripMenuItem.Click += new System.EventHandler(this.expandAllToolStripMenuItem_Click);
            // 
            // collapseAllToolStripMenuItem
            // 
            this.collapseAllToolStripMenuItem.Name = "collapseAllToolStripMenuItem";
            resources.ApplyResources(this.collapseAllToolStripMenuItem, "collapseAllToolStripMenuItem");
            this.collapseAllToolStripMenuItem.Click += new System.EventHandler(this.collapseAllToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // expandRecursiveToolStripMenuItem
            // 
            resources.ApplyResources(this.expandRecursiveToolStripMenuItem, "expandRecursiveToolStripMenuItem");
            this.expandRecursiveToolStripMenuItem.Name = "expandRecursiveToolStripMenuItem";
            this.expandRecursiveToolStripMenuItem.Click += new System.EventHandler(this.expandRecursiveToolStripMenuItem_Click);
            // 
            // collapseRecursiveToolStripMenuItem
            // 
            resources.ApplyResources(this.collapseRecursiveToolStripMenuItem, "collapseRecursiveToolStripMenuItem");
            this.collapseRecursiveToolStripMenuItem.Name = "collapseRecursiveToolStripMenuItem";
            this.collapseRecursiveToolStripMenuItem.Click += new System.EventHandler(this.collapseRecursiveToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // selectRecursiveToolStripMenuItem
            // 
            resources.ApplyResources(this.selectRecursiveToolStripMenuItem, "selectRecursiveToolStripMenuItem");
            this.selectRecursiveToolStripMenuItem.Name = "selectRecursiveToolStripMenuItem";
            this.selectRecursiveToolStripMenuItem.Click += new System.EventHandler(this.selectRecursiveToolStripMenuItem_Click);
            // 
            // logoPanel
            // 
            this.logoPanel.BackColor = System.Drawing.Color.White;
            this.logoPanel.BackgroundImage = global::ProjectHolidays.Properties.Resources.calvalor_small;
            resources.ApplyResources(this.logoPanel, "logoPanel");
            this.logoPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.logoPanel.Name = "logoPanel";
            this.toolTip.SetToolTip(this.logoPanel, resources.GetString("logoPanel.ToolTip"));
            this.logoPanel.Click += new System.EventHandler(this.logoPanel_Click);
            // 
            // calendarList
            // 
            this.calendarList.CheckBoxes = true;
            this.calendarList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameHeader});
            resources.ApplyResources(this.calendarList, "calendarList");
            this.calendarList.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            new System.Windows.Forms.ListViewGroup("GlobalCalendars", resources.GetString("calendarList.Groups")),
            new System.Windows.Forms.ListViewGroup("ProjectCalendars", resources.GetString("calendarList.Groups1"))});
            this.calendarList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.calendarList.HideSelection = false;
            this.calendarList.Name = "calendarList";
            this.toolTip.SetToolTip(this.calendarList, resources.GetString("calendarList.ToolTip"));
            this.calendarList.UseCompatibleStateImageBehavior = false;
            this.calendarList.View = System.Windows.Forms.View.Details;
            // 
            // nameHeader
            // 
            resources.ApplyResources(this.nameHeader, "nameHeader");
            // 
            // yearTableLayout
            // 
            resources.ApplyResources(this.yearTableLayout, "yearTableLayout");
            this.yearTableLayout.Controls.Add(this.setupButton, 0, 2);
            this.yearTableLayout.Controls.Add(this.eraseButton, 2, 2);
            this.yearTableLayout.Controls.Add(this.toYear, 2, 1);
            this.yearTableLayout.Controls.Add(this.fromYear, 2, 0);
            this.yearTableLayout.Controls.Add(this.fromLabel, 0, 0);
            this.yearTableLayout.Controls.Add(this.toLabel, 0, 1);
            this.yearTableLayout.Name = "yearTableLayout";
            // 
            // setupButton
            // 
            resources.ApplyResources(this.setupButton, "setupButton");
            this.setupButton.Name = "setupButton";
            this.toolTip.SetToolTip(this.setupButton, resources.GetString("setupButton.ToolTip"));
            this.setupButton.UseVisualStyleBackColor = true;
            this.setupButton.Click += new System.EventHandler(this.setupButton_Click);
            // 
            // eraseButton
            // 
            resources.ApplyResources(this.eraseButton, "eraseButton");
            this.eraseButton.Name = "eraseButton";
            this.toolTip.SetToolTip(this.eraseButton, resources.GetString("eraseButton.ToolTip"));
            this.eraseButton.UseVisualStyleBackColor = true;
            this.eraseButton.Click += new System.EventHandler(this.eraseButton_Click);
            // 
            // toYear
            // 
            this.toYear.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::ProjectHolidays.Properties.Settings.Default, "RangeTo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.toYear, "toYear");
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
            this.toolTip.SetToolTip(this.toYear, resources.GetString("toYear.ToolTip"));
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
            this.fromYear.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::ProjectHolidays.Properties.Settings.Default, "RangeFrom", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.fromYear, "fromYear");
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
            this.toolTip.SetToolTip(this.fromYear, resources.GetString("fromYear.ToolTip"));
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
            resources.ApplyResources(this.fromLabel, "fromLabel");
            this.fromLabel.Name = "fromLabel";
            // 
            // toLabel
            // 
            resources.ApplyResources(this.toLabel, "toLabel");
            this.toLabel.Name = "toLabel";
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeButton.Name = "closeButton";
            this.toolTip.SetToolTip(this.closeButton, resources.GetString("closeButton.ToolTip"));
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // organizeButton
            // 
            resources.ApplyResources(this.organizeButton, "organizeButton");
            this.organizeButton.Name = "organizeButton";
            this.toolTip.SetToolTip(this.organizeButton, resources.GetString("organizeButton.ToolTip"));
            this.organizeButton.UseVisualStyleBackColor = true;
            this.organizeButton.Click += new System.EventHandler(this.organizeButton_Click);
            // 
            // workingTimeButton
            // 
            resources.ApplyResources(this.workingTimeButton, "workingTimeButton");
            this.workingTimeButton.Name = "workingTimeButton";
            this.toolTip.SetToolTip(this.workingTimeButton, resources.GetString("workingTimeButton.ToolTip"));
            this.workingTimeButton.UseVisualStyleBackColor = true;
            this.workingTimeButton.Click += new System.EventHandler(this.workingTimeButton_Click);
            // 
            // companyLink
            // 
            resources.ApplyResources(this.companyLink, "companyLink");
            this.companyLink.Name = "companyLink";
            this.companyLink.TabStop = true;
            this.toolTip.SetToolTip(this.companyLink, resources.GetString("companyLink.ToolTip"));
            this.companyLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.companyLink_LinkClicked);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel1});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            resources.ApplyResources(this.toolStripProgressBar1, "toolStripProgressBar1");
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // statusLabel
            // 
            resources.ApplyResources(this.statusLabel, "statusLabel");
            this.statusLabel.Name = "statusLabel";
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Step = 5;
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // versionLabel
            // 
            resources.ApplyResources(this.versionLabel, "versionLabel");
            this.versionLabel.Name = "versionLabel";
            // 
            // dragTimer
            // 
            this.dragTimer.Interval = 50;
            this.dragTimer.Tick += new System.EventHandler(this.dragTimer_Tick);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.CausesValidation = false;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label1.Name = "label1";
            // 
            // SetupForm
            // 
            this.AcceptButton = this.closeButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.organizeButton);
            this.Controls.Add(this.workingTimeButton);
            this.Controls.Add(this.companyLink);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupForm";
            this.ShowInTaskbar = false;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.SetupForm_Load);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.treePanel.ResumeLayout(false);
            this.treeMenu.ResumeLayout(false);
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
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TableLayoutPanel yearTableLayout;
        private System.Windows.Forms.Panel treePanel;
        private System.Windows.Forms.TreeView holidayTree;
        private System.Windows.Forms.Panel logoPanel;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem selectRecursiveToolStripMenuItem;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Label label1;
    }
}
