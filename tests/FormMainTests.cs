/*
 * Drives FormMain from start to finish: a test opens the window either bare or with the task
 * arguments Open builds, serves pages and images from a local TestServer, pumps the message loop
 * with Ui.PumpUntil until the status box reads a given word, then checks the files in a fresh
 * temporary folder and the labels. Settings.Default is a single shared instance, and PATH belongs
 * to the process, so tests that change either put it back in a finally block.
 */
using System;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace IxvaRo.OpenImage.Tests
{
    /// <summary>
    /// The main window's jobs, started as the program starts them.
    /// </summary>
    public class FormMainTests
    {
        /// <summary>
        /// Opens the window with the arguments that createTask gives a second instance, each
        /// followed by a space as createTask writes it.
        /// </summary>
        private static FormMain Open(string status, string page, string folder, string types, int minimum = 100, int maximum = 250)
        {
            // Each bound fills two adjacent arguments, so the defaults give 100, 100, 250, 250,
            // and the same range applies in both positions.
            string[] args = { status, page, folder, types, minimum.ToString(), minimum.ToString(), maximum.ToString(), maximum.ToString() };
            FormMain form = new FormMain(args.Select(arg => arg + " ").ToArray());
            form.Show();
            return form;
        }

        private static string Status(FormMain form)
        {
            return Ui.Get<ToolStripTextBox>(form, "toolStripTextBoxStatus").Text;
        }

        private static ProgressBar Progress(FormMain form)
        {
            return Ui.Get<ProgressBar>(form, "progressBarDownloadingProgress");
        }

        private static string[] Files(string folder)
        {
            // An ordinal sort puts "p1(2).png" before "p1.png", because '(' (0x28) sorts below '.'
            // (0x2E).
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(name => name, StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// Serves a page that links p1.png to pN.png, each 150x150.
        /// </summary>
        private static TestServer ServeImages(int count, int delayMilliseconds)
        {
            // delayMilliseconds goes to TestServer; the pause and stop tests pass 300 so they can
            // click while later images are still pending.
            TestServer server = new TestServer(delayMilliseconds);
            StringBuilder page = new StringBuilder();
            for (int i = 1; i <= count; i++)
            {
                page.Append("<img src=\"p" + i + ".png\">");
                // 150x150 falls inside Open's default range of 100 to 250, so the size filter
                // keeps every served image.
                server.Add("p" + i + ".png", TestServer.Image(150, 150, ImageFormat.Png));
            }
            server.Add("page.html", Encoding.UTF8.GetBytes(page.ToString()));
            return server;
        }

        /// <summary>
        /// The page mixes quoting styles, case, an absolute src and a tag with no src. The filter
        /// runs "png|gif" with a range of 100 to 250: a.png (200x150) is kept; b.gif (100x250) is
        /// kept, which shows both bounds are inclusive; small.png (20x20) and huge.png (251 wide)
        /// fail on size; c.bmp fails on type; text.png does not decode; and no file for A.PNG is
        /// kept.
        /// </summary>
        [Fact]
        public void DownloadKeepsOnlyTheImagesThatPassTheFilter()
        {
            using (TestServer server = new TestServer())
            {
                server.Add("dir/page.html", Encoding.UTF8.GetBytes(
                    "<html><body><img src=\"a.png\"><img src='small.png'><IMG SRC=\"A.PNG\">" +
                    "<img alt=\"b\" src=\"" + server.Url + "dir/b.gif\"><img src=c.bmp><img alt=\"no src\">" +
                    "<img src=\"fake.png\"><img src=\"text.png\"><img src=\"huge.png\"></body></html>"));
                server.Add("dir/a.png", TestServer.Image(200, 150, ImageFormat.Png));
                server.Add("dir/small.png", TestServer.Image(20, 20, ImageFormat.Png));
                server.Add("dir/b.gif", TestServer.Image(100, 250, ImageFormat.Gif));
                server.Add("dir/c.bmp", TestServer.Image(200, 200, ImageFormat.Bmp));
                server.Add("dir/fake.png", TestServer.Image(120, 120, ImageFormat.Jpeg));
                server.Add("dir/text.png", Encoding.UTF8.GetBytes("not an image"));
                server.Add("dir/huge.png", TestServer.Image(251, 100, ImageFormat.Png));
                string folder = Ui.TempFolder();

                using (FormMain form = Open("Preparing", server.Url + "dir/page.html", folder, "png|gif"))
                {
                    Ui.PumpUntil(() => Status(form) == "Finished");

                    // fake.png holds JPEG data, so it is kept and saved with its real format
                    // appended as "fake.png.jpeg".
                    Assert.Equal(new[] { "a.png", "b.gif", "fake.png.jpeg" }, Files(folder));
                    Assert.Equal("Step 2: Downloading 3 images. [DONE]", Ui.Get<Label>(form, "labelDownloadingStatus").Text);
                }
            }
        }

        /// <summary>
        /// Numbering counts only the images that are kept. small.png is dropped without taking a
        /// number, and y, which has no extension, is named from its real format, so x, y and z
        /// become 1.png, 2.png and 3.gif.
        /// </summary>
        [Fact]
        public void AutoRenameNumbersTheKeptImagesInOrder()
        {
            using (TestServer server = new TestServer())
            {
                server.Add("page.html", Encoding.UTF8.GetBytes("<img src=\"x.png\"><img src=\"small.png\"><img src=\"y\"><img src=\"z.gif\">"));
                server.Add("x.png", TestServer.Image(150, 150, ImageFormat.Png));
                server.Add("small.png", TestServer.Image(20, 20, ImageFormat.Png));
                server.Add("y", TestServer.Image(150, 150, ImageFormat.Png));
                server.Add("z.gif", TestServer.Image(150, 150, ImageFormat.Gif));
                string folder = Ui.TempFolder();
                // This changes the shared setting for the rest of the run, so finally resets it
                // even when an assertion fails.
                Properties.Settings.Default.IsAutoRenameAsIndex = true;
                try
                {
                    // "*", the last of the types offered, accepts an address without an extension.
                    using (FormMain form = Open("Preparing", server.Url + "page.html", folder, "*"))
                    {
                        Ui.PumpUntil(() => Status(form) == "Finished");

                        Assert.Equal(new[] { "1.png", "2.png", "3.gif" }, Files(folder));
                    }
                }
                finally
                {
                    Properties.Settings.Default.IsAutoRenameAsIndex = false;
                }
            }
        }

        /// <summary>
        /// With four images each served 300 ms late, the pause comes right after the first image
        /// lands. The test then waits a full second, which is long enough for at least two more
        /// images if pausing did not hold them, and Start must finish the remaining three.
        /// </summary>
        [Fact]
        public void PauseThenStartResumesAndKeepsEveryImage()
        {
            using (TestServer server = ServeImages(4, 300))
            {
                string folder = Ui.TempFolder();
                using (FormMain form = Open("Preparing", server.Url + "page.html", folder, "png"))
                {
                    Ui.PumpUntil(() => Progress(form).Value == 1);
                    Ui.Get<Button>(form, "buttonPause").PerformClick();
                    Assert.Equal("Paused", Status(form));
                    // DateTime.Now is read inside the pump, so the loop keeps processing window
                    // messages until the second has passed.
                    DateTime later = DateTime.Now.AddSeconds(1);
                    Ui.PumpUntil(() => DateTime.Now > later);
                    Assert.Equal(new[] { "p1.png" }, Files(folder));

                    Ui.Get<Button>(form, "buttonStart").PerformClick();
                    Ui.PumpUntil(() => Status(form) == "Finished");

                    Assert.Equal(new[] { "p1.png", "p2.png", "p3.png", "p4.png" }, Files(folder));
                    Assert.Equal("Step 2: Downloading 4 images. [DONE]", Ui.Get<Label>(form, "labelDownloadingStatus").Text);
                }
            }
        }

        /// <summary>
        /// After Stop, Start runs the whole task again instead of resuming. p1.png already exists,
        /// so its second copy takes the next free name, "p1(2).png", as
        /// CommonOperations.IsFileExisted picks it. p2 was deleted when its download was cancelled,
        /// so it appears only once.
        /// </summary>
        [Fact]
        public void StopResetsTheBarsAndStartRunsAgain()
        {
            using (TestServer server = ServeImages(3, 300))
            {
                string folder = Ui.TempFolder();
                using (FormMain form = Open("Preparing", server.Url + "page.html", folder, "png"))
                {
                    Ui.PumpUntil(() => Progress(form).Value == 1);
                    Ui.Get<Button>(form, "buttonStop").PerformClick();

                    Assert.Equal("Stopped", Status(form));
                    Assert.Equal(0, Progress(form).Value);
                    Assert.True(Ui.Get<Button>(form, "buttonStart").Enabled);
                    // The image being fetched is deleted when its download is cancelled.
                    Ui.PumpUntil(() => !File.Exists(folder + "p2.png"));

                    Ui.Get<Button>(form, "buttonStart").PerformClick();
                    Ui.PumpUntil(() => Status(form) == "Finished");

                    Assert.Equal(new[] { "p1(2).png", "p1.png", "p2.png", "p3.png" }, Files(folder));
                }
            }
        }

        /// <summary>
        /// AnswerModal is set up before the click, because the dialog opens modally and the click
        /// returns only once the dialog is closed.
        /// </summary>
        [Fact]
        public void NewDownloadWithoutDownloadNowLeavesTheTaskStopped()
        {
            using (FormMain form = new FormMain())
            {
                form.Show();
                Ui.AnswerModal(dialog =>
                {
                    Ui.Get<TextBox>(dialog, "textBoxPage").Text = "http://127.0.0.1/page.html";
                    Ui.Get<CheckBox>(dialog, "checkBoxIsDownloadNow").Checked = false;
                    Ui.Get<Button>(dialog, "buttonOK").PerformClick();
                });

                Ui.Get<ToolStripMenuItem>(form, "toolStripMenuItemNewTask").PerformClick();

                Assert.Equal("Stopped", Status(form));
                Assert.True(Ui.Get<Button>(form, "buttonStart").Enabled);
                Assert.Equal("Click [Start] to download.", Ui.Get<Label>(form, "labelPreparingStatus").Text);
            }
        }

        /// <summary>
        /// The form is closed instead of disposed by using, because saving the settings is tied to
        /// closing the window.
        /// </summary>
        [Fact]
        public void SettingsTickIsSavedWhenTheWindowCloses()
        {
            try
            {
                FormMain form = new FormMain();
                form.Show();
                Ui.Get<ToolStripMenuItem>(form, "toolStripMenuItemIsOpenPageWhenStart").PerformClick();
                form.Close();

                // Reload reads the stored values back in place of the ones in memory, so this
                // assertion passes only if closing saved the tick.
                Properties.Settings.Default.Reload();
                Assert.True(Properties.Settings.Default.IsOpenPageWhenStart);
            }
            finally
            {
                Properties.Settings.Default.IsOpenPageWhenStart = false;
                Properties.Settings.Default.Save();
            }
        }

        [Fact]
        public void AboutShowsTheProduct()
        {
            using (FormMain form = new FormMain())
            {
                form.Show();
                string product = null;
                Ui.AnswerModal(about =>
                {
                    product = Ui.Get<Label>(about, "labelProduct").Text;
                    about.Close();
                });

                Ui.Get<ToolStripMenuItem>(form, "toolStripMenuItemAbout").PerformClick();

                Assert.Equal("OpenImage", product);
            }
        }

        /// <summary>
        /// A shell script named xdg-open is put first on PATH; it appends its arguments to
        /// xdg-open.log beside itself. The status is "Stopped", so nothing downloads, and the two
        /// clicks must leave two log lines, one holding the folder and one the page.
        /// </summary>
        [Fact]
        public void OpenFolderAndOpenPageReachTheDesktopOpener()
        {
            string opener = Ui.TempFolder();
            File.WriteAllText(opener + "xdg-open", "#!/bin/sh\necho \"$@\" >> \"$0.log\"\n");
            Process.Start("chmod", "+x " + opener + "xdg-open").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", opener + Path.PathSeparator + path);
            try
            {
                string folder = Ui.TempFolder();
                using (FormMain form = Open("Stopped", "http://127.0.0.1/page.html", folder, "png"))
                {
                    Ui.Get<Button>(form, "buttonOpenFolder").PerformClick();
                    Ui.Get<ToolStripMenuItem>(form, "toolStripMenuItemOpenWebPage").PerformClick();

                    string log = opener + "xdg-open.log";
                    // The opener runs as a separate process, so the test pumps until both lines
                    // have been written.
                    Ui.PumpUntil(() => File.Exists(log) && File.ReadAllLines(log).Length == 2);
                    Assert.Contains(folder, File.ReadAllLines(log));
                    Assert.Contains("http://127.0.0.1/page.html", File.ReadAllLines(log));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
