/*
 * Checks that FormNew turns its fields into a task and refuses to finish while a field is empty.
 * Open prefills it with types "png|*", a minimum of 1x2 and a maximum of 3x4.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using IxvaRo.OpenImage.Dialogs;
using IxvaRo.OpenImage.Lib.Image;
using Xunit;

namespace IxvaRo.OpenImage.Tests
{
    public class FormNewTests
    {
        private static FormNew Open()
        {
            FormNew dialog = new FormNew("http://127.0.0.1/page.html", "/tmp/images", new ImageFilter("png|*", new Size(1, 2), new Size(3, 4)));
            dialog.Show();
            return dialog;
        }

        [Fact]
        public void OkGivesTheTaskFromTheFields()
        {
            FormNew dialog = Open();
            CheckedListBox types = Ui.Get<CheckedListBox>(dialog, "checkedListBoxTypes");
            Assert.Equal(new object[] { "png", "*" }, new[] { types.CheckedItems[0], types.CheckedItems[1] });
            // Ticking gif after png and * still gives "png|gif|*", which follows the order of the
            // list rather than the order of ticking.
            types.SetItemChecked(types.Items.IndexOf("gif"), true);
            Ui.Get<NumericUpDown>(dialog, "numericUpDownMaximumHeight").Value = 40;
            Ui.Get<CheckBox>(dialog, "checkBoxIsDownloadNow").Checked = false;

            Ui.Get<Button>(dialog, "buttonOK").PerformClick();

            Assert.True(dialog.IsFinished);
            Assert.Equal("http://127.0.0.1/page.html", dialog.Page);
            // The folder is given back with a path separator appended to it.
            Assert.Equal("/tmp/images" + Path.DirectorySeparatorChar, dialog.Folder);
            Assert.Equal("png|gif|*", dialog.Filter.Types);
            Assert.Equal(new Size(1, 2), dialog.Filter.MinimumSize);
            Assert.Equal(new Size(3, 40), dialog.Filter.MaximumSize);
            Assert.False(dialog.IsDownloadNow);
        }

        [Fact]
        public void OkWithAnEmptyFieldSaysSoAndKeepsTheDialogOpen()
        {
            FormNew dialog = Open();
            // A field holding only a space counts as empty.
            Ui.Get<TextBox>(dialog, "textBoxFolder").Text = " ";
            bool asked = false;
            Ui.AnswerModal(box =>
            {
                asked = true;
                box.Close();
            });

            Ui.Get<Button>(dialog, "buttonOK").PerformClick();

            Assert.True(asked);
            Assert.False(dialog.IsFinished);
            Assert.True(dialog.Visible);
            dialog.Close();
        }
    }
}
