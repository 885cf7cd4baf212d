using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;
using Manager.Util;

namespace Manager.Database.DataSets
{
    /// <summary>
    /// A value with its caption: for a stored value, the stored text and the text as shown.
    /// </summary>
    public class CaptionObjectPair
    {
        public CaptionObjectPair()
        {
        }

        public CaptionObjectPair(string value)
        {
            Value = value;
            Caption = new StoredValue(value).ToString(false);
        }

        public object Value { get; set; }

        public string Caption { get; set; }

        public bool Visible { get; set; } = true;

        public override string ToString() => Value?.ToString();
    }

    /// <summary>
    /// One parameter or result of a measurement: its definition id, its value, its element.
    /// </summary>
    public class RowDataSetRow : ITableRowData
    {
        public int ObjectId { get; set; }

        public DataHelper.CategoryIndex CategoryIndex { get; set; }

        public CaptionObjectPair Value { get; set; }

        public XElement Xml { get; set; }
    }

    /// <summary>
    /// One graph of a measurement.
    /// </summary>
    public class GraphTableRowData : RowDataSetRow
    {
    }

    /// <summary>
    /// The rows of a measurement's table: the parameters, results and graphs its element stores, in that order; a
    /// print customizer may replace or add rows. Parameters, Results and Graphs are the rows of each kind.
    /// </summary>
    public class MeasurementRowDataSets : List<ITableRowData>
    {
        public MeasurementRowDataSets(XElement measurement)
        {
            AddRange(Rows(measurement, MStructure.MeasurementParameters, MStructure.MeasurementParameter, DataHelper.CategoryIndex.Parameters));
            AddRange(Rows(measurement, MStructure.MeasurementResults, MStructure.MeasurementResult, DataHelper.CategoryIndex.Results));
            AddRange(measurement?.Element(MStructure.Graphs.StringValue)?.Elements(MStructure.Graph.StringValue)
                .Select(x => new GraphTableRowData { ObjectId = int.TryParse((string)x.Element(MStructure.GraphID.StringValue), out int id) ? id : -1, CategoryIndex = DataHelper.CategoryIndex.Graphs, Xml = x })
                ?? Enumerable.Empty<GraphTableRowData>());
        }

        public List<RowDataSetRow> Parameters => Of(DataHelper.CategoryIndex.Parameters);

        public List<RowDataSetRow> Results => Of(DataHelper.CategoryIndex.Results);

        public List<RowDataSetRow> Graphs => Of(DataHelper.CategoryIndex.Graphs);

        private List<RowDataSetRow> Of(DataHelper.CategoryIndex category)
        {
            return this.Where(x => x.CategoryIndex == category).OfType<RowDataSetRow>().ToList();
        }

        /// <summary>
        /// A value with several attribute values gives its first.
        /// </summary>
        private static IEnumerable<RowDataSetRow> Rows(XElement measurement, MStructure listName, MStructure itemName, DataHelper.CategoryIndex category)
        {
            return measurement?.Element(listName.StringValue)?.Elements(itemName.StringValue)
                .Where(x => int.TryParse((string)x.Attribute(MStructure.Id.StringValue), out _))
                .Select(x => new RowDataSetRow
                {
                    ObjectId = int.Parse((string)x.Attribute(MStructure.Id.StringValue)),
                    CategoryIndex = category,
                    Value = new CaptionObjectPair((string)x.Element(MStructure.Value.StringValue) ?? (string)x.Descendants(MStructure.Value.StringValue).FirstOrDefault()),
                    Xml = x
                })
                ?? Enumerable.Empty<RowDataSetRow>();
        }
    }
}
