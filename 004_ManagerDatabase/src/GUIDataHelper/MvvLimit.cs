using System;
using InterLayer.BaseClasses.Regions;
using InterLayer.Measurements.DataSets.Limits;
using InterLayer.Measurements.DataSets.Measurement;
using Manager.Database.Interfaces;

namespace Manager.Database.GUIDataHelper
{
    /// <summary>
    /// A limit of a measurement with the result it is checked on and how (ObjectDefinition.Comparer).
    /// </summary>
    [Serializable]
    public class MvvLimit : MvvDefinedObject<MvvLimit, MeasurementResultLimit>, IDefinitionBlock<MeasurementResultLimitPair>
    {
        public MvvLimit(ObjectFunctionViewData ofvd, SimpleRegion region)
        {
            ObjFunctionViewData = ofvd;
            Region = region;
        }

        public MeasurementResultLimitPair ObjectDefinition { get; set; }

        protected override MeasurementResultLimit Definition => ObjectDefinition?.ResultLimit;

        public override string ObjectPresenter => "L" + Definition.Id;
    }

    /// <summary>
    /// The limits of one result.
    /// </summary>
    [Serializable]
    public class MvvLimitCollection : MvvCollection<MvvLimit>
    {
        public MvvLimitCollection(SimpleRegion region) : base(region)
        {
        }
    }
}
