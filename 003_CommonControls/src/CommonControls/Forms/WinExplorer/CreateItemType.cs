/*
 * Lists the two kinds of item the explorer can create: project or folder.
 */
namespace CommonControls.Forms.WinExplorer
{
    public enum CreateItemType
    {
        Project,
        Folder
    }
}
