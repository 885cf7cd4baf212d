/*
 * Builds a lazily loaded catalogue of auto-test measurements from the embedded "dbx.xml" resource
 * and serves lookups from it. Each measurement element becomes an AutoTestMeasurement. Its
 * parameter children are sorted into Parameters or Limits by valueType, and GetValues reads their
 * value lists. The XML is parsed once, on the first read of LazyList.Value by any public lookup.
 * GetAvailable, GetByIds and GetById then return what CreateNew gives for the matching cached
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Ion.Sdk.Delta.Common;
using Ion.Sdk.Delta.Models;
using Ion.Sdk.Ici.Communication.Standard.BaseTranslator;

namespace Ion.Sdk.Delta
{
    public class AutoTestMeasurementRepo
    {
        /// <summary>
        /// The factory runs only on the first read of Value, and the default Lazy mode makes
        /// concurrent first readers share that single parse.
        /// </summary>
        private static readonly Lazy<List<AutoTestMeasurement>> LazyList = new Lazy<List<AutoTestMeasurement>>(() =>
        {
            var result = new List<AutoTestMeasurement>();

            var doc = InternalXmlLoader.LoadXmlFileFromInternalResources("dbx.xml");

            foreach (var measurement in doc.Elements("measurement"))
            {
                // Convert.ToInt32 turns a missing attribute (null value) into 0, so absent ids
                // read as 0 rather than throwing.
                var meas = new AutoTestMeasurement {
                    FunctionId = Convert.ToInt32(measurement.Attribute("functionId")?.Value),
                    SubFunctionId = Convert.ToInt32(measurement.Attribute("subFunctionId")?.Value),
                    DisplayIndex = Convert.ToInt32(measurement.Attribute("displayIndex")?.Value),
                    DataDisplayId = Convert.ToInt32(measurement.Attribute("dataDisplayId")?.Value),
                    Name = measurement.Attribute("name")?.Value
                };
                foreach (var parameter in measurement.Elements("parameter"))
                {
                    string valueType = parameter.Attribute("valueType")?.Value;

                    // valueId in the file is one-based, so valueId "3" gives paramId 2, while a
                    // missing valueId gives -1.
                    int paramId = Convert.ToInt32(parameter.Attribute("valueId")?.Value) - 1;

                    // Drops the parameter whose valueId is 1, and any valueType other than
                    // ParamArray or LimitArray is dropped as well.
                    if (paramId != 0)
                    {
                        if (valueType == "ParamArray")
                        {
                            meas.Parameters.Add(AutoTestMeasParameter.CreateNew(paramId,
                                parameter.Attribute("name")?.Value,
                                Convert.ToInt32(parameter.Attribute("dataDisplayId")?.Value),
                                !parameter.Attribute("regStringFormat").IsObjNullOrEmpty() && Convert.ToBoolean(parameter.Attribute("regStringFormat")?.Value),
                                GetValues(parameter, parameter.Attribute("name")?.Value)));
                        }
                        else if (valueType == "LimitArray")
                        {   //It was always limit for now, but might change later
                            meas.Limits.Add(AutoTestMeasLimit.CreateNew(paramId,
                                parameter.Attribute("name")?.Value,
                                Convert.ToInt32(parameter.Attribute("dataDisplayId")?.Value),
                                !parameter.Attribute("regStringFormat").IsObjNullOrEmpty() && Convert.ToBoolean(parameter.Attribute("regStringFormat")?.Value),
                                GetValues(parameter, parameter.Attribute("name")?.Value)));
                        }
                    }
                }
                result.Add(meas);
            }

            return result;
        });

        /// <summary>
        /// Gets values of a given parameter
        /// </summary>
        internal static List<AutoTestValue> GetValues(XElement parent, string paramName)
        {
            var res = new List<AutoTestValue>();

            // A null parent yields an empty list instead of throwing.
            if (parent == null)
            {
                return res;
            }

            // <value index="1"/>
            foreach (var value in parent.Elements("value"))
            {
                // index, value
                string val = value?.Value;
                string index = null;
                if (value.Attribute("index") != null)
                {
                    index = value.Attribute("index")?.Value;
                }

                res.Add(AutoTestValue.CreateNew(value.Attribute("index").Value, val, paramName, index));
            }

            return res;
        }

        public static List<AutoTestMeasurement> GetAvailable() 
        {
            var res = new List<AutoTestMeasurement>();
            // Every cached entry is looked up again by its id pair, so a duplicated
            // FunctionId/SubFunctionId pair makes Single throw here.
            foreach (AutoTestMeasurement autoTestMeasurement in LazyList.Value)
            {
                res.Add(GetByIds(autoTestMeasurement.FunctionId, autoTestMeasurement.SubFunctionId));
            }

            return res;
        }

        public static AutoTestMeasurement GetByIds(int measId, int subMeasId)
        {
            // Single throws InvalidOperationException when no entry, or more than one entry,
            // matches the pair.
            return LazyList.Value.Single(a => a.FunctionId == measId && a.SubFunctionId == subMeasId).CreateNew();
        } 
        
        public static AutoTestMeasurement GetById(int measId)
        {
            // Matches on FunctionId alone, so it throws when that id is absent or is shared by
            // several sub-functions.
            return LazyList.Value.Single(a => a.FunctionId == measId).CreateNew();
        }
    }
}
