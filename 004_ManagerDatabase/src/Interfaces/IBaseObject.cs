namespace Manager.Database.Interfaces
{
    /// <summary>
    /// The data object behind a tree node (a measurement or an inspection) as lists and reports use it.
    /// </summary>
    public interface IBaseObject
    {
        ITreeViewData TreeVieeDataInfo { get; }

        /// <summary>
        /// The rows of the object's table; null for an object without one.
        /// </summary>
        DataSets.MeasurementRowDataSets RowDataSets { get; }
    }
}
