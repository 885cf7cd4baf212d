/*
 * Holds the category enumeration that sorts view values into groups such as results, limits,
 * parameters, graphs and statistics; the otherwise empty class only serves as its container.
 */
using InterLayer.Core;
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.BaseClasses.Regions;
using InterLayer.Common.UnitsAndPrefixes;
using InterLayer.BaseClasses.Formulas;
using InterLayer.Common.Statuses;
using Manager.AppUtility;
using Manager.Database.StructureDefinition;
using InterLayer.Measurements.DataSets.Result;
using InterLayer.Common;
using PhyInterface.MeasurementModules.Default.M29_iso_genius;
using System.IO.Compression;
using ResourceDealer;
using Manager.Util;
using Manager.Database.Interfaces;
using InterLayer.InterLayer;
using PhyInterface.SelectionList.Default;

namespace Manager.Database.GUIDataHelper
{
    public class DataHelper
    {
        public DataHelper()
        {

        }

        /// <summary>
        /// Each member has a fixed integer value and a HumanReadable display text. Unknown is set
        /// apart at 999 from the consecutive values 1 to 8.
        /// </summary>
        public enum CategoryIndex
        {
            [HumanReadable("Results")]
            Results = 1,
            [HumanReadable("Subresults")]
            SubResults = 2,
            [HumanReadable("Limits")]
            Limits = 3,
            [HumanReadable("Parameters")]
            Parameters = 4,
            [HumanReadable("States")]
            States = 5,
            [HumanReadable("Graphs")]
            Graphs = 6,
            [HumanReadable("PV")]
            PostProcModule = 7,
            [HumanReadable("Statistics")]
            Statistics = 8,
            [HumanReadable("Unknown")]
            Unknown = 999,
        }
    }
}
