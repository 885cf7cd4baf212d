using System.ComponentModel;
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

        /// <summary>
        /// An inspection has no table of parameters and results.
        /// </summary>
        public MeasurementRowDataSets RowDataSets => null;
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

    /// <summary>
    /// An autotest node with the objects of the measurements and inspections it made.
    /// </summary>
    public class AutotestlayerObject : IBaseObject
    {
        public AutotestlayerObject(ITreeViewData data)
        {
            TreeVieeDataInfo = data;
        }

        public ITreeViewData TreeVieeDataInfo { get; }

        /// <summary>
        /// An autotest's values are in its children.
        /// </summary>
        public MeasurementRowDataSets RowDataSets => null;

        public BindingList<IBaseObject> BaseObjectList { get; } = new BindingList<IBaseObject>();
    }
}
