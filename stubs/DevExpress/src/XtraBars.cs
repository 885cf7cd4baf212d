// Stand-in for DevExpress.XtraBars (DevExpress WinForms): bar items (buttons, static texts) that a ribbon group
// or status bar shows as plain WinForms buttons and labels; Caption, Enabled and Visibility follow the item.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility
    {
        Always,
        Never,
        OnlyInCustomizing,
        OnlyInRuntime
    }

    public partial class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemAppearance
    {
        private Font font;
        private Color foreColor = Color.Empty;

        internal event EventHandler Changed;

        /// <summary>
        /// The item's font: the default control font until one is set.
        /// </summary>
        public Font Font
        {
            get => font ?? Control.DefaultFont;
            set { font = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public Color ForeColor
        {
            get => foreColor;
            set { foreColor = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    public class BarItemAppearances
    {
        public BarItemAppearance Normal { get; } = new BarItemAppearance();
    }

    public abstract partial class BarItem : Component
    {
        protected BarItem()
        {
            ItemAppearance.Normal.Changed += (sender, e) => OnChanged();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();

        private string caption = string.Empty;
        private bool enabled = true;
        private BarItemVisibility visibility = BarItemVisibility.Always;
        private string hint;

        public event ItemClickEventHandler ItemClick;

        internal event EventHandler Changed;

        private string name = string.Empty;

        public string Name
        {
            get => name;
            set { name = value ?? string.Empty; OnChanged(); }
        }

        public int Id { get; set; }
        public object Tag { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ImageOptions ImageOptions { get; } = new ImageOptions();

        public string Caption
        {
            get => caption;
            set { caption = value ?? string.Empty; OnChanged(); }
        }

        public bool Enabled
        {
            get => enabled;
            set { enabled = value; OnChanged(); }
        }

        public BarItemVisibility Visibility
        {
            get => visibility;
            set { visibility = value; OnChanged(); }
        }

        public string Hint
        {
            get => hint;
            set { hint = value; OnChanged(); }
        }

        /// <summary>
        /// Shown at run time unless set to Never or OnlyInCustomizing.
        /// </summary>
        internal bool IsShown => visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime;

        public void PerformClick()
        {
            if (enabled)
            {
                ItemClick?.Invoke(this, new ItemClickEventArgs(this) { Link = BarItemLink.Create(this) });
            }
        }

        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// The control that shows this item in a group or bar; it follows the item's later changes.
        /// </summary>
        internal abstract Control CreateLinkControl();

        internal void Follow(Control control, ToolTip toolTip)
        {
            LinkControl = control;
            void Apply()
            {
                control.Name = Name;
                control.Text = Caption;
                control.Enabled = Enabled;
                control.Visible = IsShown;
                if (ItemAppearance.Normal.Font != null)
                {
                    control.Font = ItemAppearance.Normal.Font;
                }

                if (!ItemAppearance.Normal.ForeColor.IsEmpty)
                {
                    control.ForeColor = ItemAppearance.Normal.ForeColor;
                }

                toolTip.SetToolTip(control, Hint);
            }

            Apply();
            Changed += (sender, e) => Apply();
        }
    }

    public partial class BarButtonItem : BarItem
    {
        public BarButtonItem()
        {
        }

        /// <summary>
        /// manager is ignored here; DevExpress adds the new item to that manager's Items.
        /// </summary>
        public BarButtonItem(object manager, string caption)
        {
            Caption = caption;
        }

        internal override Control CreateLinkControl()
        {
            Button button = new Button
            {
                Name = Name,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                MinimumSize = new Size(64, 56),
                FlatStyle = FlatStyle.Flat,
                TextImageRelation = TextImageRelation.ImageAboveText,
                Image = ImageOptions.Image,
                Margin = new Padding(2),
                Tag = this
            };
            button.FlatAppearance.BorderSize = 0;
            button.Click += (sender, e) => ClickLink(button);
            button.Paint += (sender, e) => PaintDropDownArrow(button, e.Graphics);
            return button;
        }
    }

    public partial class BarStaticItem : BarItem
    {
        internal override Control CreateLinkControl()
        {
            return new Label
            {
                Name = Name,
                AutoSize = true,
                Margin = new Padding(6, 6, 6, 2),
                Tag = this
            };
        }
    }
}
