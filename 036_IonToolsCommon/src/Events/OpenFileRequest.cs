namespace Ion.Tools.Common.Events;

/// <summary>
/// Asks the application to open a file.
/// </summary>
public class OpenFileRequest : PubSubEvent<IFile>
{
    public OpenFileRequest(IFile file) : base(file)
    {
    }
}
