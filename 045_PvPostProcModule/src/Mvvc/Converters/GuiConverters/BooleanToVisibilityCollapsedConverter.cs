/*
 * Maps true to Visible and false to Collapsed, and back again, through static methods. A value
 * that is not a boxed bool or Visibility makes the cast throw.
 */
using System.Windows;
using System.Windows.Data;

namespace PvPostProcModule.Mvvc.Converters.GuiConverters
{
    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class BooleanToVisibilityCollapsedConverter
    {
        public static object Convert(object value) =>
        (bool)value ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// Both Hidden and Collapsed map back to false.
        /// </summary>
        public static object ConvertBack(object value) =>
            (Visibility)value == Visibility.Visible;
    }
}
