using System;
using System.IO;
using DevExpress.LookAndFeel;

namespace Manager.AppUtility
{
    /// <summary>
    /// Program-wide folders, file names and the state shared by the manager's windows.
    /// </summary>
    public static partial class Constants
    {
        public const string ZIP_FILE_EXTENSION = ".padfx";
        /// <summary>
        /// Height in pixels of a row of a report page's grid.
        /// </summary>
        public const int RowLevelHeihght = 20;
        public const string AUTOTEST_ZIP_FILE_EXTENSION = ".atmpx";
        public const string ATTACHMENT_FOLDER = "Attachments";
        public const string ZIP_REPORTS_DIR = "Reports";
        public const string AUTOTEST_IMAGE_FOLDER = "Images";

        private static string applicationDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Manager");

        /// <summary>
        /// Per-user data of the program (settings file, cache, id); created when first asked for.
        /// </summary>
        public static string ApplicationDataFolder
        {
            get
            {
                Directory.CreateDirectory(applicationDataFolder);
                return applicationDataFolder;
            }
            set => applicationDataFolder = value;
        }

        /// <summary>
        /// Files shared by all users of the machine (demo files).
        /// </summary>
        public static string CommonMyDocumentFolder { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), "Manager");

        /// <summary>
        /// Hidden mode given on the command line.
        /// </summary>
        public static bool Nadstandard { get; set; }

        public static UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}
