using System.Windows;
using System.Windows.Controls;

namespace Ion.Tools.WPF
{
    public static class DataGridComboBoxColumn
    {
        /// <summary>
        /// Default is null. On anything other than a DataGrid, the value is stored but never read
        /// here.
        /// </summary>
        public static readonly DependencyProperty ElementStyleProperty =
            DependencyProperty.RegisterAttached("ElementStyle",
                                                typeof(Style),
                                                typeof(DataGridComboBoxColumn),
                                                new UIPropertyMetadata(null, new System.Windows.PropertyChangedCallback(OnElementStylePropertyChanged))
                                               );

        public static readonly DependencyProperty EditingElementStyleProperty =
            DependencyProperty.RegisterAttached("EditingElementStyle",
                                                typeof(Style),
                                                typeof(DataGridComboBoxColumn),
                                                new UIPropertyMetadata(null, new System.Windows.PropertyChangedCallback(OnEditingElementStylePropertyChanged))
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

        /// <summary>
        /// Other column types are left alone. A style set after generation does not reach existing
        /// columns.
        /// </summary>
        private static void DataGrid_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs args)
        {
            if (sender is System.Windows.Controls.DataGrid dataGrid &&
                args.Column is System.Windows.Controls.DataGridComboBoxColumn textColumn
                )
            {
                textColumn.ElementStyle = GetElementStyle(dataGrid);
            }
        }


        public static Style GetEditingElementStyle(DependencyObject element)
        {
            return element.GetValue(EditingElementStyleProperty) as Style;
        }

        public static void SetEditingElementStyle(DependencyObject element, Style value)
        {
            element.SetValue(EditingElementStyleProperty, value);
        }

        /// <summary>
        /// Same pattern as the ElementStyle callback, but with a separate handler so the two styles
        /// apply independently.
        /// </summary>
        private static void OnEditingElementStylePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is System.Windows.Controls.DataGrid dataGrid)
            {
                dataGrid.AutoGeneratingColumn += new System.EventHandler<DataGridAutoGeneratingColumnEventArgs>(DataGrid_AutoGeneratingColumn_EditingElementStyle);
            }
        }

        /// <summary>
        /// Assigns only EditingElementStyle; ElementStyle is left to the other handler.
        /// </summary>
        private static void DataGrid_AutoGeneratingColumn_EditingElementStyle(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            if (sender is System.Windows.Controls.DataGrid dataGrid &&
                e.Column is System.Windows.Controls.DataGridComboBoxColumn textColumn
                )
            {
                textColumn.EditingElementStyle = GetEditingElementStyle(dataGrid);
            }
        }
    }
}
