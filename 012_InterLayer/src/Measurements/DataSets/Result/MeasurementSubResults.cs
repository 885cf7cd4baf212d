/*
 * Declares a second result collection that adds nothing of its own. Its loading, saving, tree and
 * translation behavior all come from the shared results base, which is typed with
 * MeasurementResults as its collection type.
 */
using System;
using InterLayer.AppConfiguration.BusinessLogic;
using InterLayer.AppConfiguration.DataBaseAppConfig;
using InterLayer.BaseClasses.GenericGroups;
using InterLayer.Common.Errors;
using InterLayer.Common.Interfaces;
using InterLayer.Core;
using InterLayer.Core.EntityExceptions;
using InterLayer.LanguageSupport;
using SmartHelpers;

namespace InterLayer.Measurements.DataSets.Result
{
    using global::InterLayer.BaseClasses;
    using SqlLitePhyInterface;

    [Serializable]
    public class MeasurementSubResults : BaseMeasurementResults
    {
    }
}
