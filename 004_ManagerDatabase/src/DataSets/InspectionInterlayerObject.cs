using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using InterLayer.Common.Statuses;
using InterLayer.LanguageSupport;
using InterLayer.Measurements.DataSets.Inspections;
using Manager.Database.Interfaces;
using Manager.Util;

namespace Manager.Database.DataSets
{
    /// <summary>
    /// An inspection with its definition, as an autotest step holds it, or as a project's inspection node holds it
    /// with its items' statuses.
    /// </summary>
    public class InspectionInterlayerObject
    {
        private readonly ITreeViewData node;

        public InspectionInterlayerObject(Inspection definition)
        {
            BaseInterlayerObjectDefinition = definition;
        }

        /// <summary>
        /// The inspection of a project's node; the test date is read at once, the items by LoadFromXML.
        /// </summary>
        public InspectionInterlayerObject(Inspection definition, ITreeViewData node) : this(definition)
        {
            this.node = node;
            if (MDateTime.TryParsePADFXDateTime((string)node?.Element?.Element(MStructure.IT_DateTime.StringValue), out DateTime date))
            {
                TestDate = date;
            }
        }

        public Inspection BaseInterlayerObjectDefinition { get; }

        public DateTime? TestDate { get; }

        /// <summary>
        /// Depth of an item below its inspection (1 for a direct item).
        /// </summary>
        public int LevelIndent { get; private set; }

        /// <summary>
        /// An item's status as the node stores it; null where none is stored.
        /// </summary>
        public GeneralStatusWraper Value { get; private set; }

        /// <summary>
        /// The inspection's items (the definitions below it, depth first) after LoadFromXML.
        /// </summary>
        public List<InspectionInterlayerObject> Values { get; } = new List<InspectionInterlayerObject>();

        public string GetCaption(Language language) => BaseInterlayerObjectDefinition?.GetCaption(language, false);

        /// <summary>
        /// Reads the items' statuses from the node's IT_BaseTests: one child element per item whose Id attribute is the
        /// item's definition id and whose value is its status.
        /// </summary>
        public void LoadFromXML()
        {
            Values.Clear();
            var stored = node?.Element?.Element(MStructure.IT_BaseTests.StringValue)?.Elements()
                .Where(x => x.Attribute(MStructure.Id.StringValue) != null)
                .GroupBy(x => (string)x.Attribute(MStructure.Id.StringValue))
                .ToDictionary(x => x.Key, x => x.First().Value) ?? new Dictionary<string, string>();
            AddItems(BaseInterlayerObjectDefinition, 1, stored);
        }

        private void AddItems(Inspection parent, int level, Dictionary<string, string> stored)
        {
            foreach (var item in InterLayer.InterLayer.IntLayer.Inspections.Where(x => x.Parrent == parent))
            {
                var value = new InspectionInterlayerObject(item) { LevelIndent = level };
                if (stored.TryGetValue(item.Id.ToString(), out string status) && Enum.TryParse(status, out GeneralStatus parsed))
                {
                    value.Value = new GeneralStatusWraper(parsed);
                }
                Values.Add(value);
                AddItems(item, level + 1, stored);
            }
        }

        public InspectionInterlayerObject DeepCopy()
        {
            return new InspectionInterlayerObject(BaseInterlayerObjectDefinition);
        }
    }
}
