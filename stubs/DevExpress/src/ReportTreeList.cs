// Stand-in for DevExpress.Office.Utils.Units (document units) and the DevExpress.XtraTreeList.TreeList members a
// report page prints with: columns by field name and a data source whose items it lists, one node each.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.Office.Utils
{
    public static class Units
    {
        /// <summary>
        /// Pixels at the given resolution in documents (1/300 inch).
        /// </summary>
        public static float PixelsToDocumentsF(float value, float dpi)
        {
            return value * 300f / dpi;
        }
    }
}

namespace DevExpress.XtraTreeList
{
    public class TreeListColumn
    {
        public string FieldName { get; set; }

        public bool Visible { get; set; }
    }

    public class TreeListColumnCollection : List<TreeListColumn>
    {
        /// <summary>
        /// The column of that field; added when missing.
        /// </summary>
        public TreeListColumn this[string fieldName]
        {
            get
            {
                var column = Find(x => x.FieldName == fieldName);
                if (column == null)
                {
                    column = new TreeListColumn { FieldName = fieldName };
                    Add(column);
                }
                return column;
            }
        }
    }

    /// <summary>
    /// Lists the items of its data source, one node each (its text).
    /// </summary>
    public partial class TreeList
    {
        private object dataSource;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                Nodes.Clear();
                if (value is IEnumerable items)
                {
                    foreach (var item in items)
                    {
                        Nodes.Add(item?.ToString() ?? string.Empty);
                    }
                }
            }
        }
    }
}
