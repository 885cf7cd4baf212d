using System.Globalization;
using System.Linq;
using InterLayer.Common.UnitsAndPrefixes;
using InterLayer.InterLayer;

namespace Manager.Util
{
    /// <summary>
    /// A value as the data files keep it: "&lt;number&gt; &lt;prefix and unit&gt;" with the number in invariant form
    /// and the prefix and unit as the definitions code them, e.g. "0.25 Ohm", "1.5 kOhm", "5 Percent".
    /// Text that is no such value is kept as it is.
    /// </summary>
    public class StoredValue
    {
        private readonly string text;
        private readonly string numberText;

        /// <summary>
        /// An empty value: no number, no unit, no symbol.
        /// </summary>
        public StoredValue() : this(null)
        {
        }

        public StoredValue(string text)
        {
            this.text = text ?? string.Empty;
            numberText = this.text.Trim();
            int split = numberText.LastIndexOf(' ');
            if (split > 0)
            {
                var unitPrefix = StoredUnitPrefix.Find(numberText.Substring(split + 1));
                if (unitPrefix != null)
                {
                    UnitPrefix = unitPrefix;
                    numberText = numberText.Substring(0, split).Trim();
                }
            }
            string number = numberText;
            if (number.StartsWith("<") || number.StartsWith(">"))
            {
                Symbol = number.Substring(0, 1);
                number = number.Substring(1).Trim();
            }
            IsFloat = decimal.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal value);
            FloatValue = value;
            if (!IsFloat)
            {
                Symbol = null;
            }
        }

        private StoredValue(StoredValue source, decimal value, StoredUnitPrefix unitPrefix)
        {
            text = source.text;
            numberText = source.numberText;
            Symbol = source.Symbol;
            IsFloat = true;
            // Without trailing zeros: 1.5 kOhm gives 1500 Ohm, not 1500.0.
            FloatValue = value / 1.000000000000000000000000000000000m;
            UnitPrefix = unitPrefix;
        }

        public bool IsFloat { get; }

        public decimal FloatValue { get; }

        /// <summary>
        /// The number; null when the text gives none.
        /// </summary>
        public decimal? Value => IsFloat ? FloatValue : (decimal?)null;

        /// <summary>
        /// "&gt;" or "&lt;" when the number is a bound (e.g. "&gt;1999 MOhm": over the range), else null.
        /// </summary>
        public string Symbol { get; }

        /// <summary>
        /// The prefix and unit the value is given in; null when the text names none.
        /// </summary>
        public StoredUnitPrefix UnitPrefix { get; }

        /// <summary>
        /// The number in the unit without prefix, e.g. 1500 for "1.5 kOhm".
        /// </summary>
        public decimal ToBaseNumberValue()
        {
            return FloatValue * (UnitPrefix?.Factor ?? 1);
        }

        /// <summary>
        /// The same value given with the default prefix of unitAndPrefix, e.g. "1.5 kOhm" to Ohm gives "1500 Ohm".
        /// A number without unit is taken as given in that prefix and unit. Text that is no number stays as it is.
        /// </summary>
        public StoredValue ConvertToNewPrefix(UnitAndPrefix unitAndPrefix)
        {
            if (!IsFloat || unitAndPrefix == null)
            {
                return this;
            }
            if (UnitPrefix == null)
            {
                return new StoredValue(this, FloatValue, StoredUnitPrefix.Create(unitAndPrefix.Unit, unitAndPrefix.DefaultPrefix));
            }
            var converted = StoredUnitPrefix.Create(UnitPrefix.Unit, unitAndPrefix.DefaultPrefix);
            return new StoredValue(this, ToBaseNumberValue() / converted.Factor, converted);
        }

        /// <summary>
        /// The stored form: invariant number and coded prefix and unit.
        /// </summary>
        public override string ToString()
        {
            return ToString(CultureInfo.InvariantCulture, false);
        }

        public string ToString(bool displayUnit)
        {
            return ToString(CultureInfo.CurrentCulture, displayUnit);
        }

        /// <summary>
        /// The number in the culture's form and the prefix and unit coded ("kOhm") or as shown ("kΩ").
        /// </summary>
        public string ToString(CultureInfo culture, bool displayUnit)
        {
            if (UnitPrefix == null)
            {
                return IsFloat ? Number(culture) : text;
            }
            return (Number(culture) + " " + (displayUnit ? UnitPrefix.CodedUnitPrefixStr : UnitPrefix.UnitPrefixStr)).Trim();
        }

        /// <summary>
        /// The number alone, in the current culture's form or the stored form.
        /// </summary>
        public string ToStringWithoutPrefUnit(bool currentCulture)
        {
            return Number(currentCulture ? CultureInfo.CurrentCulture : CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The number alone in the stored form; text that is no number as it is.
        /// </summary>
        public string ToStringWithoutUnit()
        {
            return Number(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A stored value as shown in the culture: its number in the culture's form with the unit's symbol.
        /// </summary>
        public static string Format(string text, CultureInfo culture)
        {
            return new StoredValue(text).ToString(culture, true);
        }

        private string Number(CultureInfo culture)
        {
            return IsFloat ? Symbol + FloatValue.ToString(culture) : numberText;
        }
    }

    /// <summary>
    /// A unit of the definitions with one of their prefixes.
    /// </summary>
    public class StoredUnitPrefix
    {
        private StoredUnitPrefix(Unit unit, UnitPrefix prefix)
        {
            Unit = unit;
            Prefix = prefix;
        }

        public Unit Unit { get; }

        public UnitPrefix Prefix { get; }

        public decimal Factor => (decimal)(Prefix?.Factor ?? 1);

        /// <summary>
        /// Prefix and unit as the data files write them, e.g. "kOhm".
        /// </summary>
        public string UnitPrefixStr => (Prefix?.CodedValue ?? string.Empty) + (Unit?.CodedValue ?? string.Empty);

        /// <summary>
        /// Prefix and unit symbol as shown, e.g. "kΩ".
        /// </summary>
        public string CodedUnitPrefixStr => (Prefix?.CodedValue ?? string.Empty) + (string.IsNullOrEmpty(Unit?.DisplayValue) ? Unit?.CodedValue : Unit.DisplayValue);

        /// <summary>
        /// Null when there is no unit to give.
        /// </summary>
        public static StoredUnitPrefix Create(Unit unit, UnitPrefix prefix)
        {
            return string.IsNullOrEmpty(unit?.CodedValue) ? null : new StoredUnitPrefix(unit, prefix);
        }

        /// <summary>
        /// The unit and prefix of the definitions that code as the text, e.g. "kOhm"; null when none does.
        /// </summary>
        public static StoredUnitPrefix Find(string text)
        {
            foreach (var prefix in IntLayer.UnitPrefixes.OrderBy(a => (a.CodedValue ?? string.Empty).Length))
            {
                var prefixText = prefix.CodedValue ?? string.Empty;
                if (!text.StartsWith(prefixText, System.StringComparison.Ordinal))
                {
                    continue;
                }
                var unit = IntLayer.Units.FirstOrDefault(a => !string.IsNullOrEmpty(a.CodedValue) && a.CodedValue == text.Substring(prefixText.Length));
                if (unit != null)
                {
                    return new StoredUnitPrefix(unit, prefix);
                }
            }
            return null;
        }
    }
}
