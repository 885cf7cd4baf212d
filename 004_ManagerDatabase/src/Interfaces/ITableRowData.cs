using Manager.Database.GUIDataHelper;

namespace Manager.Database.Interfaces
{
    /// <summary>
    /// One row of a measurement's table (a parameter, result, graph, or a row a print customizer adds).
    /// </summary>
    public interface ITableRowData
    {
        DataHelper.CategoryIndex CategoryIndex { get; }
    }
}
