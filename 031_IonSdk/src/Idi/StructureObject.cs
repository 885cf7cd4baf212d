using System.Collections.Generic;

namespace Ion.Sdk.Idi
{
    /// <summary>
    /// A node of the project tree (project, object, circuit...) with the measurements made on it.
    /// </summary>
    public class StructureObject
    {
        private readonly List<StructureObject> _structureObjects = new List<StructureObject>();

        internal StructureObject(string guid, string name, List<Measurement> measurements)
        {
            Guid = guid;
            Name = name;
            AllMeasurements = measurements;
        }

        /// <summary>
        /// The object's key in the project file (its Id attribute).
        /// </summary>
        public string Guid { get; }

        public string Name { get; }

        public StructureObject Parent { get; private set; }

        public IReadOnlyList<StructureObject> StructureObjects => _structureObjects;

        public IReadOnlyList<Measurement> AllMeasurements { get; }

        internal void AddChild(StructureObject child)
        {
            child.Parent = this;
            _structureObjects.Add(child);
        }
    }
}
