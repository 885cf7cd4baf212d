using System;
using InterLayer.AppConfiguration.BusinessLogic;
using InterLayer.AppConfiguration.DataBaseAppConfig;
using InterLayer.Core;
using SmartHelpers;
using InterLayer.Common.Errors;
using InterLayer.Common.Interfaces;
using InterLayer.LanguageSupport;
using InterLayer.Parameters;
using InterLayer.BaseClasses;


namespace InterLayer.Measurements.DataSets.Result
{
    using SqlLitePhyInterface;

    /// <summary>
    /// Represents an ordered set of <see cref="MeasurementResult"/>s.
    /// </summary>
    [Serializable]
    public class MeasurementResults : BaseMeasurementResults
    {
    }
}
