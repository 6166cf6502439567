/*
 * Unit tests for the library helpers: the status manager's events, free file naming, legal file
 * names, the image format extension and emptying a folder, each run on temporary files or in
 * memory.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using IxvaRo.OpenImage.Lib.Operation;
using IxvaRo.OpenImage.Lib.Operation.WorkingStatus;
using Xunit;

namespace IxvaRo.OpenImage.Tests
{
    public class LibTests
    {
        [Fact]
        public void StatusIsStoredBeforeTheEventAndAnUnchangedValueRaisesNothing()
        {
            WorkingStatusManager manager = new WorkingStatusManager();
            List<string> seen = new List<string>();
            manager.StatusChanged += (sender, e) =>
            {
                // Each entry records the old status, the new status and the value the manager
                // holds while the handler runs.
                seen.Add(e.OldStatus + ">" + e.NewStatus + ":" + manager.Status);
                // As FormMain's handler does, a handler sets the status again from inside.
                if (e.NewStatus == WorkingStatus.Preparing)
                {
                    // This nested set raises the second event from inside the first. The later set
                    // at the outer level then finds Stopped already stored and raises nothing, so
                    // only two entries appear.
                    manager.Status = WorkingStatus.Stopped;
                }
            };

            manager.Status = WorkingStatus.Preparing;
            manager.Status = WorkingStatus.Stopped;

            Assert.Equal(new[] { "Ready>Preparing:Preparing", "Preparing>Stopped:Stopped" }, seen);
        }

        [Fact]
        public void IsFileExistedRenamesATakenNameToAFreeOne()
        {
            string folder = Ui.TempFolder();
            string name = "photo.png";
            Assert.False(CommonOperations.IsFileExisted(folder, ref name));
            Assert.Equal("photo.png", name);

            // With photo.png and photo(2).png both taken, the search moves on to photo(3).png and
            // reports that the name was changed.
            File.WriteAllText(folder + "photo.png", "");
            File.WriteAllText(folder + "photo(2).png", "");
            Assert.True(CommonOperations.IsFileExisted(folder, ref name));
            Assert.Equal("photo(3).png", name);
        }

        [Fact]
        public void ConvertToLegalFileNameReplacesWhatAWindowsNameMayNotHold()
        {
            // Each of the nine characters \ / : * ? " < > | becomes an underscore, and the rest of
            // the name is kept.
            Assert.Equal("a_b_c_d_e_f_g_h_i_.png", CommonOperations.ConvertToLegalFileName("a\\b/c:d*e?f\"g<h>i|.png"));
        }

        [Fact]
        public void GetImageExtensionGivesTheRealFormat()
        {
            Assert.Equal("png", ExtensionOf(ImageFormat.Png));
            Assert.Equal("gif", ExtensionOf(ImageFormat.Gif));
            Assert.Equal("bmp", ExtensionOf(ImageFormat.Bmp));
            // The extension comes from the decoded format, so JPEG data gives "jpeg", not "jpg".
            Assert.Equal("jpeg", ExtensionOf(ImageFormat.Jpeg));
        }

        private static string ExtensionOf(ImageFormat format)
        {
            using (Image image = Image.FromStream(new MemoryStream(TestServer.Image(4, 4, format))))
            {
                return CommonOperations.GetImageExtension(image);
            }
        }

        [Fact]
        public void EmptyFolderDeletesFilesAndSubfolders()
        {
            string folder = Ui.TempFolder();
            File.WriteAllText(folder + "a.png", "");
            Directory.CreateDirectory(folder + "sub");
            File.WriteAllText(folder + "sub/b.png", "");

            CommonOperations.EmptyFolder(folder);

            // The folder itself survives, and its files and its subfolders with their contents are
            // removed.
            Assert.True(Directory.Exists(folder));
            Assert.Empty(Directory.GetFileSystemEntries(folder));
        }
    }
}
