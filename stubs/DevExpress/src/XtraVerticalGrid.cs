// Stand-in for DevExpress.XtraVerticalGrid.PropertyGridControl (DevExpress WinForms): a WinForms PropertyGrid without
// toolbar and help pane. CustomPropertyDescriptors lets the owner change the rows (e.g. their order) before they show;
// with NoSort the rows keep that order.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraVerticalGrid.Events;

namespace DevExpress.XtraVerticalGrid.Events
{
    public class CustomPropertyDescriptorsEventArgs : EventArgs
    {
        public CustomPropertyDescriptorsEventArgs(object source, PropertyDescriptorCollection properties)
        {
            Source = source;
            Properties = properties;
        }

        public object Source { get; }

        public PropertyDescriptorCollection Properties { get; set; }
    }

    public delegate void CustomPropertyDescriptorsEventHandler(object sender, CustomPropertyDescriptorsEventArgs e);
}

namespace DevExpress.XtraVerticalGrid
{
    public enum PropertySort
    {
        NoSort,
        Alphabetical,
        Categorized,
        CategorizedAlphabetical
    }

    public class PGridOptionsBehavior
    {
        private readonly PropertyGrid owner;
        private PropertySort propertySort;

        internal PGridOptionsBehavior(PropertyGrid owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// The same order of members as the WinForms grid's PropertySort, which takes it over.
        /// </summary>
        public PropertySort PropertySort
        {
            get => propertySort;
            set
            {
                propertySort = value;
                owner.PropertySort = (System.Windows.Forms.PropertySort)value;
            }
        }
    }

    public class PGridOptionsView
    {
        /// <summary>
        /// Stored only: this stub's grid never reads AllowReadOnlyRowAppearance or
        /// ShowRootCategories, so neither one changes how rows or categories look, unlike the
        /// DevExpress grid.
        /// </summary>
        public DefaultBoolean AllowReadOnlyRowAppearance { get; set; }

        public bool ShowRootCategories { get; set; }
    }

    public class PropertyGridControl : PropertyGrid, ISupportInitialize
    {
        private object selectedObject;

        public PropertyGridControl()
        {
            ToolbarVisible = false;
            HelpVisible = false;
            OptionsBehavior = new PGridOptionsBehavior(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PGridOptionsBehavior OptionsBehavior { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PGridOptionsView OptionsView { get; } = new PGridOptionsView();

        public event CustomPropertyDescriptorsEventHandler CustomPropertyDescriptors;

        /// <summary>
        /// The object whose properties the rows show; the grid itself sees it through a descriptor that lets
        /// CustomPropertyDescriptors change the rows.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new object SelectedObject
        {
            get => selectedObject;
            set
            {
                selectedObject = value;
                base.SelectedObject = value == null ? null : new CustomRows(this, value);
            }
        }

        /// <summary>
        /// Empty in this stub, so settings made between BeginInit and EndInit take effect at once,
        /// where DevExpress controls hold back their updates until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private sealed class CustomRows : CustomTypeDescriptor
        {
            private readonly PropertyGridControl grid;
            private readonly object source;

            public CustomRows(PropertyGridControl grid, object source) : base(TypeDescriptor.GetProvider(source).GetTypeDescriptor(source))
            {
                this.grid = grid;
                this.source = source;
            }

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                CustomPropertyDescriptorsEventArgs args = new CustomPropertyDescriptorsEventArgs(source, base.GetProperties(attributes));
                grid.CustomPropertyDescriptors?.Invoke(grid, args);
                return args.Properties;
            }

            public override PropertyDescriptorCollection GetProperties()
            {
                return GetProperties(null);
            }

            public override object GetPropertyOwner(PropertyDescriptor pd)
            {
                return source;
            }
        }
    }
}
