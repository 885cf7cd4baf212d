/*
 * Wraps a cloud IonProject as a project-type file-system item; unlike the file and folder items,
 * its project name comes from the project itself rather than from the caller.
 */
using Ion.Cloud.Service.Models;
using System.Drawing;
using Manager.Database.Properties;

namespace Manager.Database.FileSystemItem
{
    public class CloudProjectItem : IFileSystemItem
    {
        private string name;
        public IonProject Project { get; set; }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Read live from Project, so it keeps the project's current name while Name holds the copy
        /// taken in the constructor plus any rename.
        /// </summary>
        public string ProjectName
        {
            get { return Project.Name; }
        }
        public FileSystemItemType ItemType
        {
            get { return FileSystemItemType.Project; }
        }

        public Image Image
        {
            get { return Resources.Project_16x16; }
        }
        public string Id
        {
            get
            {
                return Project.Id;
            }
        }

        public CloudProjectItem(IonProject project)
        {
            Project = project;
            name = Project.Name;
        }
    }
}
