using System.Collections.Generic;
using System.Linq;
using InterLayer.DBParameters.DataSets.StructureParameters;
using InterLayer.Common.CommonSimpleNodes;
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
        /// The values the definition offers.
        /// </summary>
        public SimpleNodes Values => ParameterDefinition?.Values ?? new SimpleNodes();

        /// <summary>
        /// The value as shown: the caption of the offered value of that name, else the value itself.
        /// </summary>
        public string ValueCaption => Value == null ? null : Values.GetByName(Value.ToString())?.Caption ?? Value.ToString();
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
