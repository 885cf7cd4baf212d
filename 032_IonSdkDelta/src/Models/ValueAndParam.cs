/*
 * Defines selectable values and the parameter base that owns them. Each value keeps a callback to
 * its owning parameter, so calling SetValue on a value makes it that parameter's selection. The
 * SelectedValue setter accepts only values whose composite GuId matches an entry in Values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Ion.Sdk.Delta.Models
{
    public delegate void SetValueCallBack(AutoTestValue atValue);
    public class AutoTestValue
    {
        [JsonIgnore]
        private SetValueCallBack setValueCallBack;

        /// <summary>
        /// Identity key built from all four fields. For example, Index "2", Value "10k",
        /// DisplayValue "10k" and Unit "Ohm" give "2_10k_10k_Ohm". Two separate instances with
        /// equal fields count as the same value.
        /// </summary>
        internal string GuId => Index + "_" + Value + "_" + DisplayValue + "_" + Unit;

        [JsonProperty]
        internal string Index { get; private set; }
        public string Value { get; }
        [JsonIgnore]
        public string DisplayValue { get; }
        [JsonIgnore]
        public string Unit { get; }


        private AutoTestValue(string index, string value, string unit, string displayValue = null)
        {
            Index = index;
            Value = value;
            // A null or empty display value falls back to the raw value.
            DisplayValue = string.IsNullOrEmpty(displayValue) ? value : displayValue;
            Unit = unit;
        }

        internal void SetSetCallBack(SetValueCallBack setValueCallBack)
        {
            this.setValueCallBack = setValueCallBack;
        }

        public override string ToString()
        {
            if (!string.IsNullOrEmpty(Unit))
            {
                // TrimEnd strips every trailing 'k' and 'm', so Value "10k" with Unit "Ohm" prints
                // as "10 Ohm".
                return Value.TrimEnd(new[] { 'k', 'm' }) + " " + Unit;
            }
            return Value;
        }

        public static AutoTestValue CreateNew(string index, string value, string unit, string displayValue = null)
        {
            return new AutoTestValue(index, value, unit, displayValue);
        }

        /// <summary>
        /// Needs the callback set by a ParamBase constructor first; otherwise setValueCallBack is
        /// null and Invoke throws.
        /// </summary>
        public void SetValue()
        {
            setValueCallBack.Invoke(this);
        }

    }

    public abstract class ParamBase
    {
        [JsonProperty]
        internal int Index
        {
            get;
            set;
        }

        [JsonIgnore]
        public AutoTestValue DefaultValue => Values.First();

        public string Name { get; internal set; }
        public int DataDisplayId { get; internal set; }
        internal bool UseIndexValue { get; private set; }

        private AutoTestValue selectedValue;
        public AutoTestValue SelectedValue
        {
            get => selectedValue;
            set
            {
                if (value == null)
                {
                    throw new Exception("SelectedValue cannot be null");
                }

                // Matches by GuId rather than reference, so an equivalent value from a copied
                // measurement is accepted.
                if (Values.All(a => a.GuId != value.GuId))
                {
                    throw new Exception("Invalid SelectedValue");
                }

                selectedValue = value;
            }
        }

        [JsonIgnore]
        public List<AutoTestValue> Values { get; } = new List<AutoTestValue>();


        protected ParamBase(int index, string name, int dataDisplayId, bool useIndexValue, IEnumerable<AutoTestValue> values)
        {
            Index = index;
            Values.AddRange(values);
            UseIndexValue = useIndexValue;
            DataDisplayId = dataDisplayId;
            Name = name;

            // Wires every value to this parameter, so AutoTestValue.SetValue selects it here.
            foreach (var value in Values)
            {
                value.SetSetCallBack(SetSelectedValue);
            }
        }

        public void SetSelectedValue(AutoTestValue value)
        {
            SelectedValue = value;
        }

    }

}
