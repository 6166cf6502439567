/*
 * Downloads the images referenced by one web page into a local folder as a small state machine
 * driven by WorkingStatusManager: every assignment to currentStatus.Status raises StatusChanged,
 * and currentStatus_StatusChanged updates buttons, labels and progress bars and starts the work
 * for the new state. Preparing creates a hidden WebBrowser whose DocumentCompleted handler
 * collects the filtered, de-duplicated img src addresses into imageQueue and then switches to
 * Downloading. Downloading dequeues one address at a time through downloadNext; each WebClient
 * completion validates the saved file and calls downloadNext again until the queue is empty, which
 * switches to Finished. Pause and Stop cancel the active client, and a cancelled download deletes
 * its partial file. A new task requested while one is running is handed to a fresh process through
 * command-line arguments that the string[] constructor parses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.IO;
using IxvaRo.OpenImage.Lib.Image;
using IxvaRo.OpenImage.Lib.Operation;
using IxvaRo.OpenImage.Lib.Operation.WorkingStatus;
using IxvaRo.OpenImage.Lib.Info;
using IxvaRo.OpenImage.Dialogs;

namespace IxvaRo.OpenImage
{
    /// <summary>
    /// Represents the main window.
    /// </summary>
    internal partial class FormMain : Form
    {
        #region WorkingDetails

        /// <summary>
        /// Represents the intial status of the step of 'Preparing'.
        /// </summary>
        private static readonly string preparingInitStatus = "Please create a new download task.";

        /// <summary>
        /// Represents the intial status of the step of 'Downloading'.
        /// </summary>
        private static readonly string downloadingInitStatus = "...";

        /// <summary>
        /// Represents the status of the step of 'Preparing' after user stops.
        /// </summary>
        private static readonly string preparingStoppedStatus = "Click [Start] to download.";

        /// <summary>
        /// Represents the status of the step of 'Downloading' after user stops.
        /// </summary>
        private static readonly string downloadingStoppedStatus = "...";

        /// <summary>
        /// Represents the status of the step of 'Preparing' after user pauses.
        /// </summary>
        private static readonly string preparingPausedStatus = "Click [Start] to continue downloading.";

        /// <summary>
        /// Represents the status of the step of 'Downloading' after user pauses.
        /// </summary>
        private static readonly string downloadingPausedStatus = "PAUSE";

        /// <summary>
        /// Represents the status of the step of 'Preparing' while working.
        /// </summary>
        private static readonly string preparingDoingStatus = "Step 1: Generating image address list...";

        /// <summary>
        /// Represents the status of the step of 'Preparing' after finished.
        /// </summary>
        private static readonly string preparingDoneStatus = "Step 1: Generating image address list. [DONE]";

        /// <summary>
        /// Represents the status of the step of 'Downloading' while working.
        /// </summary>
        private static readonly string downloadingDoingStatus = "Step 2: Downloading image {0}/{1}...";

        /// <summary>
        /// Represents the status of the step of 'Downloading' after finished.
        /// </summary>
        private static readonly string downloadingDoneStatus = "Step 2: Downloading {0} images. [DONE]";

        /// <summary>
        /// Represents the text that will be temporarily showed in the 'Downloading' detail label while downloading.
        /// </summary>
        private static readonly string downloadingDoingToolTip = "Download from: {0}\nSave as: {1}";

        #endregion

        #region Fields

        /// <summary>
        /// Designer container; the working-details tooltip is created inside it, so Dispose
        /// releases it with the form.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Represents the working status manager.
        /// </summary>
        private WorkingStatusManager currentStatus;

        /// <summary>
        /// Represents the current page of the program.
        /// </summary>
        private string currentPage;

        /// <summary>
        /// Represents the download saving path.
        /// </summary>
        private string currentFolder;

        /// <summary>
        /// Represents the image address that will be downloaded.
        /// </summary>
        private string currentDownloadingImageAddress;

        /// <summary>
        /// Represents the file name that tells FormMain what filename should be used when image downloaded.
        /// </summary>
        private string currentFileName;

        /// <summary>
        /// Represents the image filter (type extensions + lower and upper limit of size).
        /// </summary>
        private ImageFilter currentFilter;

        /// <summary>
        /// Represents the image address queue.
        /// </summary>
        private Queue<string> imageQueue;

        /// <summary>
        /// Represents the browser that will navigate to a given page to find images.
        /// </summary>
        private WebBrowser preparingBrowser;

        /// <summary>
        /// Represents the client that will download specified images.
        /// </summary>
        private WebClient downloadingClient;

        #endregion

        #region Constructors

        /// <summary>
        /// Constucts a FormMain without any arguments (used for new download panel).
        /// </summary>
        public FormMain()
        {
            // Must run first because every field assignment below that touches a control needs the
            // designer-created controls.
            InitializeComponent();

            // Only a prefill for the new-task dialog; createTask passes it to FormNew as the
            // initial page.
            currentPage = "http://";
            currentFolder = Properties.Settings.Default.DefaultFolder;
            currentFileName = string.Empty;
            currentDownloadingImageAddress = string.Empty;
            currentFilter = new ImageFilter();
            // Stays null until the first top-level DocumentCompleted builds the queue.
            imageQueue = null;

            currentStatus = new WorkingStatusManager();
            // From here on every Status assignment, including those made inside the handler
            // itself, re-enters currentStatus_StatusChanged.
            currentStatus.StatusChanged += currentStatus_StatusChanged;

            preparingBrowser = null;
            downloadingClient = null;

            // Assigning Checked can raise CheckedChanged, whose handlers write the same value back
            // into Properties.Settings.Default, so this only mirrors the stored settings into the
            // menu.
            toolStripMenuItemIsOpenPageWhenStart.Checked = Properties.Settings.Default.IsOpenPageWhenStart;
            toolStripMenuItemIsOpenFolderWhenComplete.Checked = Properties.Settings.Default.IsOpenFolderWhenComplete;
            toolStripMenuItemIsCloseWindowWhenComplete.Checked = Properties.Settings.Default.IsCloseWindowWhenComplete;
            toolStripMenuItemIsEmptyFolderWhenStart.Checked = Properties.Settings.Default.IsEmptyFolderWhenStart;
            toolStripMenuItemIsAutoRenameAsIndex.Checked = Properties.Settings.Default.IsAutoRenameAsIndex;
        }

        /// <summary>
        /// Constucts a FormMain with arguments (used for starting download using a new panel).
        /// </summary>
        /// <param name="args">The arguments to start downloading.</param>
        public FormMain(string[] args)
            : this()
        {
            // Runs after the parameterless constructor, so all defaults and the StatusChanged
            // subscription are already in place. The argument order is the one createTask builds:
            // status, page, folder, types, minimum width, minimum height, maximum width, maximum
            // height.
            try
            {
                // Trim removes the space that createTask places before each closing quote.
                currentPage = args[1].Trim();
                currentFolder = args[2].Trim();
                string types = args[3].Trim();
                // A non-numeric size or too few arguments throws here, and IndexOutOfRange or
                // FormatException both end in the catch below.
                Size smallSize = new Size(Convert.ToInt32(args[4].Trim()), Convert.ToInt32(args[5].Trim()));
                Size largeSize = new Size(Convert.ToInt32(args[6].Trim()), Convert.ToInt32(args[7].Trim()));
                currentFilter = new ImageFilter(types, smallSize, largeSize);
                // Status is set last because a Preparing value immediately starts navigation with
                // currentPage, currentFolder and currentFilter, which must already hold the parsed
                // values.
                currentStatus.Status = (WorkingStatus)Enum.Parse(typeof(WorkingStatus), args[0], true);
            }
            catch (Exception x)
            {
                MessageBox.Show("An error occured while loading arguments." + "\n" + "Details: " + x.Message,
                            Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The message loop has not started yet, and before it Application.Exit may leave the
                // window to open, so the process ends here.
                Environment.Exit(1);
            }
        }

        #endregion

        #region Preparing Events and Methods

        /// <summary>
        /// Prepares the download saving path and the image address.
        /// </summary>
        private void prepareFolderPathAndImageAddresses()
        {
            // Guard so the work starts only while still in Preparing, which the StatusChanged
            // handler has just set before calling here.
            if (currentStatus.Status == WorkingStatus.Preparing)
            {
                try
                {
                    // CreateDirectory makes all missing parent folders too, so a nested path works
                    // in one call.
                    if (!Directory.Exists(currentFolder))
                    {
                        Directory.CreateDirectory(currentFolder);
                    }
                    // Reads the stored setting rather than the menu item; both are kept equal by
                    // the CheckedChanged handlers.
                    if (Properties.Settings.Default.IsEmptyFolderWhenStart)
                    {
                        CommonOperations.EmptyFolder(currentFolder);
                    }

                    // A new browser for every run; the previous one is disposed either after its
                    // page is parsed or by the Stopped case.
                    preparingBrowser = new WebBrowser();
                    preparingBrowser.DocumentCompleted += preparingBrowser_DocumentCompleted;
                    // Cancelling NewWindow keeps scripts or links on the scanned page from opening
                    // extra browser windows.
                    preparingBrowser.NewWindow += new CancelEventHandler((object sender, CancelEventArgs e) => { e.Cancel = true; });
                    // Navigation is asynchronous: this method returns at once and the image list
                    // is built later in preparingBrowser_DocumentCompleted.
                    preparingBrowser.Navigate(currentPage);
                }
                catch (Exception x)
                {
                    // Any failure here, such as an invalid folder path or a bad address, ends the
                    // run in Stopped, which resets the progress bars.
                    MessageBox.Show("An error occured while generating image list." + "\n" + "Details: " + x.Message,
                                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    currentStatus.Status = WorkingStatus.Stopped;
                }
            }
        }

        /// <summary>
        /// Searches for all the images after an html document completely opens.
        /// </summary>
        /// <param name="sender">The browser.</param>
        /// <param name="e">The event arguments.</param>
        private void preparingBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Completions that arrive after the user stopped or paused are ignored.
            if (currentStatus.Status == WorkingStatus.Preparing)
            {
                try
                {
                    // DocumentCompleted is raised once per frame as well as for the page itself;
                    // only the event whose Url equals the top document's Url continues, so the
                    // list is built once from the full page.
                    if (e.Url == preparingBrowser.Document.Url)
                    {
                        // Stops any remaining loading once the main document is complete, since
                        // only the already parsed img elements are needed.
                        preparingBrowser.Stop();

                        imageQueue = new Queue<string>();
                        // Types is a '|' separated list without dots, for example "jpg|png" gives
                        // { "jpg", "png" }.
                        string[] types = currentFilter.Types.Split('|');
                        // The last entry of ImageFilter.AllTypes acts as the accept-any-type
                        // choice; if the filter contains it, extension checks are skipped
                        // entirely.
                        bool allmatch = false;
                        foreach (string type in types)
                        {
                            if (type.Equals(ImageFilter.AllTypes[ImageFilter.AllTypes.Count - 1],
                                            StringComparison.OrdinalIgnoreCase))
                            {
                                allmatch = true;
                            }
                        }
                        // Document.Images covers the img elements of the top-level document.
                        foreach (HtmlElement imageElement in preparingBrowser.Document.Images)
                        {
                            string imgsrc = imageElement.GetAttribute("src");
                            // An img element without a src attribute yields an empty string and is
                            // skipped.
                            if (imgsrc != "")
                            {
                                bool acceptable = false;
                                if (allmatch)
                                {
                                    acceptable = true;
                                }
                                else
                                {
                                    // Matching is a case-insensitive suffix test on the whole
                                    // address: ".../a.JPG" passes for type "jpg", while
                                    // ".../a.jpg?w=100" does not because the query follows the
                                    // extension.
                                    foreach (string type in types)
                                    {
                                        if (imgsrc.EndsWith("." + type, StringComparison.OrdinalIgnoreCase))
                                        {
                                            acceptable = true;
                                            break;
                                        }
                                    }
                                }

                                bool match = false;
                                if (acceptable)
                                {
                                    // Linear, case-insensitive scan of everything queued so far,
                                    // so the same address appearing twice on the page is
                                    // downloaded once.
                                    foreach (string item in imageQueue)
                                    {
                                        if (item.Equals(imgsrc, StringComparison.OrdinalIgnoreCase))
                                        {
                                            match = true;
                                        }
                                    }
                                }

                                if (acceptable && !match)
                                {
                                    imageQueue.Enqueue(imgsrc);
                                }
                            }
                        }
                        // The browser is released before switching state; the Stopped case checks
                        // preparingBrowser for null, so it must be cleared here.
                        preparingBrowser.Dispose();
                        preparingBrowser = null;

                        // Starts the download step; the Downloading case sets the progress maximum
                        // from imageQueue.Count and calls downloadNext.
                        currentStatus.Status = WorkingStatus.Downloading;
                    }
                }
                catch (Exception x)
                {
                    MessageBox.Show("An error occured while generating image list." + "\n" + "Details: " + x.Message,
                                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    currentStatus.Status = WorkingStatus.Stopped;
                }
            }
        }

        #endregion

        #region Downloading Events and Methods

        /// <summary>
        /// Downloads the next image.
        /// </summary>
        /// <returns>true when succeeds or false when failure.</returns>
        private bool downloadNext()
        {
            // Returns false without work outside Downloading, which the callers treat as "nothing
            // more to download".
            if (currentStatus.Status == WorkingStatus.Downloading)
            {
                try
                {
                    // An empty queue is the normal end of a run; the caller then switches to
                    // Finished.
                    if (imageQueue.Count > 0)
                    {
                        // Value counts files kept so far, so the shown index is Value + 1; with
                        // Value 2 and Maximum 10 the label reads "Step 2: Downloading image
                        // 3/10...".
                        labelDownloadingStatus.Text = string.Format(downloadingDoingStatus, progressBarDownloadingProgress.Value + 1, progressBarDownloadingProgress.Maximum);

                        // The previous client has already raised its completion, so it is disposed
                        // before a fresh client is created for this file.
                        if (downloadingClient != null)
                        {
                            downloadingClient.Dispose();
                        }
                        downloadingClient = new WebClient();
                        downloadingClient.DownloadFileCompleted += new AsyncCompletedEventHandler(downloadingClient_DownloadFileCompleted);

                        // currentDownloadingImageAddress is kept so the Paused case can put it
                        // back into the queue.
                        currentDownloadingImageAddress = imageQueue.Dequeue();
                        currentFileName = CommonOperations.ConvertToLegalFileName(currentDownloadingImageAddress.Substring(currentDownloadingImageAddress.LastIndexOf("/") + 1));
                        // Auto-rename replaces the name with the sequence number while keeping the
                        // extension only if it is one of the filter types.
                        if (Properties.Settings.Default.IsAutoRenameAsIndex)
                        {
                            string extension = "";
                            // LastIndexOf finds the final dot, so "a.b.png" keeps ".png"; a name
                            // with no dot keeps no extension.
                            int dotPosition = currentFileName.LastIndexOf(".");
                            if (dotPosition != -1)
                            {
                                extension = currentFileName.Substring(dotPosition);
                            }

                            string[] extensions = currentFilter.Types.Split('|');
                            bool isAllowed = false;
                            foreach (string e in extensions)
                            {
                                if (extension.Equals("." + e, StringComparison.OrdinalIgnoreCase))
                                {
                                    isAllowed = true;
                                    break;
                                }
                            }
                            // An extension outside the filter list is dropped, so "page.php" at
                            // Value 4 becomes just "5".
                            if (!isAllowed)
                            {
                                extension = "";
                            }

                            // Example: Value 4 and "cat.png" with "png" in the filter gives
                            // "5.png".
                            currentFileName = (progressBarDownloadingProgress.Value + 1).ToString() + extension;
                        }
                        // currentFileName is passed by ref, so this call can replace it before the
                        // target path is built.
                        CommonOperations.IsFileExisted(currentFolder, ref currentFileName);

                        // Plain concatenation, so currentFolder has to end with a directory
                        // separator for the file to land inside the folder; the completion handler
                        // rebuilds the same path the same way.
                        string targetFileName = currentFolder + currentFileName;

                        // The tooltip shows source and target while the file downloads;
                        // StatusChanged clears it on any status other than Downloading.
                        toolTipWorkingDetails.SetToolTip(labelDownloadingStatus, string.Format(downloadingDoingToolTip, currentDownloadingImageAddress, targetFileName));

                        // Asynchronous; the result arrives in
                        // downloadingClient_DownloadFileCompleted, which validates the file and
                        // calls downloadNext for the next one.
                        downloadingClient.DownloadFileAsync(new Uri(currentDownloadingImageAddress), targetFileName);

                        return true;
                    }
                    else
                    {
                        // Releases the last client once the queue is empty; the field is not set
                        // to null, so later code that tests it against null still sees the
                        // instance.
                        if (downloadingClient != null)
                        {
                            downloadingClient.Dispose();
                        }
                        return false;
                    }
                }
                catch (Exception x)
                {
                    // Errors such as an address that Uri cannot parse stop the whole run instead
                    // of skipping the image.
                    MessageBox.Show("An error occured while downloading images." + "\n" + "Details: " + x.Message,
                                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    currentStatus.Status = WorkingStatus.Stopped;
                    return false;
                }
            }
            else
            {
                // Any status other than Downloading means the caller should stop requesting
                // downloads.
                return false;
            }
        }

        /// <summary>
        /// Acts when a image downloaded completes. It has 2 functions: 1. Check if the downloaded image is valid and delete it when invalid. 2. Download next image.
        /// </summary>
        /// <param name="sender">The client.</param>
        /// <param name="e">The event arguments.</param>
        private void downloadingClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Cancellation comes from Pause or Stop calling CancelAsync; that case goes to the
            // else branch and only removes the partial file.
            if (!e.Cancelled)
            {
                // A completion that arrives after the status left Downloading does nothing
                // further.
                if (currentStatus.Status == WorkingStatus.Downloading)
                {
                    try
                    {
                        string absFileName = currentFolder + currentFileName;
                        bool isValid = true;
                        // A zero-byte file counts as a failed download and is deleted below.
                        if (new FileInfo(absFileName).Length == 0)
                        {
                            isValid = false;
                        }
                        if (isValid)
                        {
                            try
                            {
                                // Image.FromFile throws for data that is not a readable image,
                                // which lands in the inner catch and marks the file invalid.
                                System.Drawing.Image image = System.Drawing.Image.FromFile(absFileName);
                                // Both dimensions must lie within the inclusive minimum and
                                // maximum of the filter; for a minimum of 100x100 a 120x80 image
                                // is rejected on its height.
                                if (image.Width < currentFilter.MinimumSize.Width ||
                                    image.Height < currentFilter.MinimumSize.Height ||
                                    image.Width > currentFilter.MaximumSize.Width ||
                                    image.Height > currentFilter.MaximumSize.Height)
                                {
                                    isValid = false;
                                }
                                else
                                {
                                    // Compares the real image format with the saved name; a
                                    // mismatch appends the detected extension, so "photo.php"
                                    // detected as PNG becomes "photo.php.png" when
                                    // GetImageExtension returns "png".
                                    string extension = "." + CommonOperations.GetImageExtension(image);
                                    if (!absFileName.EndsWith(extension, StringComparison.OrdinalIgnoreCase))
                                    {
                                        // A ".jpg" file whose detected extension is ".jpeg" is
                                        // left as it is, since both name the same format.
                                        if (!(absFileName.ToLower().EndsWith(".jpg") && extension.ToLower() == ".jpeg"))
                                        {
                                            try
                                            {
                                                // Image.FromFile keeps the file locked until the
                                                // image is disposed, so disposal has to come before
                                                // File.Move.
                                                image.Dispose();
                                                File.Move(absFileName, absFileName + extension);
                                            }
                                            catch (Exception) { }
                                        }
                                    }
                                }
                                image.Dispose();
                            }
                            catch (Exception)
                            {
                                // Any failure to open or measure the image marks the file invalid,
                                // so it is deleted.
                                isValid = false;
                            }
                        }
                        if (isValid)
                        {
                            // Value counts kept images; it also drives the shown index and the
                            // auto-rename sequence number.
                            progressBarDownloadingProgress.Value++;
                        }
                        else
                        {
                            try
                            {
                                File.Delete(absFileName);
                            }
                            catch (Exception) { }
                            // A rejected image shrinks the expected total instead of counting as
                            // progress: with 10 queued and 2 rejected, the run ends at 8/8 and the
                            // Finished label reports 8 images.
                            progressBarDownloadingProgress.Maximum--;
                        }

                        // Chains the next download from this completion handler; when nothing is
                        // left, the run finishes.
                        if (!downloadNext())
                        {
                            currentStatus.Status = WorkingStatus.Finished;
                        }
                    }
                    catch (Exception x)
                    {
                        MessageBox.Show("An error occured while downloading images." + "\n" + "Details: " + x.Message,
                                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        currentStatus.Status = WorkingStatus.Stopped;
                    }
                }
            }
            else
            {
                try
                {
                    // Removes the partially written file of the cancelled download; errors such as
                    // the file not existing yet are ignored.
                    File.Delete(currentFolder + currentFileName);
                }
                catch (Exception) { }
            }
        }

        #endregion

        #region Working Status/Menu/Button Events and Methods

        /// <summary>
        /// Acts when the status of current working changes.
        /// </summary>
        /// <param name="sender">The status manager.</param>
        /// <param name="e">The event arguments that delivers the old and new status.</param>
        private void currentStatus_StatusChanged(object sender, StatusChangedEventArgs e)
        {
            // Runs on the UI thread for every status change, including nested changes made from
            // inside this handler.
            try
            {
                // The status box shows the enum name, for example "Downloading".
                toolStripTextBoxStatus.Text = e.NewStatus.ToString();
                // The source and target tooltip only makes sense while a file is downloading.
                if (e.NewStatus != WorkingStatus.Downloading)
                {
                    toolTipWorkingDetails.SetToolTip(labelDownloadingStatus, string.Empty);
                }

                switch (e.NewStatus)
                {
                    case WorkingStatus.Ready:
                        {
                            // Ready is a transient reset state used by createTask before it sets
                            // Preparing or Stopped, so every action is disabled here.
                            buttonStart.Enabled = buttonPause.Enabled = buttonStop.Enabled = buttonOpenFolder.Enabled =
                                toolStripMenuItemStart.Enabled = toolStripMenuItemPause.Enabled = toolStripMenuItemStop.Enabled =
                                toolStripMenuItemOpenWebPage.Enabled = toolStripMenuItemOpenImageFolder.Enabled = false;
                            labelPreparingStatus.Text = preparingInitStatus;
                            labelDownloadingStatus.Text = downloadingInitStatus;
                            progressBarPreparingProgress.Style = ProgressBarStyle.Blocks;
                            progressBarPreparingProgress.Maximum = 1;
                            progressBarPreparingProgress.Value = 0;
                            progressBarDownloadingProgress.Maximum = 1;
                            progressBarDownloadingProgress.Value = 0;
                        }
                        break;
                    case WorkingStatus.Preparing:
                        {
                            // Starting again from Finished asks for confirmation because it runs
                            // the whole page again.
                            if (e.OldStatus == WorkingStatus.Finished)
                            {
                                if (MessageBox.Show("Do you want to download again?",
                                            Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                {
                                    // Declining restores Finished; the Finished case then keeps
                                    // the previous done label and skips the open-folder and
                                    // close-window actions, because the old status is Preparing.
                                    currentStatus.Status = WorkingStatus.Finished;
                                    break;
                                }
                            }
                            // Pause is not offered during Preparing, since only the Downloading
                            // step can resume from a queue.
                            buttonStart.Enabled = buttonPause.Enabled = toolStripMenuItemStart.Enabled = toolStripMenuItemPause.Enabled = false;
                            buttonStop.Enabled = buttonOpenFolder.Enabled = toolStripMenuItemStop.Enabled =
                                toolStripMenuItemOpenWebPage.Enabled = toolStripMenuItemOpenImageFolder.Enabled = true;
                            labelPreparingStatus.Text = preparingDoingStatus;
                            labelDownloadingStatus.Text = downloadingInitStatus;
                            // Marquee style because the time to load the page is unknown.
                            progressBarPreparingProgress.Style = ProgressBarStyle.Marquee;
                            progressBarPreparingProgress.Maximum = 1;
                            progressBarPreparingProgress.Value = 0;
                            progressBarDownloadingProgress.Maximum = 1;
                            progressBarDownloadingProgress.Value = 0;

                            // Opens the page for the user as well, independently of the hidden
                            // scanning browser.
                            if (Properties.Settings.Default.IsOpenPageWhenStart)
                            {
                                CommonOperations.Navigate(currentPage);
                            }
                            // Starts the hidden browser; this must come after the status is
                            // Preparing because the method checks it.
                            prepareFolderPathAndImageAddresses();
                        }
                        break;
                    case WorkingStatus.Downloading:
                        {
                            buttonStart.Enabled = toolStripMenuItemStart.Enabled = false;
                            buttonPause.Enabled = buttonStop.Enabled = buttonOpenFolder.Enabled =
                                toolStripMenuItemPause.Enabled = toolStripMenuItemStop.Enabled =
                                toolStripMenuItemOpenWebPage.Enabled = toolStripMenuItemOpenImageFolder.Enabled = true;

                            // Resuming from Paused keeps the existing queue and the Maximum set
                            // when the run began.
                            if (e.OldStatus == WorkingStatus.Paused)
                            {
                                labelPreparingStatus.Text = preparingDoneStatus;
                                labelDownloadingStatus.Text = string.Format(downloadingDoingStatus,
                                                                    progressBarDownloadingProgress.Maximum - imageQueue.Count,
                                                                    progressBarDownloadingProgress.Maximum);
                                // Value is rebuilt from the remaining queue; with Maximum 10 and 7
                                // left, including the re-queued file, Value becomes 3.
                                progressBarDownloadingProgress.Value = progressBarDownloadingProgress.Maximum - imageQueue.Count;
                            }
                            else
                            {
                                labelPreparingStatus.Text = preparingDoneStatus;
                                labelDownloadingStatus.Text = string.Format(downloadingDoingStatus, progressBarDownloadingProgress.Value + 1, progressBarDownloadingProgress.Maximum);
                                progressBarPreparingProgress.Style = ProgressBarStyle.Blocks;
                                progressBarPreparingProgress.Maximum = 1;
                                progressBarPreparingProgress.Value = 1;
                                // A fresh run sizes the bar to the number of queued addresses;
                                // rejected files reduce it later in the completion handler.
                                progressBarDownloadingProgress.Maximum = imageQueue.Count;
                            }

                            // An empty queue finishes at once, for example a page with no matching
                            // images.
                            if (!downloadNext())
                            {
                                currentStatus.Status = WorkingStatus.Finished;
                            }
                        }
                        break;
                    case WorkingStatus.Paused:
                        {
                            // Start stays enabled because buttonStart_Click turns a Paused status
                            // into Downloading.
                            buttonPause.Enabled = toolStripMenuItemPause.Enabled = false;
                            buttonStart.Enabled = buttonStop.Enabled = buttonOpenFolder.Enabled =
                                toolStripMenuItemStart.Enabled = toolStripMenuItemStop.Enabled =
                                toolStripMenuItemOpenWebPage.Enabled = toolStripMenuItemOpenImageFolder.Enabled = true;
                            labelPreparingStatus.Text = preparingPausedStatus;
                            labelDownloadingStatus.Text = downloadingPausedStatus;

                            // The cancelled completion then deletes the partial file; the already
                            // finished files stay in the folder.
                            downloadingClient.CancelAsync();
                            // The interrupted address goes to the back of the queue, so after
                            // resuming it is downloaded last.
                            imageQueue.Enqueue(currentDownloadingImageAddress);
                        }
                        break;
                    case WorkingStatus.Stopped:
                        {
                            buttonStop.Enabled = toolStripMenuItemStop.Enabled = buttonPause.Enabled = toolStripMenuItemPause.Enabled = false;
                            buttonStart.Enabled = buttonOpenFolder.Enabled =
                                toolStripMenuItemStart.Enabled = toolStripMenuItemOpenWebPage.Enabled = toolStripMenuItemOpenImageFolder.Enabled = true;

                            // Stopping during Preparing ends the page load and releases the
                            // browser so a late DocumentCompleted cannot fire.
                            if (preparingBrowser != null)
                            {
                                preparingBrowser.Stop();
                                preparingBrowser.Dispose();
                                preparingBrowser = null;
                            }

                            // The queue is left as it is; the next Start goes through Preparing,
                            // which builds a new queue from the page.
                            if (downloadingClient != null)
                            {
                                downloadingClient.CancelAsync();
                                downloadingClient.Dispose();
                            }

                            labelPreparingStatus.Text = preparingStoppedStatus;
                            labelDownloadingStatus.Text = downloadingStoppedStatus;
                            progressBarPreparingProgress.Style = ProgressBarStyle.Blocks;
                            progressBarPreparingProgress.Maximum = 1;
                            progressBarPreparingProgress.Value = 0;
                            progressBarDownloadingProgress.Maximum = 1;
                            progressBarDownloadingProgress.Value = 0;
                        }
                        break;
                    case WorkingStatus.Finished:
                        {
                            // Start stays enabled so the same task can be run again; from Finished
                            // that asks for confirmation in the Preparing case.
                            buttonPause.Enabled = buttonStop.Enabled = toolStripMenuItemPause.Enabled = toolStripMenuItemStop.Enabled = false;
                            buttonStart.Enabled = buttonOpenFolder.Enabled =
                                toolStripMenuItemStart.Enabled = toolStripMenuItemOpenWebPage.Enabled = toolStripMenuItemOpenImageFolder.Enabled = true;
                            labelPreparingStatus.Text = preparingDoneStatus;
                            // After a declined restart Maximum is already reset to 1, and the label still
                            // shows the count of the last run.
                            if (e.OldStatus == WorkingStatus.Downloading)
                            {
                                labelDownloadingStatus.Text = string.Format(downloadingDoneStatus, progressBarDownloadingProgress.Maximum);
                            }

                            // The chained assignment sets Maximum to 1 first and then Value to 1,
                            // so both bars are shown full.
                            progressBarPreparingProgress.Value = progressBarPreparingProgress.Maximum = 1;
                            progressBarDownloadingProgress.Value = progressBarDownloadingProgress.Maximum = 1;

                            // The follow-up actions run only when a download run actually ended,
                            // not after a declined restart.
                            if (e.OldStatus == WorkingStatus.Downloading)
                            {
                                if (Properties.Settings.Default.IsOpenFolderWhenComplete)
                                {
                                    CommonOperations.Browse(currentFolder);
                                }
                                if (Properties.Settings.Default.IsCloseWindowWhenComplete)
                                {
                                    // FormClosing does not prompt here because the status is
                                    // already Finished.
                                    Application.Exit();
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception)
            {
                // Any exception while updating the interface or starting work falls back to
                // Stopped, which releases the browser and the client.
                currentStatus.Status = WorkingStatus.Stopped;
            }
        }

        /// <summary>
        /// Shows the about dialog.
        /// </summary>
        /// <param name="sender">The about menu item.</param>
        /// <param name="e">The event arguments.</param>
        private void toolStripMenuItemAbout_Click(object sender, EventArgs e)
        {
            // Modal, so the main window is blocked until the dialog closes.
            new FormAbout().ShowDialog();
        }

        #endregion

        #region Setting Events and Methods

        /// <summary>
        /// Changes the setting value of IsOpenPageWhenStart.
        /// </summary>
        /// <param name="sender">The toolstrip menu item.</param>
        /// <param name="e">The event arguments.</param>
        private void toolStripMenuItemIsOpenPageWhenStart_CheckedChanged(object sender, EventArgs e)
        {
            // Only changes the in-memory setting; it is written to disk when FormMain_FormClosed
            // calls Save.
            Properties.Settings.Default.IsOpenPageWhenStart = toolStripMenuItemIsOpenPageWhenStart.Checked;
        }

        /// <summary>
        /// Changes the setting value of IsOpenFolderWhenComplete.
        /// </summary>
        /// <param name="sender">The toolstrip menu item.</param>
        /// <param name="e">The event arguments.</param>
        private void toolStripMenuItemIsOpenFolderWhenComplete_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.IsOpenFolderWhenComplete = toolStripMenuItemIsOpenFolderWhenComplete.Checked;
        }

        /// <summary>
        /// Changes the setting value of IsCloseWindowWhenComplete.
        /// </summary>
        /// <param name="sender">The toolstrip menu item.</param>
        /// <param name="e">The event arguments.</param>
        private void toolStripMenuItemIsCloseWindowWhenComplete_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.IsCloseWindowWhenComplete = toolStripMenuItemIsCloseWindowWhenComplete.Checked;
        }

        /// <summary>
        /// Saves setting when closed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">The event arguments.</param>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Persists every setting changed through the Settings menu during this session.
            Properties.Settings.Default.Save();
        }

        #endregion

        #region Task Events and Methods

        /// <summary>
        /// Creates a new task.
        /// </summary>
        /// <param name="page">The webpage that contains images.</param>
        /// <param name="folder">The path to save images.</param>
        /// <param name="filter">The filters that measure the downloading images to be valid or not.</param>
        private void createTask(string page, string folder, ImageFilter filter)
        {
            // The dialog is prefilled with the current task so that the user edits it rather than
            // starting from empty fields.
            FormNew dlgNew = new FormNew(page, folder, filter);
            dlgNew.ShowDialog();
            // IsFinished distinguishes a confirmed dialog from a cancelled one; a cancelled dialog
            // changes nothing.
            if (dlgNew.IsFinished)
            {
                // While idle, including Paused, Stopped, Ready or Finished, the task in this
                // window is replaced; during Preparing or Downloading it goes to a new process
                // instead.
                if (currentStatus.Status != WorkingStatus.Preparing &&
                    currentStatus.Status != WorkingStatus.Downloading)
                {
                    currentPage = dlgNew.Page;
                    currentFolder = dlgNew.Folder;
                    currentFilter = dlgNew.Filter;

                    // Passing through Ready resets every control before the chosen next status is
                    // applied.
                    currentStatus.Status = WorkingStatus.Ready;
                    if (dlgNew.IsDownloadNow)
                    {
                        currentStatus.Status = WorkingStatus.Preparing;
                    }
                    else
                    {
                        currentStatus.Status = WorkingStatus.Stopped;
                    }
                }
                else
                {
                    try
                    {
                        StringBuilder commandArgs = new StringBuilder();
                        // Each argument is quoted and has a space before its closing quote, so a
                        // folder ending in a backslash does not escape the quote; the string[]
                        // constructor trims the space again.
                        commandArgs.Append("\"" + (dlgNew.IsDownloadNow ? WorkingStatus.Preparing.ToString() : WorkingStatus.Stopped.ToString()) + " \" ");
                        // Quotes inside the page address are replaced by %22 so they cannot end
                        // the quoted argument early.
                        commandArgs.Append("\"" + dlgNew.Page.Replace("\"", "%22") + " \" ");
                        commandArgs.Append("\"" + dlgNew.Folder + " \" ");
                        commandArgs.Append("\"" + dlgNew.Filter.Types + " \" ");
                        commandArgs.Append("\"" + dlgNew.Filter.MinimumSize.Width.ToString() + " \" ");
                        commandArgs.Append("\"" + dlgNew.Filter.MinimumSize.Height.ToString() + " \" ");
                        commandArgs.Append("\"" + dlgNew.Filter.MaximumSize.Width.ToString() + " \" ");
                        commandArgs.Append("\"" + dlgNew.Filter.MaximumSize.Height.ToString() + " \"");
                        // Starts another copy of this executable, which opens its own window and
                        // receives these eight values as args.
                        System.Diagnostics.Process.Start(Application.ExecutablePath, commandArgs.ToString());
                    }
                    catch (Exception x)
                    {
                        MessageBox.Show("An error occured while starting a new instance of " + Application.ProductName + ".\n" + "Details: " + x.Message,
                                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new task.
        /// </summary>
        /// <param name="sender">The toolstrip menu item.</param>
        /// <param name="e">The event arguments.</param>
        private void toolStripMenuItemNewTask_Click(object sender, EventArgs e)
        {
            // Reuses the current page, folder and filter as defaults for the new task.
            createTask(currentPage, currentFolder, currentFilter);
        }

        /// <summary>
        /// Exits the program.
        /// </summary>
        /// <param name="sender">The toolstrip menu item.</param>
        /// <param name="e">The event arguments.</param>
        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Starts or continue downoading.
        /// </summary>
        /// <param name="sender">The button or toolstrip menu item.</param>
        /// <param name="e">The event arguments.</param>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            // Only a paused run resumes its queue; from Stopped, Finished or Ready the page is
            // scanned again.
            if (currentStatus.Status == WorkingStatus.Paused)
            {
                currentStatus.Status = WorkingStatus.Downloading;
            }
            else
            {
                currentStatus.Status = WorkingStatus.Preparing;
            }
        }

        /// <summary>
        /// Stops the downloading.
        /// </summary>
        /// <param name="sender">The button or toolstrip menu item.</param>
        /// <param name="e">The event arguments.</param>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            currentStatus.Status = WorkingStatus.Stopped;
        }

        /// <summary>
        /// Pauses current downloading.
        /// </summary>
        /// <param name="sender">The button or toolstrip menu item.</param>
        /// <param name="e">The event arguments.</param>
        private void buttonPause_Click(object sender, EventArgs e)
        {
            currentStatus.Status = WorkingStatus.Paused;
        }

        /// <summary>
        /// Opens current folder.
        /// </summary>
        /// <param name="sender">The button or toolstrip menu item.</param>
        /// <param name="e">The event arguments.</param>
        private void buttonOpenFolder_Click(object sender, EventArgs e)
        {
            CommonOperations.Browse(currentFolder);
        }

        #endregion

        /// <summary>
        /// The closing event.
        /// </summary>
        /// <param name="sender">The form.</param>
        /// <param name="e">The event arguments.</param>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing while idle or paused needs no confirmation; answering No keeps the window
            // open and the work going.
            if (currentStatus.Status == WorkingStatus.Preparing ||
                currentStatus.Status == WorkingStatus.Downloading)
            {
                if (MessageBox.Show(Application.ProductName + " is still working." + "\n" + "Do you really want to exit?",
                                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Opens the current downloading page.
        /// </summary>
        /// <param name="sender">The toolstrip menu item.</param>
        /// <param name="e">The event arguments.</param>
        private void toolStripMenuItemOpenWebPage_Click(object sender, EventArgs e)
        {
            CommonOperations.Navigate(currentPage);
        }

        /// <summary>
        /// Changes the setting value of IsEmptyFolderWhenStart.
        /// </summary>
        /// <param name="sender">The toolstrip menu item.</param>
        /// <param name="e">The event arguments.</param>
        private void toolStripMenuItemIsEmptyFolderWhenStart_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.IsEmptyFolderWhenStart = toolStripMenuItemIsEmptyFolderWhenStart.Checked;
        }

        /// <summary>
        /// Mirrors the auto-rename menu check into the setting that downloadNext reads for each
        /// file; it is saved when the form closes.
        /// </summary>
        private void toolStripMenuItemIsAutoRenameAsIndex_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.IsAutoRenameAsIndex = toolStripMenuItemIsAutoRenameAsIndex.Checked;
        }
    }
}
