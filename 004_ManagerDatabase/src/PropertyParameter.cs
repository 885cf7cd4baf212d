using System.Collections.Generic;
using System.Linq;
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.DBParameters.DataSets.StructureParameters;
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
        /// The definition's value nodes the value names (the chosen item of a pick list).
        /// </summary>
        public IEnumerable<SimpleNode> Values => ParameterDefinition == null || Value == null
            ? Enumerable.Empty<SimpleNode>()
            : ParameterDefinition.Values.Where(x => x.Name == Value.ToString());

        /// <summary>
        /// The value as shown: the caption of the chosen pick-list item, else the value's text.
        /// </summary>
        public string ValueCaption => Values.FirstOrDefault()?.Caption ?? Value?.ToString();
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
