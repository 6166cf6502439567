using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using IxvaRo.OpenImage.Lib.Image;

namespace IxvaRo.OpenImage.Dialogs
{
    /// <summary>
    /// Represents the dialog that creates a new download task.
    /// </summary>
    internal partial class FormNew : Form
    {
        /// <summary>
        /// Constructs the dialog prefilled with a task.
        /// </summary>
        /// <param name="page">The webpage that contains images.</param>
        /// <param name="folder">The path to save images.</param>
        /// <param name="filter">The types and sizes of the images to keep.</param>
        public FormNew(string page, string folder, ImageFilter filter)
        {
            InitializeComponent();

            textBoxPage.Text = page;
            textBoxFolder.Text = folder;
            string[] types = filter.Types.Split('|');
            foreach (string type in ImageFilter.AllTypes)
            {
                checkedListBoxTypes.Items.Add(type, Array.IndexOf(types, type) != -1);
            }
            numericUpDownMinimumWidth.Value = filter.MinimumSize.Width;
            numericUpDownMinimumHeight.Value = filter.MinimumSize.Height;
            numericUpDownMaximumWidth.Value = filter.MaximumSize.Width;
            numericUpDownMaximumHeight.Value = filter.MaximumSize.Height;
        }

        /// <summary>
        /// Gets whether the task was confirmed with OK.
        /// </summary>
        public bool IsFinished { get; private set; }

        /// <summary>
        /// Gets the webpage that contains images.
        /// </summary>
        public string Page { get; private set; }

        /// <summary>
        /// Gets the path to save images, ending with a path separator.
        /// </summary>
        public string Folder { get; private set; }

        /// <summary>
        /// Gets the types and sizes of the images to keep.
        /// </summary>
        public ImageFilter Filter { get; private set; }

        /// <summary>
        /// Gets whether the task starts downloading at once.
        /// </summary>
        public bool IsDownloadNow { get; private set; }

        /// <summary>
        /// Chooses the folder to save images.
        /// </summary>
        /// <param name="sender">The browse button.</param>
        /// <param name="e">The event arguments.</param>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlgFolder = new FolderBrowserDialog())
            {
                dlgFolder.SelectedPath = textBoxFolder.Text;
                if (dlgFolder.ShowDialog(this) == DialogResult.OK)
                {
                    textBoxFolder.Text = dlgFolder.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Confirms the task, or says what is missing and keeps the dialog open.
        /// </summary>
        /// <param name="sender">The OK button.</param>
        /// <param name="e">The event arguments.</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            string missing = null;
            if (textBoxPage.Text.Trim() == "")
            {
                missing = "Please enter the address of the page.";
            }
            else if (textBoxFolder.Text.Trim() == "")
            {
                missing = "Please choose the folder to save images in.";
            }
            else if (checkedListBoxTypes.CheckedItems.Count == 0)
            {
                missing = "Please tick at least one type.";
            }
            if (missing != null)
            {
                MessageBox.Show(missing, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            List<string> types = new List<string>();
            foreach (object type in checkedListBoxTypes.CheckedItems)
            {
                types.Add((string)type);
            }
            Page = textBoxPage.Text.Trim();
            Folder = textBoxFolder.Text.Trim();
            if (!Folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                Folder += Path.DirectorySeparatorChar;
            }
            Filter = new ImageFilter(string.Join("|", types),
                                     new Size((int)numericUpDownMinimumWidth.Value, (int)numericUpDownMinimumHeight.Value),
                                     new Size((int)numericUpDownMaximumWidth.Value, (int)numericUpDownMaximumHeight.Value));
            IsDownloadNow = checkBoxIsDownloadNow.Checked;
            IsFinished = true;
            Close();
        }
    }
}
