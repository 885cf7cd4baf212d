using System;
using System.Collections.Generic;
using System.Linq;
using InterLayer.Common.Statuses;
using Manager.Database.Interfaces;
using Manager.Util;

// The namespace the report plug-ins name; here because it reads a project's node (ITreeViewData, this project).
namespace InterLayer.CommonUIElements.Controls
{
    /// <summary>
    /// A custom inspection of a project's node (a CustomInspectionTest element): its test date and rows. Each child
    /// element of its IT_BaseTests is a row, in order, with Name, LevelIndent and Value (the row's status).
    /// </summary>
    public class CustomInspectionBaseObject
    {
        public CustomInspectionBaseObject(ITreeViewData node)
        {
            var element = node?.Element;
            if (MDateTime.TryParsePADFXDateTime((string)element?.Element(MStructure.IT_DateTime.StringValue), out DateTime date))
            {
                TestDate = date;
            }
            foreach (var row in element?.Element(MStructure.IT_BaseTests.StringValue)?.Elements() ?? Enumerable.Empty<System.Xml.Linq.XElement>())
            {
                Enum.TryParse((string)row.Element(MStructure.Value.StringValue), out GeneralStatus status);
                Values.Add(new CIDRowObject
                {
                    Name = (string)row.Element(MStructure.Name.StringValue),
                    Definition = new CIDRowDefinition { LevelIndent = (int?)row.Element("LevelIndent") ?? 0 },
                    Value = new GeneralStatusWraper(status)
                });
            }
        }

        public DateTime? TestDate { get; }

        public List<CIDRowObject> Values { get; } = new List<CIDRowObject>();
    }

    /// <summary>
    /// A row of a custom inspection.
    /// </summary>
    public class CIDRowObject
    {
        public string Name { get; set; }

        public CIDRowDefinition Definition { get; set; }

        public GeneralStatusWraper Value { get; set; }
    }

    public class CIDRowDefinition
    {
        /// <summary>
        /// Depth of the row below the inspection's first level.
        /// </summary>
        public int LevelIndent { get; set; }
    }
}
