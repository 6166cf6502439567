namespace IxvaRo.OpenImage.Dialogs
{
    partial class FormNew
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
            this.labelPage = new System.Windows.Forms.Label();
            this.textBoxPage = new System.Windows.Forms.TextBox();
            this.labelFolder = new System.Windows.Forms.Label();
            this.textBoxFolder = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.labelTypes = new System.Windows.Forms.Label();
            this.checkedListBoxTypes = new System.Windows.Forms.CheckedListBox();
            this.labelMinimumSize = new System.Windows.Forms.Label();
            this.numericUpDownMinimumWidth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMinimumHeight = new System.Windows.Forms.NumericUpDown();
            this.labelMaximumSize = new System.Windows.Forms.Label();
            this.numericUpDownMaximumWidth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMaximumHeight = new System.Windows.Forms.NumericUpDown();
            this.checkBoxIsDownloadNow = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPage
            // 
            this.labelPage.AutoSize = true;
            this.labelPage.Location = new System.Drawing.Point(12, 15);
            this.labelPage.Name = "labelPage";
            this.labelPage.TabIndex = 0;
            this.labelPage.Text = "&Page:";
            // 
            // textBoxPage
            // 
            this.textBoxPage.Location = new System.Drawing.Point(100, 12);
            this.textBoxPage.Name = "textBoxPage";
            this.textBoxPage.Size = new System.Drawing.Size(260, 21);
            this.textBoxPage.TabIndex = 1;
            // 
            // labelFolder
            // 
            this.labelFolder.AutoSize = true;
            this.labelFolder.Location = new System.Drawing.Point(12, 42);
            this.labelFolder.Name = "labelFolder";
            this.labelFolder.TabIndex = 2;
            this.labelFolder.Text = "&Folder:";
            // 
            // textBoxFolder
            // 
            this.textBoxFolder.Location = new System.Drawing.Point(100, 39);
            this.textBoxFolder.Name = "textBoxFolder";
            this.textBoxFolder.Size = new System.Drawing.Size(196, 21);
            this.textBoxFolder.TabIndex = 3;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(302, 38);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(58, 23);
            this.buttonBrowse.TabIndex = 4;
            this.buttonBrowse.Text = "&Browse...";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // labelTypes
            // 
            this.labelTypes.AutoSize = true;
            this.labelTypes.Location = new System.Drawing.Point(12, 69);
            this.labelTypes.Name = "labelTypes";
            this.labelTypes.TabIndex = 5;
            this.labelTypes.Text = "&Types:";
            // 
            // checkedListBoxTypes
            // 
            this.checkedListBoxTypes.CheckOnClick = true;
            this.checkedListBoxTypes.ColumnWidth = 60;
            this.checkedListBoxTypes.Location = new System.Drawing.Point(100, 66);
            this.checkedListBoxTypes.MultiColumn = true;
            this.checkedListBoxTypes.Name = "checkedListBoxTypes";
            this.checkedListBoxTypes.Size = new System.Drawing.Size(260, 52);
            this.checkedListBoxTypes.TabIndex = 6;
            // 
            // labelMinimumSize
            // 
            this.labelMinimumSize.AutoSize = true;
            this.labelMinimumSize.Location = new System.Drawing.Point(12, 129);
            this.labelMinimumSize.Name = "labelMinimumSize";
            this.labelMinimumSize.TabIndex = 7;
            this.labelMinimumSize.Text = "Mi&nimum size:";
            // 
            // numericUpDownMinimumWidth
            // 
            this.numericUpDownMinimumWidth.Location = new System.Drawing.Point(100, 126);
            this.numericUpDownMinimumWidth.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownMinimumWidth.Name = "numericUpDownMinimumWidth";
            this.numericUpDownMinimumWidth.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownMinimumWidth.TabIndex = 8;
            // 
            // numericUpDownMinimumHeight
            // 
            this.numericUpDownMinimumHeight.Location = new System.Drawing.Point(190, 126);
            this.numericUpDownMinimumHeight.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownMinimumHeight.Name = "numericUpDownMinimumHeight";
            this.numericUpDownMinimumHeight.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownMinimumHeight.TabIndex = 9;
            // 
            // labelMaximumSize
            // 
            this.labelMaximumSize.AutoSize = true;
            this.labelMaximumSize.Location = new System.Drawing.Point(12, 156);
            this.labelMaximumSize.Name = "labelMaximumSize";
            this.labelMaximumSize.TabIndex = 10;
            this.labelMaximumSize.Text = "Ma&ximum size:";
            // 
            // numericUpDownMaximumWidth
            // 
            this.numericUpDownMaximumWidth.Location = new System.Drawing.Point(100, 153);
            this.numericUpDownMaximumWidth.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownMaximumWidth.Name = "numericUpDownMaximumWidth";
            this.numericUpDownMaximumWidth.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownMaximumWidth.TabIndex = 11;
            // 
            // numericUpDownMaximumHeight
            // 
            this.numericUpDownMaximumHeight.Location = new System.Drawing.Point(190, 153);
            this.numericUpDownMaximumHeight.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownMaximumHeight.Name = "numericUpDownMaximumHeight";
            this.numericUpDownMaximumHeight.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownMaximumHeight.TabIndex = 12;
            // 
            // checkBoxIsDownloadNow
            // 
            this.checkBoxIsDownloadNow.AutoSize = true;
            this.checkBoxIsDownloadNow.Checked = true;
            this.checkBoxIsDownloadNow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxIsDownloadNow.Location = new System.Drawing.Point(100, 182);
            this.checkBoxIsDownloadNow.Name = "checkBoxIsDownloadNow";
            this.checkBoxIsDownloadNow.TabIndex = 13;
            this.checkBoxIsDownloadNow.Text = "&Download now";
            this.checkBoxIsDownloadNow.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(204, 212);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 14;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(285, 212);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormNew
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(372, 247);
            this.Controls.Add(this.labelPage);
            this.Controls.Add(this.textBoxPage);
            this.Controls.Add(this.labelFolder);
            this.Controls.Add(this.textBoxFolder);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.labelTypes);
            this.Controls.Add(this.checkedListBoxTypes);
            this.Controls.Add(this.labelMinimumSize);
            this.Controls.Add(this.numericUpDownMinimumWidth);
            this.Controls.Add(this.numericUpDownMinimumHeight);
            this.Controls.Add(this.labelMaximumSize);
            this.Controls.Add(this.numericUpDownMaximumWidth);
            this.Controls.Add(this.numericUpDownMaximumHeight);
            this.Controls.Add(this.checkBoxIsDownloadNow);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNew";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Download";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumHeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelPage;
        private System.Windows.Forms.TextBox textBoxPage;
        private System.Windows.Forms.Label labelFolder;
        private System.Windows.Forms.TextBox textBoxFolder;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.Label labelTypes;
        private System.Windows.Forms.CheckedListBox checkedListBoxTypes;
        private System.Windows.Forms.Label labelMinimumSize;
        private System.Windows.Forms.NumericUpDown numericUpDownMinimumWidth;
        private System.Windows.Forms.NumericUpDown numericUpDownMinimumHeight;
        private System.Windows.Forms.Label labelMaximumSize;
        private System.Windows.Forms.NumericUpDown numericUpDownMaximumWidth;
        private System.Windows.Forms.NumericUpDown numericUpDownMaximumHeight;
        private System.Windows.Forms.CheckBox checkBoxIsDownloadNow;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
