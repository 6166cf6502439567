using System;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;

namespace IxvaRo.OpenImage.Lib.Operation
{
    /// <summary>
    /// Provides the file, folder and desktop operations of a download task.
    /// </summary>
    public static class CommonOperations
    {
        /// <summary>
        /// Deletes the files and subfolders of a folder.
        /// </summary>
        /// <param name="folder">The folder to empty.</param>
        public static void EmptyFolder(string folder)
        {
            DirectoryInfo directory = new DirectoryInfo(folder);
            foreach (FileInfo file in directory.GetFiles())
            {
                file.Delete();
            }
            foreach (DirectoryInfo subfolder in directory.GetDirectories())
            {
                subfolder.Delete(true);
            }
        }

        /// <summary>
        /// Opens a folder in the desktop's file manager.
        /// </summary>
        /// <param name="folder">The folder to open.</param>
        public static void Browse(string folder)
        {
            open(folder);
        }

        /// <summary>
        /// Opens an address in the desktop's browser.
        /// </summary>
        /// <param name="url">The address to open.</param>
        public static void Navigate(string url)
        {
            open(url);
        }

        /// <summary>
        /// Replaces the characters that a Windows file name may not hold with '_'.
        /// </summary>
        /// <param name="name">The file name.</param>
        /// <returns>The legal file name.</returns>
        public static string ConvertToLegalFileName(string name)
        {
            foreach (char c in "\\/:*?\"<>|")
            {
                name = name.Replace(c, '_');
            }
            return name;
        }

        /// <summary>
        /// Tells whether a file exists in a folder and, when it does, changes the file name to a
        /// free one in that folder, such as "photo(2).png" for "photo.png".
        /// </summary>
        /// <param name="folder">The folder, ending with a path separator.</param>
        /// <param name="fileName">The file name, replaced with a free one when it is taken.</param>
        /// <returns>true when the file existed.</returns>
        public static bool IsFileExisted(string folder, ref string fileName)
        {
            if (!File.Exists(folder + fileName))
            {
                return false;
            }
            string name = Path.GetFileNameWithoutExtension(fileName);
            string extension = Path.GetExtension(fileName);
            int index = 2;
            while (File.Exists(folder + name + "(" + index + ")" + extension))
            {
                index++;
            }
            fileName = name + "(" + index + ")" + extension;
            return true;
        }

        /// <summary>
        /// Gives the extension of an image's real format in lower case, such as "png" or "jpeg".
        /// </summary>
        /// <param name="image">The image.</param>
        /// <returns>The extension without a dot.</returns>
        public static string GetImageExtension(System.Drawing.Image image)
        {
            // The decoder of the format describes it by its usual extension, such as "JPEG".
            foreach (ImageCodecInfo decoder in ImageCodecInfo.GetImageDecoders())
            {
                if (decoder.FormatID == image.RawFormat.Guid)
                {
                    return decoder.FormatDescription.ToLower();
                }
            }
            return image.RawFormat.ToString().ToLower();
        }

        /// <summary>
        /// Opens a folder or an address with the desktop's opener.
        /// </summary>
        /// <param name="target">The folder or address.</param>
        private static void open(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", "\"" + target + "\"");
            }
            else
            {
                Process.Start(target);
            }
        }
    }
}
