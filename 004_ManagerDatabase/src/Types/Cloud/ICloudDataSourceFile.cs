using Common;

namespace Manager.Database.Types.Cloud
{
    /// <summary>
    /// A document that can be saved to the cloud: its file name and, once it belongs to the cloud, where it lies there
    /// (null before).
    /// </summary>
    public interface ICloudDataSourceFile
    {
        string Name { get; }
        ICloudFileInfo CloudFileInfo { get; }
    }
}
