using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Manager.Util;

namespace Manager.Database.DataSets
{
    /// <summary>
    /// A stored value with its caption: the stored text as shown.
    /// </summary>
    public class RowDataValue
    {
        public RowDataValue(string value)
        {
            Value = value;
            Caption = new StoredValue(value).ToString(false);
        }

        public object Value { get; }

        public string Caption { get; }

        public override string ToString() => Value?.ToString();
    }

    /// <summary>
    /// One parameter, result or graph of a measurement: its definition id, its value, its element.
    /// </summary>
    public class RowDataSetRow
    {
        public int ObjectId { get; set; }

        public RowDataValue Value { get; set; }

        public XElement Xml { get; set; }
    }

    /// <summary>
    /// The parameters, results and graphs a measurement's element stores.
    /// </summary>
    public class MeasurementRowDataSets
    {
        public MeasurementRowDataSets(XElement measurement)
        {
            Parameters = Rows(measurement, MStructure.MeasurementParameters, MStructure.MeasurementParameter);
            Results = Rows(measurement, MStructure.MeasurementResults, MStructure.MeasurementResult);
            Graphs = measurement?.Element(MStructure.Graphs.StringValue)?.Elements(MStructure.Graph.StringValue)
                .Select(x => new RowDataSetRow { ObjectId = int.TryParse((string)x.Element(MStructure.GraphID.StringValue), out int id) ? id : -1, Xml = x })
                .ToList() ?? new List<RowDataSetRow>();
        }

        public List<RowDataSetRow> Parameters { get; }

        public List<RowDataSetRow> Results { get; }

        public List<RowDataSetRow> Graphs { get; }

        /// <summary>
        /// A value with several attribute values gives its first.
        /// </summary>
        private static List<RowDataSetRow> Rows(XElement measurement, MStructure listName, MStructure itemName)
        {
            return measurement?.Element(listName.StringValue)?.Elements(itemName.StringValue)
                .Where(x => int.TryParse((string)x.Attribute(MStructure.Id.StringValue), out _))
                .Select(x => new RowDataSetRow
                {
                    ObjectId = int.Parse((string)x.Attribute(MStructure.Id.StringValue)),
                    Value = new RowDataValue((string)x.Element(MStructure.Value.StringValue) ?? (string)x.Descendants(MStructure.Value.StringValue).FirstOrDefault()),
                    Xml = x
                })
                .ToList() ?? new List<RowDataSetRow>();
        }
    }
}
