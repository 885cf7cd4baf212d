/*
 * Formats numeric text for display and passes edited text back through a WPF binding, with the
 * Value property carrying state between the two directions. ConvertBack stores the text the user
 * typed in Value, and the next Convert returns that text instead of a reformatted number, then
 * clears Value. The converter parameter holds a .NET format string, optionally followed by '|' and
 * a flag; flag '1' forces reformatting. Convert formats with the current UI culture, while
 * ConvertBack swaps separators to match the binding's culture.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Data;

namespace PvPostProcModule.Mvvc.Converters.GuiConverters
{
    [ValueConversion(typeof(object), typeof(string))]
    public class StringToDoubleConverter : IValueConverter
    {

        public string Value { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null;

            string strValue = value.ToString();
            if (string.IsNullOrEmpty(strValue)) return null;

            var format = parameter as string;
            var digitCheckOnly = string.Empty;
            string[] parameters = new string[] { };

            // With no parameter, Convert returns null, so a binding must supply at least a format.
            if (!string.IsNullOrEmpty(format))
            {
                if (format.Contains("|"))
                {
                    // For 'F2|1' the format becomes 'F2' and the flag '1'; any parts after the
                    // second are ignored.
                    parameters = format.Split('|');
                    format = parameters[0];
                    digitCheckOnly = parameters[1];
                }

                if (digitCheckOnly == "1")
                {
                    Value = null;
                }

                if (Value == null)
                {
                    // A failed parse leaves 0, so unreadable text shows as a formatted zero, for
                    // example '0.00' with 'F2'.
                    double.TryParse(strValue, NumberStyles.Float, Thread.CurrentThread.CurrentUICulture, out double doubleValue);
                    if (double.IsNaN(doubleValue) || double.IsInfinity(doubleValue))
                        return "#";

                    // For example, '3.14159' with 'F2' in a culture that uses '.' as the decimal
                    // point becomes '3.14'.
                    return doubleValue.ToString(format, Thread.CurrentThread.CurrentUICulture);
                }
                else
                {
                    if (Value != null)
                    {
                        bool doublevalueformat = double.TryParse(Value, NumberStyles.Float, Thread.CurrentThread.CurrentUICulture, out double value2);

                        if (!doublevalueformat)
                        {
                            if (Value.Contains("."))
                                Value = strValue.Replace(".", ",");
                            else if (strValue.Contains(","))
                                Value = strValue.Replace(",", ".");
                        }
                        // This branch is reached with two parts only when the flag is something
                        // other than '1', and then Value is replaced by value2 formatted with the
                        // format.
                        if (parameters.Length > 1)
                        {
                            Value = value2.ToString(format, Thread.CurrentThread.CurrentUICulture);
                        }

                        // Returning the stored text and then clearing Value means the typed text
                        // is echoed back once, and later conversions reformat the number.
                        strValue = Value;
                        Value = null;
                    }
                    return strValue;
                }
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null;

            string strValue = value.ToString();
            if (string.IsNullOrEmpty(strValue)) return null;

            // Keeps the typed text for the next Convert call.
            Value = strValue;

            bool doublevalueformat = double.TryParse(Value, NumberStyles.AllowDecimalPoint, Thread.CurrentThread.CurrentUICulture, out double value2);

            if (!doublevalueformat)
            {
                if (Value.Contains("."))
                {
                    Value = strValue.Replace(".", ",");
                }
                else if (Value.Contains(","))
                {
                    Value = strValue.Replace(",", ".");
                }
            }

            var format = parameter as string;
            if (!string.IsNullOrEmpty(format))
            {
                var parameters = format.Split(new char[] { '|' });
                // A parameter with a flag part clears the stored text, so the next Convert
                // reformats the number.
                if (parameters.Length == 2)
                {
                    Value = null;
                }
            }

            // Separators are changed to match the binding culture, so with ',' as the decimal
            // separator '1.5' becomes '1,5'; the returned value is still a string.
            if (culture.NumberFormat.NumberDecimalSeparator == ",")
            {
                strValue = strValue.Replace(".", ",");
            }

            if (culture.NumberFormat.NumberDecimalSeparator == ".")
            {
                strValue = strValue.Replace(",", ".");
            }

            return strValue;
        }
    }
}
