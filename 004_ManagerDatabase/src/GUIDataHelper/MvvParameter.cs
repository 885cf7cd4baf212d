/*
 * A view value for one measurement parameter: MvvDefinedObject takes its id, options, caption,
 * unit and formulas from ObjectDefinition, so ObjectDefinition has to be set before those are
 * read, as ObjectFunctionViewData does when it builds one per parameter.
 */
using System;
using InterLayer.BaseClasses.Regions;
using InterLayer.Measurements.DataSets.Parameter;
using Manager.Database.Interfaces;

namespace Manager.Database.GUIDataHelper
{
    /// <summary>
    /// A parameter a measurement was made with.
    /// </summary>
    [Serializable]
    public class MvvParameter : MvvDefinedObject<MvvParameter, MeasurementParameter>, IDefinitionBlock<MeasurementParameter>
    {
        public MvvParameter(ObjectFunctionViewData ofvd, SimpleRegion region)
        {
            ObjFunctionViewData = ofvd;
            Region = region;
        }

        public MeasurementParameter ObjectDefinition { get; set; }

        protected override MeasurementParameter Definition => ObjectDefinition;

        /// <summary>
        /// Presents the parameter as "P" followed by its definition id, so id 12 gives "P12".
        /// </summary>
        public override string ObjectPresenter => "P" + ObjectDefinition.Id;
    }
}
