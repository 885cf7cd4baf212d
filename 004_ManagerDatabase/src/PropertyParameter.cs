using System.Collections.Generic;
using System.Linq;
using InterLayer.DBParameters.DataSets.StructureParameters;
using Manager.Database.GUIDataHelper;
using Manager.Database.StructureDefinition;

namespace Manager.Database
{
    /// <summary>
    /// One parameter of a structure object: its definition and value, and the fuse-table settings its options name.
    /// </summary>
    public class PropertyParameter
    {
        public StructureParameter ParameterDefinition { get; set; }

        public object Value { get; set; }

        public SelectionFromFileAttributesObject SelectionFromFileObject { get; set; }

        /// <summary>
        /// The value as shown.
        /// </summary>
        public string ValueCaption => Value.ValueToCaption();
    }

    /// <summary>
    /// The parameters of a structure object.
    /// </summary>
    public class PropertyParameterCollection : List<PropertyParameter>
    {
        /// <summary>
        /// The parameter of that definition id, or null.
        /// </summary>
        public PropertyParameter GetPropertyParameter(int parameterDefinitionId)
        {
            return this.FirstOrDefault(x => x.ParameterDefinition?.Id == parameterDefinitionId);
        }
    }
}
