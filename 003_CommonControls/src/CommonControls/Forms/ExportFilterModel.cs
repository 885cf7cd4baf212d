/*
 * Sets which data an export covers (measured values, structure, inspections or all of it) and what
 * an export filter model offers: the tree selection and two structure-object node lists.
 */
using System.Collections.Generic;
using Manager.Database.Interfaces;
using Manager.Controls;
namespace CommonControls.Forms
{
    public enum ExportType
    {
        MeasuredValues,
        Structure,
        Inspections,
        Complete
    }

    public interface IExportFilterModel
    {
        IEnumerable<ITreeViewData> Selection { get; }
        List<StructureObjectNode> DataSourceSO { get; }
        List<StructureObjectNode> DataSourceMeasurements { get; }
        ExportType ExportType { get; set; }
    }
}
