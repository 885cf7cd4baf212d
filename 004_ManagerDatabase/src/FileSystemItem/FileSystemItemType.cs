/*
 * The kinds of cloud explorer item that IFileSystemItem.ItemType reports: project, folder or file.
 */
namespace Manager.Database.FileSystemItem
{
    public enum FileSystemItemType
    {
        Project,
        Folder,
        File
    }
}
