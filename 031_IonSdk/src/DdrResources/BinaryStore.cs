/*
 * Serves embedded resources from this assembly, named by this class's namespace plus a dot and the
 * resource name.
 */
using System.IO;
using System.Reflection;

namespace Ion.Sdk.DdrResources
{
    public class BinaryStore : Ddr.BinaryStore
    {
        public override Stream Read(string resourceName)
        {
            var resourceId = typeof(BinaryStore).Namespace + "." + resourceName;
            var assembly = typeof(BinaryStore).Assembly;
            // Returns null when no manifest resource has exactly that name.
            var stream = assembly.GetManifestResourceStream(resourceId);
            return stream;
        }
    }
}
