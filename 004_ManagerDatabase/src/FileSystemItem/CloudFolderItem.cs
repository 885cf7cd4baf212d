/*
 * Wraps a cloud IonFolder as a folder-type file-system item, keeping a renamable copy of its name
 * and the project name given by the caller.
 */
using Ion.Cloud.Service.Models;
using System.Drawing;
using Manager.Database.Properties;

namespace Manager.Database.FileSystemItem
{
    public class CloudFolderItem : IFileSystemItem
    {
        private string name;
        
        public IonFolder Folder { get; set; }
        public string ProjectName
        {
            get;
        }
        /// <summary>
        /// folder.Name is read at once, so a null folder throws, while Id reads Folder.CloudId on
        /// each access and follows any later replacement of Folder.
        /// </summary>
        public CloudFolderItem(IonFolder folder, string projectName = "")
        {
            Folder = folder;
            ProjectName = projectName;
            this.name = folder.Name;
        }
        #region Item Members
        public string Name { get { return name; } set { name = value; } }
        public FileSystemItemType ItemType { get { return FileSystemItemType.Folder; } }
        public Image Image { get { return Resources.Folder_16x16; } }
        public string Id
        {
            get
            {
                return Folder.CloudId;
            }
        }
        #endregion
    }
}
