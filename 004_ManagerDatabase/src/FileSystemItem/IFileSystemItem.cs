using System.Drawing;

namespace Manager.Database.FileSystemItem
{
    /// <summary>
    /// A cloud project, folder or file as the cloud explorer lists it.
    /// </summary>
    public interface IFileSystemItem
    {
        string Name { get; set; }
        string ProjectName { get; }
        FileSystemItemType ItemType { get; }
        Image Image { get; }

        /// <summary>
        /// The cloud id; it stays the same when the item is renamed.
        /// </summary>
        string Id { get; }
    }
}
