/*
 * Adapts a cloud IonFile to the file-system item and cloud file info views, reporting it as a file
 * with a fixed icon and forwarding its id, folder, file name and project key to the wrapped
 * object.
 */
using Common;
using Ion.Cloud.Service.Models;
using System.Drawing;
using Manager.Database.Properties;

namespace Manager.Database.FileSystemItem
{
    public class CloudFileItem : IFileSystemItem, ICloudFileInfo
    {
        private string name;
        public IonFile IonFile { get; set; }

        /// <summary>
        /// The name is read from ionFile at once, so a null ionFile throws here, and it is copied
        /// only once, so later changes to IonFile.Name do not reach Name.
        /// </summary>
        public CloudFileItem(IonFile ionFile, string projectName = "")
        {
            IonFile = ionFile;
            ProjectName = projectName;
            this.name = IonFile.Name;
        }

        #region Iitem Members
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string ProjectName
        {
            get;
        }
        public FileSystemItemType ItemType
        {
            get { return FileSystemItemType.File; }
        }

        public Image Image
        {
            get { return Resources.home_5; }
        }

        public string Id
        {
            get
            {
                return IonFile.CloudId;
            }
        }
        #endregion

        #region ICloudFileInfo Members
        /// <summary>
        /// These members can be reached only through an ICloudFileInfo reference, and FileName
        /// reads the live IonFile.Name, which can differ from Name after a rename.
        /// </summary>
        string ICloudFileInfo.FolderName
        {
            get { return IonFile.FolderPath; }
        }

        string ICloudFileInfo.FileName
        {
            get { return IonFile.Name; }
        }

        string ICloudFileInfo.ProjectKey
        {
            get { return IonFile.ProjectKey; }
        }

        #endregion
    }
}
