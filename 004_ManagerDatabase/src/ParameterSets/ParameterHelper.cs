using System.Linq;
using System.Xml.Linq;
using InterLayer.DBParameters.DataSets.StructureObjects;
using Manager.Database.Interfaces;
using Manager.Util;

namespace Manager.Database.ParameterSets
{
    /// <summary>
    /// A tree node with the structure-object definition it is shown with.
    /// </summary>
    public class SelectedObject
    {
        public ITreeViewData TvData { get; set; }

        public StructureObject ShownObjectDefinition { get; set; }
    }

    public static class ParameterHelper
    {
        /// <summary>
        /// The parameters the node's element stores (definition and stored text, in the order of the definition's
        /// parameters, then any others); with withEmpty also the definition's parameters without stored value.
        /// </summary>
        public static PropertyParameterCollection getParameterCollection(SelectedObject selected, bool withEmpty)
        {
            var collection = new PropertyParameterCollection();
            var stored = selected.TvData?.Element?.Element(MStructure.Parameters.StringValue)?.Elements(MStructure.Parameter.StringValue)
                .GroupBy(x => (string)x.Attribute(MStructure.Id.StringValue))
                .ToDictionary(x => x.Key, x => (string)x.First().Element(MStructure.Value.StringValue));
            if (stored == null)
            {
                return collection;
            }
            var definitionIds = selected.ShownObjectDefinition?.Parameters.Where(x => x.Parameter != null).Select(x => x.Parameter.Id).ToList()
                ?? new System.Collections.Generic.List<int>();
            foreach (int id in definitionIds)
            {
                stored.TryGetValue(id.ToString(), out string value);
                if (value != null || withEmpty)
                {
                    collection.Add(new PropertyParameter { ParameterDefinition = InterLayer.InterLayer.IntLayer.StructureParameters.GetById(id), Value = value });
                }
            }
            foreach (var pair in stored.Where(x => int.TryParse(x.Key, out int id) && !definitionIds.Contains(id)))
            {
                collection.Add(new PropertyParameter { ParameterDefinition = InterLayer.InterLayer.IntLayer.StructureParameters.GetById(int.Parse(pair.Key)), Value = pair.Value });
            }
            return collection;
        }
    }
}
