using System.Windows;
using System.Windows.Controls;

namespace Ion.Tools.WPF
{
    public static class DataGridCheckBoxColumn
    {
        /// <summary>
        /// Default is null. On anything other than a DataGrid, the value is stored but never read
        /// here.
        /// </summary>
        public static readonly DependencyProperty ElementStyleProperty =
            DependencyProperty.RegisterAttached("ElementStyle",
                                                typeof(Style),
                                                typeof(DataGridCheckBoxColumn),
                                                new UIPropertyMetadata(null, OnElementStylePropertyChanged)
                                               );

        public static Style GetElementStyle(DependencyObject element)
        {
            return element.GetValue(ElementStyleProperty) as Style;
        }

        public static void SetElementStyle(DependencyObject element, Style value)
        {
            element.SetValue(ElementStyleProperty, value);
        }

        /// <summary>
        /// Each change of value adds another subscription. Every copy assigns the same current
        /// style, so repeats give the same result.
        /// </summary>
        private static void OnElementStylePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is System.Windows.Controls.DataGrid dataGrid)
            {
                dataGrid.AutoGeneratingColumn += new System.EventHandler<DataGridAutoGeneratingColumnEventArgs>(DataGrid_AutoGeneratingColumn);
            }
        }

        private static void DataGrid_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs args)
        {
            if (sender is System.Windows.Controls.DataGrid dataGrid &&
                args.Column is System.Windows.Controls.DataGridCheckBoxColumn checkBoxColumn
                )
            {
                // The style must be set before columns are generated; columns already generated
                // keep their old style.
                checkBoxColumn.ElementStyle = GetElementStyle(dataGrid);
            }
        }
    }
}
