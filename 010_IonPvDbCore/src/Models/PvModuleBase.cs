/*
 * Base type and generic value holder for module properties. The base carries the type tag, whose
 * enum name is Name, and the unit. PvModuleProp<T> stores a value and calls an optional callback
 * on every set.
 */
using System;

namespace Ion.PvDb.Core.Models
{
    public abstract class PvModuleBase
    {
        public PvModulePropertyType PropertyType { get; }
        public string Name { get { return PropertyType.ToString(); } }
        public string Unit { get; set; }
        protected Action ClearGuid;

        protected PvModuleBase(PvModulePropertyType type, string unit)
        {
            PropertyType = type;
            // Unit is still null here, so the passed unit is always assigned; the same check in
            // the derived constructor then finds it set, unless the unit was empty.
            if (string.IsNullOrEmpty(Unit))
            {
                Unit = unit;
            }
        }
    }

    public class PvModuleProp<T> : PvModuleBase
    {
        private T _value;

        public T Value
        {
            get { return _value; }
            set
            {
                _value = value;
                // Fires on every set, even when the value is unchanged; a property with no
                // callback just stores the value.
                ClearGuid?.Invoke();
            }
        }

        public PvModuleProp(PvModulePropertyType type, string unit) : base(type, unit)
        {
            if (string.IsNullOrEmpty(Unit))
            {
                Unit = unit;
            }
        }

        /// <summary>
        /// Holds one callback; a second call replaces the first.
        /// </summary>
        internal void SetDelegate(Action clearGuid)
        {
            ClearGuid = clearGuid;
        }
    }
}
