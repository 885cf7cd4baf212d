/*
 * A value converter that shows an element only when the bound string differs, ignoring case, from
 * the string given as ConverterParameter.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Ion.Tools.WPF
{
    public class StringNotMatchToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Example: "abc" against "ABC" gives Collapsed, and so does a null or non-string value
            // or parameter.
            if (value is string match && parameter is string text && string.Compare(match, text, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return Visibility.Visible;
            }

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
