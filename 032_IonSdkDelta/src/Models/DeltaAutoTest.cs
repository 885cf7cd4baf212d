/*
 * Models auto-test measurements, each holding parameters and limits that share the ParamBase
 * shape, plus a named list of measurements. A measurement can be copied with new parameter, limit
 * and value objects. It is looked up by Index from either list, or flattened into one
 * Index-ordered list for encoding.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Ion.Sdk.Delta.Models
{

    /// <summary>
    /// The private constructor means instances come only from CreateNew inside this assembly.
    /// </summary>
    public class AutoTestMeasLimit : ParamBase
    {
        private AutoTestMeasLimit(int index, string name, int dataDisplayId, bool useIndexValue, IEnumerable<AutoTestValue> values) :
           base(index, name, dataDisplayId, useIndexValue, values) { }

        internal static AutoTestMeasLimit CreateNew(int index, string name, int dataDisplayId, bool useIndexValue, IEnumerable<AutoTestValue> values)
        {
            return new AutoTestMeasLimit(index, name, dataDisplayId, useIndexValue, values);
        }

    }

    public class AutoTestMeasParameter : ParamBase
    {
        private AutoTestMeasParameter(int index, string name, int dataDisplayId, bool useIndexValue, IEnumerable<AutoTestValue> values) :
            base(index, name, dataDisplayId, useIndexValue, values) { }

        internal static AutoTestMeasParameter CreateNew(int index, string name, int dataDisplayId, bool useIndexValue, IEnumerable<AutoTestValue> values)
        {
            return new AutoTestMeasParameter(index, name, dataDisplayId, useIndexValue, values);
        }

    }

    public class AutoTestMeasurement
    {
        [JsonProperty]
        public int DisplayIndex { get; internal set; }
        [JsonProperty]
        internal int FunctionId { get; set; }
        [JsonProperty]
        internal int SubFunctionId { get; set; }
        [JsonProperty]
        internal int DataDisplayId { get; set; }

        public List<AutoTestMeasParameter> Parameters { get; } = new List<AutoTestMeasParameter>();
        public List<AutoTestMeasLimit> Limits { get; } = new List<AutoTestMeasLimit>();
        public string Name { get; internal set; }

        /// <summary>
        /// Builds new parameter, limit and value instances from this measurement's fields.
        /// SelectedValue is not carried over, so every copied parameter starts with a null
        /// selection. The lazy Select is run when ParamBase's constructor calls AddRange.
        /// </summary>
        public AutoTestMeasurement CreateNew()
        {
            var atm = new AutoTestMeasurement
            {
                DisplayIndex = DisplayIndex,
                FunctionId = FunctionId,
                SubFunctionId = SubFunctionId,
                Name = Name,
                DataDisplayId = DataDisplayId
            };

            foreach (var param in Parameters)
            {
                atm.Parameters.Add(AutoTestMeasParameter.CreateNew(param.Index, param.Name, param.DataDisplayId, param.UseIndexValue, param.Values.Select(v => AutoTestValue.CreateNew(v.Index, v.Value, v.Unit, v.DisplayValue))));
            }

            foreach (var limit in Limits)
            {
                atm.Limits.Add(AutoTestMeasLimit.CreateNew(limit.Index, limit.Name, limit.DataDisplayId, limit.UseIndexValue, limit.Values.Select(v => AutoTestValue.CreateNew(v.Index, v.Value, v.Unit, v.DisplayValue))));
            }

            return atm;
        }

        /// <summary>
        /// Parameters are searched before limits, so if both lists hold the same Index the
        /// parameter wins. A duplicate Index within one list makes SingleOrDefault throw. An Index
        /// found in neither list throws a plain Exception.
        /// </summary>
        internal ParamBase GetByIndex(int index)
        {
            var q = Parameters.SingleOrDefault(b => b.Index == index);
            if (q != null)
            {
                return q;
            }
            var z = Limits.SingleOrDefault(bf => bf.Index == index);
            if (z != null)
            {
                return z;
            }

            throw new System.Exception("No parameter with that Index");
        }

        /// <summary>
        /// OrderBy is a stable sort, so items with equal Index keep parameters before limits. The
        /// encoder relies on this order to write fields in position.
        /// </summary>
        internal List<ParamBase> GetAllLimitsAndParameters()
        {
            var newList = new List<ParamBase>();
            newList.AddRange(Parameters);
            newList.AddRange(Limits);
            return newList.OrderBy(a => a.Index).ToList();
        }


    }

    /// <summary>
    /// A named list of measurements, with Name kept apart from the list contents.
    /// </summary>
    public class DeltaAutoTests : List<AutoTestMeasurement>
    {
        public string Name { get; set; }

        public DeltaAutoTests()
        { }

        public DeltaAutoTests(string name)
        {
            Name = name;
        }
    }

}
