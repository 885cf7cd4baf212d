using InterLayer.Measurements.DataSets.Measurement;
using Manager.Database.Interfaces;

namespace Manager.Database.DataSets
{
    /// <summary>
    /// A measurement node with its definition.
    /// </summary>
    public class MeasurementInterlayerObject : IBaseObject
    {
        public MeasurementInterlayerObject(ITreeViewData data)
            : this(InterLayer.InterLayer.IntLayer.Measurements.GetById(data.ObjectID), data)
        {
        }

        public MeasurementInterlayerObject(Measurement definition, ITreeViewData data)
        {
            Definition = definition;
            TreeVieeDataInfo = data;
        }

        public Measurement Definition { get; }

        public ITreeViewData TreeVieeDataInfo { get; }

        private MeasurementRowDataSets rowDataSets;

        /// <summary>
        /// The parameters, results and graphs the measurement stores, read when first asked for.
        /// </summary>
        public MeasurementRowDataSets RowDataSets => rowDataSets ?? (rowDataSets = new MeasurementRowDataSets(TreeVieeDataInfo?.Element));
    }

    /// <summary>
    /// An inspection node.
    /// </summary>
    public class InspectionViewObject : IBaseObject
    {
        public InspectionViewObject(ITreeViewData data)
        {
            TreeVieeDataInfo = data;
        }

        public ITreeViewData TreeVieeDataInfo { get; }
    }

    /// <summary>
    /// A custom inspection node.
    /// </summary>
    public class CustomInspectionViewObject : InspectionViewObject
    {
        public CustomInspectionViewObject(ITreeViewData data) : base(data)
        {
        }
    }
}
