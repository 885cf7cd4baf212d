using System;
using System.Linq;
using System.Threading.Tasks;
using Ion.Sdk.Ddr;
using Ion.Sdk.Ddr.Models.CommonModels;

namespace Ion.Sdk.Idi
{
    /// <summary>
    /// A value as the project file stores it: "&lt;number&gt; &lt;prefix&gt;&lt;unit&gt;" (e.g. "1.5 kOhm"), a text or a date.
    /// </summary>
    public class DataValue
    {
        private readonly string _text;

        internal DataValue(string text)
        {
            _text = text;
        }

        public string GetText() => _text;

        /// <summary>
        /// The unit prefix the value is written with, from the data definitions (DataProviderAsync.Default, set by
        /// the host): a unit that is a defined unit as written has none; else the prefix its unit starts with.
        /// </summary>
        public UnitPrefixInfo GetUnitPrefixInfo()
        {
            var provider = DataProviderAsync.Default ?? throw new InvalidOperationException("No data definitions: DataProviderAsync.Default is not set.");
            var prefixes = Task.Run(() => provider.GetAllModels<UnitPrefixInfo>()).GetAwaiter().GetResult();
            var units = Task.Run(() => provider.GetAllModels<UnitInfo>()).GetAwaiter().GetResult();

            var tokens = (_text ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var unit = tokens.Length > 1 ? tokens[1] : string.Empty;
            if (!units.Any(u => u.CodedValue == unit))
            {
                var prefix = prefixes
                    .Where(p => !string.IsNullOrEmpty(p.CodedValue) && unit.Length > p.CodedValue.Length && unit.StartsWith(p.CodedValue, StringComparison.Ordinal))
                    .OrderByDescending(p => p.CodedValue.Length)
                    .FirstOrDefault();
                if (prefix != null)
                    return prefix;
            }

            return prefixes.FirstOrDefault(p => string.IsNullOrEmpty(p.CodedValue));
        }
    }
}
