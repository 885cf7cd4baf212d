using System.IO;

namespace Ion.Sdk.Ddr
{
    /// <summary>
    /// Source of prebuilt data definition blobs, addressed by resource name.
    /// </summary>
    public abstract class BinaryStore
    {
        public abstract Stream Read(string resourceName);
    }
}
