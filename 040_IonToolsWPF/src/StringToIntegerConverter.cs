/*
 * A converter between a bound value and text: it converts to the value's ToString, with null
 * staying null, and back by parsing an int.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Ion.Tools.WPF
{
    public class StringToIntegerConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is null)
            {
                return null;
            }

            return value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string text = value?.ToString() ?? string.Empty;

            // A failed parse leaves result at 0, so "12a", "" and null all convert back to 0.
            // Parsing uses the current culture, not the culture argument.
            _ = int.TryParse(text, out int result);

            return result;
        }
    }
}
