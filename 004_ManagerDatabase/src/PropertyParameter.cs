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
        /// The definition's values the stored value selects (by key name); empty for a free value.
        /// </summary>
        public IEnumerable<InterLayer.Common.CommonSimpleNodes.SimpleNode> Values =>
            ParameterDefinition == null || Value == null ? Enumerable.Empty<InterLayer.Common.CommonSimpleNodes.SimpleNode>() : ParameterDefinition.Values.Where(x => x.KeyStringName == Value.ToString());

        /// <summary>
        /// The caption of the selected definition value, or the stored value itself.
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
