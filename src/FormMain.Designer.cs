namespace IxvaRo.OpenImage
{
    partial class FormMain
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.toolStripContainerMain = new System.Windows.Forms.ToolStripContainer();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonPause = new System.Windows.Forms.Button();
            this.buttonOpenFolder = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.progressBarDownloadingProgress = new System.Windows.Forms.ProgressBar();
            this.labelDownloadingStatus = new System.Windows.Forms.Label();
            this.progressBarPreparingProgress = new System.Windows.Forms.ProgressBar();
            this.labelPreparingStatus = new System.Windows.Forms.Label();
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemTask = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNewTask = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorTask1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemStart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPause = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorTask2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemOpenWebPage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOpenImageFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorTask3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemIsAutoRenameAsIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorSettings1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemIsEmptyFolderWhenStart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemIsOpenPageWhenStart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorSettings2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemIsOpenFolderWhenComplete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemIsCloseWindowWhenComplete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBoxStatus = new System.Windows.Forms.ToolStripTextBox();
            this.toolTipWorkingDetails = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripContainerMain.ContentPanel.SuspendLayout();
            this.toolStripContainerMain.TopToolStripPanel.SuspendLayout();
            this.toolStripContainerMain.SuspendLayout();
            this.menuStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainerMain
            // 
            // 
            // toolStripContainerMain.ContentPanel
            // 
            this.toolStripContainerMain.ContentPanel.Controls.Add(this.buttonStop);
            this.toolStripContainerMain.ContentPanel.Controls.Add(this.buttonPause);
            this.toolStripContainerMain.ContentPanel.Controls.Add(this.buttonOpenFolder);
            this.toolStripContainerMain.ContentPanel.Controls.Add(this.buttonStart);
            this.toolStripContainerMain.ContentPanel.Controls.Add(this.progressBarDownloadingProgress);
            this.toolStripContainerMain.ContentPanel.Controls.Add(this.labelDownloadingStatus);
            this.toolStripContainerMain.ContentPanel.Controls.Add(this.progressBarPreparingProgress);
            this.toolStripContainerMain.ContentPanel.Controls.Add(this.labelPreparingStatus);
            this.toolStripContainerMain.ContentPanel.Size = new System.Drawing.Size(314, 150);
            this.toolStripContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainerMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainerMain.Name = "toolStripContainerMain";
            this.toolStripContainerMain.Size = new System.Drawing.Size(314, 175);
            this.toolStripContainerMain.TabIndex = 0;
            this.toolStripContainerMain.Text = "toolStripContainer1";
            // 
            // toolStripContainerMain.TopToolStripPanel
            // 
            this.toolStripContainerMain.TopToolStripPanel.Controls.Add(this.menuStripMain);
            // 
            // buttonStop
            // 
            this.buttonStop.Enabled = false;
            this.buttonStop.Location = new System.Drawing.Point(125, 106);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(50, 23);
            this.buttonStop.TabIndex = 6;
            this.buttonStop.Text = "St&op";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonPause
            // 
            this.buttonPause.Enabled = false;
            this.buttonPause.Location = new System.Drawing.Point(69, 106);
            this.buttonPause.Name = "buttonPause";
            this.buttonPause.Size = new System.Drawing.Size(50, 23);
            this.buttonPause.TabIndex = 5;
            this.buttonPause.Text = "&Pause";
            this.buttonPause.UseVisualStyleBackColor = true;
            this.buttonPause.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // buttonOpenFolder
            // 
            this.buttonOpenFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOpenFolder.Enabled = false;
            this.buttonOpenFolder.Location = new System.Drawing.Point(201, 106);
            this.buttonOpenFolder.Name = "buttonOpenFolder";
            this.buttonOpenFolder.Size = new System.Drawing.Size(100, 23);
            this.buttonOpenFolder.TabIndex = 7;
            this.buttonOpenFolder.Text = "Open &Folder";
            this.buttonOpenFolder.UseVisualStyleBackColor = true;
            this.buttonOpenFolder.Click += new System.EventHandler(this.buttonOpenFolder_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.Enabled = false;
            this.buttonStart.Location = new System.Drawing.Point(13, 106);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(50, 23);
            this.buttonStart.TabIndex = 4;
            this.buttonStart.Text = "St&art";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // progressBarDownloadingProgress
            // 
            this.progressBarDownloadingProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarDownloadingProgress.Location = new System.Drawing.Point(13, 77);
            this.progressBarDownloadingProgress.Name = "progressBarDownloadingProgress";
            this.progressBarDownloadingProgress.Size = new System.Drawing.Size(288, 23);
            this.progressBarDownloadingProgress.TabIndex = 3;
            // 
            // labelDownloadingStatus
            // 
            this.labelDownloadingStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDownloadingStatus.AutoEllipsis = true;
            this.labelDownloadingStatus.Location = new System.Drawing.Point(13, 62);
            this.labelDownloadingStatus.Name = "labelDownloadingStatus";
            this.labelDownloadingStatus.Size = new System.Drawing.Size(288, 12);
            this.labelDownloadingStatus.TabIndex = 2;
            this.labelDownloadingStatus.Text = "...";
            // 
            // progressBarPreparingProgress
            // 
            this.progressBarPreparingProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarPreparingProgress.Location = new System.Drawing.Point(13, 36);
            this.progressBarPreparingProgress.Maximum = 1;
            this.progressBarPreparingProgress.Name = "progressBarPreparingProgress";
            this.progressBarPreparingProgress.Size = new System.Drawing.Size(288, 23);
            this.progressBarPreparingProgress.TabIndex = 1;
            // 
            // labelPreparingStatus
            // 
            this.labelPreparingStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPreparingStatus.AutoEllipsis = true;
            this.labelPreparingStatus.Location = new System.Drawing.Point(13, 21);
            this.labelPreparingStatus.Name = "labelPreparingStatus";
            this.labelPreparingStatus.Size = new System.Drawing.Size(288, 12);
            this.labelPreparingStatus.TabIndex = 0;
            this.labelPreparingStatus.Text = "Please create a new download task.";
            // 
            // menuStripMain
            // 
            this.menuStripMain.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemTask,
            this.toolStripMenuItemSettings,
            this.toolStripMenuItemHelp,
            this.toolStripTextBoxStatus});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(314, 25);
            this.menuStripMain.TabIndex = 5;
            this.menuStripMain.Text = "menuStripMain";
            // 
            // toolStripMenuItemTask
            // 
            this.toolStripMenuItemTask.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNewTask,
            this.toolStripSeparatorTask1,
            this.toolStripMenuItemStart,
            this.toolStripMenuItemPause,
            this.toolStripMenuItemStop,
            this.toolStripSeparatorTask2,
            this.toolStripMenuItemOpenWebPage,
            this.toolStripMenuItemOpenImageFolder,
            this.toolStripSeparatorTask3,
            this.toolStripMenuItemExit});
            this.toolStripMenuItemTask.Name = "toolStripMenuItemTask";
            this.toolStripMenuItemTask.Size = new System.Drawing.Size(47, 21);
            this.toolStripMenuItemTask.Text = "&Task";
            // 
            // toolStripMenuItemNewTask
            // 
            this.toolStripMenuItemNewTask.Name = "toolStripMenuItemNewTask";
            this.toolStripMenuItemNewTask.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.toolStripMenuItemNewTask.Size = new System.Drawing.Size(222, 22);
            this.toolStripMenuItemNewTask.Text = "&New Download...";
            this.toolStripMenuItemNewTask.Click += new System.EventHandler(this.toolStripMenuItemNewTask_Click);
            // 
            // toolStripSeparatorTask1
            // 
            this.toolStripSeparatorTask1.Name = "toolStripSeparatorTask1";
            this.toolStripSeparatorTask1.Size = new System.Drawing.Size(219, 6);
            // 
            // toolStripMenuItemStart
            // 
            this.toolStripMenuItemStart.Enabled = false;
            this.toolStripMenuItemStart.Name = "toolStripMenuItemStart";
            this.toolStripMenuItemStart.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.toolStripMenuItemStart.Size = new System.Drawing.Size(222, 22);
            this.toolStripMenuItemStart.Text = "&Start";
            this.toolStripMenuItemStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // toolStripMenuItemPause
            // 
            this.toolStripMenuItemPause.Enabled = false;
            this.toolStripMenuItemPause.Name = "toolStripMenuItemPause";
            this.toolStripMenuItemPause.Size = new System.Drawing.Size(222, 22);
            this.toolStripMenuItemPause.Text = "&Pause";
            this.toolStripMenuItemPause.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // toolStripMenuItemStop
            // 
            this.toolStripMenuItemStop.Enabled = false;
            this.toolStripMenuItemStop.Name = "toolStripMenuItemStop";
            this.toolStripMenuItemStop.Size = new System.Drawing.Size(222, 22);
            this.toolStripMenuItemStop.Text = "S&top";
            this.toolStripMenuItemStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // toolStripSeparatorTask2
            // 
            this.toolStripSeparatorTask2.Name = "toolStripSeparatorTask2";
            this.toolStripSeparatorTask2.Size = new System.Drawing.Size(219, 6);
            // 
            // toolStripMenuItemOpenWebPage
            // 
            this.toolStripMenuItemOpenWebPage.Enabled = false;
            this.toolStripMenuItemOpenWebPage.Name = "toolStripMenuItemOpenWebPage";
            this.toolStripMenuItemOpenWebPage.Size = new System.Drawing.Size(222, 22);
            this.toolStripMenuItemOpenWebPage.Text = "Open Downloading P&age";
            this.toolStripMenuItemOpenWebPage.Click += new System.EventHandler(this.toolStripMenuItemOpenWebPage_Click);
            // 
            // toolStripMenuItemOpenImageFolder
            // 
            this.toolStripMenuItemOpenImageFolder.Enabled = false;
            this.toolStripMenuItemOpenImageFolder.Name = "toolStripMenuItemOpenImageFolder";
            this.toolStripMenuItemOpenImageFolder.Size = new System.Drawing.Size(222, 22);
            this.toolStripMenuItemOpenImageFolder.Text = "Open Saved &Folder";
            this.toolStripMenuItemOpenImageFolder.Click += new System.EventHandler(this.buttonOpenFolder_Click);
            // 
            // toolStripSeparatorTask3
            // 
            this.toolStripSeparatorTask3.Name = "toolStripSeparatorTask3";
            this.toolStripSeparatorTask3.Size = new System.Drawing.Size(219, 6);
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            this.toolStripMenuItemExit.Size = new System.Drawing.Size(222, 22);
            this.toolStripMenuItemExit.Text = "E&xit";
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // toolStripMenuItemSettings
            // 
            this.toolStripMenuItemSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemIsAutoRenameAsIndex,
            this.toolStripSeparatorSettings1,
            this.toolStripMenuItemIsEmptyFolderWhenStart,
            this.toolStripMenuItemIsOpenPageWhenStart,
            this.toolStripSeparatorSettings2,
            this.toolStripMenuItemIsOpenFolderWhenComplete,
            this.toolStripMenuItemIsCloseWindowWhenComplete});
            this.toolStripMenuItemSettings.Name = "toolStripMenuItemSettings";
            this.toolStripMenuItemSettings.Size = new System.Drawing.Size(66, 21);
            this.toolStripMenuItemSettings.Text = "&Settings";
            // 
            // toolStripMenuItemIsAutoRenameAsIndex
            // 
            this.toolStripMenuItemIsAutoRenameAsIndex.CheckOnClick = true;
            this.toolStripMenuItemIsAutoRenameAsIndex.Name = "toolStripMenuItemIsAutoRenameAsIndex";
            this.toolStripMenuItemIsAutoRenameAsIndex.Size = new System.Drawing.Size(369, 22);
            this.toolStripMenuItemIsAutoRenameAsIndex.Text = "&Auto Rename Image Files with Sequence Numbers";
            this.toolStripMenuItemIsAutoRenameAsIndex.CheckedChanged += new System.EventHandler(this.toolStripMenuItemIsAutoRenameAsIndex_CheckedChanged);
            // 
            // toolStripSeparatorSettings1
            // 
            this.toolStripSeparatorSettings1.Name = "toolStripSeparatorSettings1";
            this.toolStripSeparatorSettings1.Size = new System.Drawing.Size(366, 6);
            // 
            // toolStripMenuItemIsEmptyFolderWhenStart
            // 
            this.toolStripMenuItemIsEmptyFolderWhenStart.CheckOnClick = true;
            this.toolStripMenuItemIsEmptyFolderWhenStart.Name = "toolStripMenuItemIsEmptyFolderWhenStart";
            this.toolStripMenuItemIsEmptyFolderWhenStart.Size = new System.Drawing.Size(369, 22);
            this.toolStripMenuItemIsEmptyFolderWhenStart.Text = "&Empty Saved Folder When Download Starts";
            this.toolStripMenuItemIsEmptyFolderWhenStart.CheckedChanged += new System.EventHandler(this.toolStripMenuItemIsEmptyFolderWhenStart_CheckedChanged);
            // 
            // toolStripMenuItemIsOpenPageWhenStart
            // 
            this.toolStripMenuItemIsOpenPageWhenStart.CheckOnClick = true;
            this.toolStripMenuItemIsOpenPageWhenStart.Name = "toolStripMenuItemIsOpenPageWhenStart";
            this.toolStripMenuItemIsOpenPageWhenStart.Size = new System.Drawing.Size(369, 22);
            this.toolStripMenuItemIsOpenPageWhenStart.Text = "Open Downloading Page When Download Starts";
            this.toolStripMenuItemIsOpenPageWhenStart.CheckedChanged += new System.EventHandler(this.toolStripMenuItemIsOpenPageWhenStart_CheckedChanged);
            // 
            // toolStripSeparatorSettings2
            // 
            this.toolStripSeparatorSettings2.Name = "toolStripSeparatorSettings2";
            this.toolStripSeparatorSettings2.Size = new System.Drawing.Size(366, 6);
            // 
            // toolStripMenuItemIsOpenFolderWhenComplete
            // 
            this.toolStripMenuItemIsOpenFolderWhenComplete.CheckOnClick = true;
            this.toolStripMenuItemIsOpenFolderWhenComplete.Name = "toolStripMenuItemIsOpenFolderWhenComplete";
            this.toolStripMenuItemIsOpenFolderWhenComplete.Size = new System.Drawing.Size(369, 22);
            this.toolStripMenuItemIsOpenFolderWhenComplete.Text = "Open Saved &Folder When Download Completes";
            this.toolStripMenuItemIsOpenFolderWhenComplete.CheckedChanged += new System.EventHandler(this.toolStripMenuItemIsOpenFolderWhenComplete_CheckedChanged);
            // 
            // toolStripMenuItemIsCloseWindowWhenComplete
            // 
            this.toolStripMenuItemIsCloseWindowWhenComplete.CheckOnClick = true;
            this.toolStripMenuItemIsCloseWindowWhenComplete.Name = "toolStripMenuItemIsCloseWindowWhenComplete";
            this.toolStripMenuItemIsCloseWindowWhenComplete.Size = new System.Drawing.Size(369, 22);
            this.toolStripMenuItemIsCloseWindowWhenComplete.Text = "Close &Window When Download Completes";
            this.toolStripMenuItemIsCloseWindowWhenComplete.CheckedChanged += new System.EventHandler(this.toolStripMenuItemIsCloseWindowWhenComplete_CheckedChanged);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAbout});
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            this.toolStripMenuItemHelp.Size = new System.Drawing.Size(47, 21);
            this.toolStripMenuItemHelp.Text = "&Help";
            // 
            // toolStripMenuItemAbout
            // 
            this.toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
            this.toolStripMenuItemAbout.Size = new System.Drawing.Size(193, 22);
            this.toolStripMenuItemAbout.Text = "&About OpenImage...";
            this.toolStripMenuItemAbout.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
            // 
            // toolStripTextBoxStatus
            // 
            this.toolStripTextBoxStatus.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripTextBoxStatus.AutoToolTip = true;
            this.toolStripTextBoxStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.toolStripTextBoxStatus.Enabled = false;
            this.toolStripTextBoxStatus.Name = "toolStripTextBoxStatus";
            this.toolStripTextBoxStatus.Size = new System.Drawing.Size(90, 21);
            this.toolStripTextBoxStatus.Text = "Ready";
            this.toolStripTextBoxStatus.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolStripTextBoxStatus.ToolTipText = "Working Status";
            // 
            // FormMain
            // 
            this.AcceptButton = this.buttonStart;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 175);
            this.Controls.Add(this.toolStripContainerMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripMain;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OpenImage Beta";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.toolStripContainerMain.ContentPanel.ResumeLayout(false);
            this.toolStripContainerMain.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainerMain.TopToolStripPanel.PerformLayout();
            this.toolStripContainerMain.ResumeLayout(false);
            this.toolStripContainerMain.PerformLayout();
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainerMain;
        private System.Windows.Forms.Label labelPreparingStatus;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.ProgressBar progressBarDownloadingProgress;
        private System.Windows.Forms.Label labelDownloadingStatus;
        private System.Windows.Forms.ProgressBar progressBarPreparingProgress;
        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTask;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSettings;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
        private System.Windows.Forms.Button buttonOpenFolder;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNewTask;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemStart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorTask2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpenWebPage;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpenImageFolder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorTask3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIsCloseWindowWhenComplete;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAbout;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIsOpenPageWhenStart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorSettings2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIsOpenFolderWhenComplete;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Button buttonPause;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorTask1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPause;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemStop;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxStatus;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIsEmptyFolderWhenStart;
        private System.Windows.Forms.ToolTip toolTipWorkingDetails;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorSettings1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIsAutoRenameAsIndex;
    }
}
