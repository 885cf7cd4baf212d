using System.Threading.Tasks;
using Ion.Sdk.Idi;

namespace Ion.Sdk.Ici.Channel
{
    /// <summary>
    /// A channel to project data that can only be read, such as a project file on disk.
    /// </summary>
    public interface ILegacyReadOnlyChannel
    {
        Task<Workspace> DownloadWorkspace();
    }
}
