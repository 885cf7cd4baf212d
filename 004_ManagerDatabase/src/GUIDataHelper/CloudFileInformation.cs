/*
 * Holds the folder, file name, project key and project name that identify a cloud file, filled
 * either from a cloud service IonFile, by copying another ICloudFileInfo, or from plain strings.
 * Values are set only in the constructors and are read-only afterwards.
 */
using Common;
using Ion.Cloud.Service.Models;

namespace Manager.Database.GUIDataHelper
{
    public class CloudFileInformation : ICloudFileInfo
    {
        public CloudFileInformation(IonFile cloudIonFile, string projectName = "")
        {
            // A root folder path of "/" is stored as an empty folder name; any other path is kept
            // as given.
            FolderName = cloudIonFile.FolderPath == "/" ? "" : cloudIonFile.FolderPath;
            FileName = cloudIonFile.Name;
            ProjectKey = cloudIonFile.ProjectKey;
            ProjectName = projectName;
        }

        public CloudFileInformation(ICloudFileInfo file)
        {
            FolderName = file.FolderName;
            FileName = file.FileName;
            ProjectKey = file.ProjectKey;
            ProjectName = file.ProjectName;
        }
        /// <summary>
        /// ProjectKey and ProjectName stay null when only this constructor runs.
        /// </summary>
        public CloudFileInformation(string folderName, string fileName)
        {
            FolderName = folderName;
            FileName = fileName;
        }

        public CloudFileInformation(string folderName, string projectKey, string fileName, string projectName) : this(folderName, fileName)
        {
            ProjectKey = projectKey;
            ProjectName = projectName;
        }

        public string FolderName { get; }
        public string FileName { get; }
        public string ProjectKey { get; }
        public string ProjectName { get; }

    }
}
