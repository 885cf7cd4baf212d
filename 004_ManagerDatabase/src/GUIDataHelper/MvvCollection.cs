using System;
using System.Collections.Generic;
using System.Linq;
using InterLayer.BaseClasses.Regions;
using Manager.Database.Interfaces;

namespace Manager.Database.GUIDataHelper
{
    /// <summary>
    /// View values of a measurement, for one region.
    /// </summary>
    [Serializable]
    public class MvvCollection<T> : List<T> where T : IMeasurementViewValue
    {
        public MvvCollection(SimpleRegion region)
        {
            Region = region;
        }

        public SimpleRegion Region { get; }

        /// <summary>
        /// The parameter value of that parameter definition id, or null.
        /// </summary>
        public MvvParameter GetFunctionViewParameterValue(int parameterDefinitionId)
        {
            return this.OfType<MvvParameter>().FirstOrDefault(x => x.ObjectDefinitionId == parameterDefinitionId);
        }
    }
}
