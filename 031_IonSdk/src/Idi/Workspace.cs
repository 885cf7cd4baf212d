using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Ion.Sdk.Idi
{
    /// <summary>
    /// The project data read from an instrument or a project file: its top structure objects.
    /// </summary>
    public class Workspace
    {
        internal Workspace(List<StructureObject> structureObjects)
        {
            StructureObjects = structureObjects;
        }

        public IReadOnlyList<StructureObject> StructureObjects { get; }
    }

    public static class StructureObjectExtensions
    {
        /// <summary>
        /// The structure objects and all objects below them, each parent before its children.
        /// </summary>
        public static IEnumerable<StructureObject> Flatten(this IEnumerable<StructureObject> structureObjects)
        {
            foreach (var structureObject in structureObjects)
            {
                yield return structureObject;
                foreach (var child in structureObject.StructureObjects.Flatten())
                    yield return child;
            }
        }

        public static Task<List<StructureObject>> FlattenAsync(this IEnumerable<StructureObject> structureObjects)
        {
            return Task.FromResult(structureObjects.Flatten().ToList());
        }
    }
}
