// Stand-in for DevExpress.XtraBars BarManager, Bar and BarDockControl (DevExpress WinForms): the manager's status bar
// shows the links of its bar in a row at the bottom of the manager's form once the form loads.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarCanDockStyle
    {
        Left,
        Top,
        Right,
        Bottom,
        All
    }

    public enum BarDockStyle
    {
        None,
        Left,
        Top,
        Right,
        Bottom
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarOptions OptionsBar { get; } = new BarOptions();
        public string Text { get; set; }
    }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    public class BarManager : Component, ISupportInitialize
    {
        private Control form;

        public BarManager()
        {
        }

        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public int MaxItemId { get; set; }
        public Bar StatusBar { get; set; }

        /// <summary>
        /// The form or user control the bars stand on.
        /// </summary>
        public Control Form
        {
            get => form;
            set
            {
                form = value;
                if (form is Form owner)
                    owner.Load += (sender, e) => ShowStatusBar();
                else if (form is UserControl control)
                    control.Load += (sender, e) => ShowStatusBar();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void ShowStatusBar()
        {
            if (StatusBar == null)
                return;
            var toolTip = new ToolTip();
            var panel = new FlowLayoutPanel { Name = StatusBar.BarName, Dock = DockStyle.Bottom, AutoSize = true, WrapContents = false };
            foreach (BarItem item in StatusBar.LinksPersistInfo.Select(x => x.Item))
            {
                Control control = item.CreateLinkControl();
                item.Follow(control, toolTip);
                panel.Controls.Add(control);
            }
            form.Controls.Add(panel);
        }
    }
}
