using Ion.Cloud.Service.Models;

namespace Manager.Database.FileSystemItem
{
    /// <summary>
    /// FileSystem abstraction.
    /// This allows working with files,projects and folders in universal way.
    /// </summary>
    public class FileSystemFactory
    {
        /// <summary>
        /// Creates FileSystemItem according to input objects
        /// type.
        /// Input object can be: folder,file,project.
        /// </summary>
        /// <param name="ionObject">Input object.</param>
        /// <returns>Concrete FileSystemItem object.</returns>
        public static IFileSystemItem Create(object ionObject, string projectName="")
        {
            // The type checks pick the wrapper. Projects get no projectName because they report
            // their own name, and any other type, including null, yields null.
            if (ionObject is IonFile)
                return new CloudFileItem(ionObject as IonFile, projectName);
            else if (ionObject is IonFolder)
                return new CloudFolderItem(ionObject as IonFolder,projectName);
            else if (ionObject is IonProject)
                return new CloudProjectItem(ionObject as IonProject);
            else
                return null;
        }}
}
