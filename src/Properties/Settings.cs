using System;
using System.Configuration;
using System.IO;

namespace IxvaRo.OpenImage.Properties
{
    /// <summary>
    /// Represents the user's settings, kept between runs.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Gets the settings of this program.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Gets the folder a new task is prefilled with, ending with a path separator.
        /// While it is not set, this is the folder OpenImage in the user's pictures.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DefaultFolder
        {
            get
            {
                string folder = (string)this["DefaultFolder"];
                if (folder == "")
                {
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "OpenImage") + Path.DirectorySeparatorChar;
                }
                return folder;
            }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IsOpenPageWhenStart
        {
            get { return (bool)this["IsOpenPageWhenStart"]; }
            set { this["IsOpenPageWhenStart"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IsOpenFolderWhenComplete
        {
            get { return (bool)this["IsOpenFolderWhenComplete"]; }
            set { this["IsOpenFolderWhenComplete"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IsCloseWindowWhenComplete
        {
            get { return (bool)this["IsCloseWindowWhenComplete"]; }
            set { this["IsCloseWindowWhenComplete"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IsEmptyFolderWhenStart
        {
            get { return (bool)this["IsEmptyFolderWhenStart"]; }
            set { this["IsEmptyFolderWhenStart"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IsAutoRenameAsIndex
        {
            get { return (bool)this["IsAutoRenameAsIndex"]; }
            set { this["IsAutoRenameAsIndex"] = value; }
        }
    }
}
