using System.Linq;
using InterLayer.InterLayer;

namespace InterLayer.Common.UnitsAndPrefixes
{
    /// <summary>
    /// Finds a unit with a prefix of the definitions by its code: the prefix code followed by the unit code,
    /// e.g. "mV", "kOhm", "V".
    /// </summary>
    public static class UnitsAndPrefixesHashHelpers
    {
        /// <summary>
        /// A unit with the prefix its code names.
        /// </summary>
        public class UnitAndPrefix : global::InterLayer.Common.UnitsAndPrefixes.UnitAndPrefix
        {
            public UnitAndPrefix(Unit unit, UnitPrefix prefix) : base(unit, prefix)
            {
            }

            /// <summary>
            /// Prefix and unit symbol as shown, e.g. "kΩ".
            /// </summary>
            public string CodedUnitPrefixStr => (DefaultPrefix?.CodedValue ?? string.Empty) + (string.IsNullOrEmpty(Unit.DisplayValue) ? Unit.CodedValue : Unit.DisplayValue);
        }

        /// <summary>
        /// The unit and prefix whose codes make up the text; null when none do (a unit without code never matches).
        /// </summary>
        public static UnitAndPrefix GetUnitAndPrefix(string prefixAndUnitCode)
        {
            if (string.IsNullOrEmpty(prefixAndUnitCode))
            {
                return null;
            }

            foreach (var prefix in IntLayer.UnitPrefixes)
            {
                string prefixCode = prefix.CodedValue ?? string.Empty;
                if (!prefixAndUnitCode.StartsWith(prefixCode, System.StringComparison.Ordinal))
                {
                    continue;
                }

                var unit = IntLayer.Units.FirstOrDefault(a => !string.IsNullOrEmpty(a.CodedValue) && a.CodedValue == prefixAndUnitCode.Substring(prefixCode.Length));
                if (unit != null)
                {
                    return new UnitAndPrefix(unit, prefix);
                }
            }

            return null;
        }
    }
}
