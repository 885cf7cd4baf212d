// Stand-in for DevExpress.XtraBars.Ribbon (DevExpress WinForms): RibbonForm with a RibbonControl whose pages are
// tab pages, whose groups are framed rows of item buttons, and a RibbonStatusBar at the form's bottom.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle
    {
        Default,
        Office2007,
        Office2010,
        Office2013,
        Office2019,
        MacOffice
    }

    public partial class RibbonForm : XtraForm
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RibbonControl Ribbon { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RibbonStatusBar StatusBar { get; set; }
    }

    public class BarItemCollection : List<BarItem>
    {
    }

    public partial class RibbonControl : Panel
    {
        private readonly TabControl tabControl = new TabControl { Dock = DockStyle.Fill };

        internal readonly ToolTip ToolTip = new ToolTip();

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 118;
            Controls.Add(tabControl);
            Pages = new RibbonPageCollection(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RibbonPageCollection Pages { get; }

        /// <summary>
        /// Items is only a list here. An item shows only once it is added to a group's or status
        /// bar's ItemLinks, each add making a new control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BarItemCollection Items { get; } = new BarItemCollection();

        public int MaxItemId { get; set; }
        /// <summary>
        /// RibbonStyle and the Show switches below are just kept and change nothing that is drawn,
        /// unlike DevExpress, where they set the ribbon's look and which of its parts appear. The
        /// stub's height stays fixed at 118.
        /// </summary>
        public RibbonControlStyle RibbonStyle { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public DefaultBoolean ShowPageHeadersInFormCaption { get; set; }

        public RibbonPage SelectedPage
        {
            get => Pages.FirstOrDefault(p => p.TabPage == tabControl.SelectedTab);
            set => tabControl.SelectedTab = value?.TabPage;
        }

        internal void AddPage(RibbonPage page)
        {
            page.Ribbon = this;
            tabControl.TabPages.Add(page.TabPage);
        }
    }

    public class RibbonPageCollection : List<RibbonPage>
    {
        private readonly RibbonControl ribbon;

        internal RibbonPageCollection(RibbonControl ribbon)
        {
            this.ribbon = ribbon;
        }

        public new void Add(RibbonPage page)
        {
            base.Add(page);
            ribbon.AddPage(page);
        }

        public new void AddRange(IEnumerable<RibbonPage> pages)
        {
            foreach (RibbonPage page in pages)
            {
                Add(page);
            }
        }
    }

    public class RibbonPage : Component
    {
        internal readonly TabPage TabPage = new TabPage();
        private readonly FlowLayoutPanel groupsPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };

        public RibbonPage()
        {
            TabPage.Controls.Add(groupsPanel);
            Groups = new RibbonPageGroupCollection(this);
        }

        public RibbonPage(string text) : this()
        {
            Text = text;
        }

        internal RibbonControl Ribbon { get; set; }

        public string Name
        {
            get => TabPage.Name;
            set => TabPage.Name = value ?? string.Empty;
        }

        public string Text
        {
            get => TabPage.Text;
            set => TabPage.Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RibbonPageGroupCollection Groups { get; }

        internal void AddGroup(RibbonPageGroup group)
        {
            group.Page = this;
            groupsPanel.Controls.Add(group.Frame);
        }
    }

    public class RibbonPageGroupCollection : List<RibbonPageGroup>
    {
        private readonly RibbonPage page;

        internal RibbonPageGroupCollection(RibbonPage page)
        {
            this.page = page;
        }

        public new void Add(RibbonPageGroup group)
        {
            base.Add(group);
            page.AddGroup(group);
        }

        public new void AddRange(IEnumerable<RibbonPageGroup> groups)
        {
            foreach (RibbonPageGroup group in groups)
            {
                Add(group);
            }
        }
    }

    public partial class RibbonPageGroup : Component
    {
        internal readonly GroupBox Frame = new GroupBox { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(2), Margin = new Padding(2) };
        private readonly FlowLayoutPanel itemsPanel = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Dock = DockStyle.Fill };

        public RibbonPageGroup()
        {
            Frame.Controls.Add(itemsPanel);
            ItemLinks = new BarItemLinkCollection(itemsPanel, () => Page?.Ribbon?.ToolTip);
        }

        public RibbonPageGroup(string text) : this()
        {
            Text = text;
        }

        internal RibbonPage Page { get; set; }

        public string Name
        {
            get => Frame.Name;
            set => Frame.Name = value;
        }

        public string Text
        {
            get => Frame.Text;
            set => Frame.Text = value;
        }

        private bool visible = true;

        /// <summary>
        /// Whether the group is to be shown (kept apart from the frame's Visible, which reads false until the form shows).
        /// </summary>
        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                Frame.Visible = value;
            }
        }

        /// <summary>
        /// Kept only: no caption button is drawn on the group frame, unlike a DevExpress ribbon
        /// group, which shows one when this is on.
        /// </summary>
        public DefaultBoolean CaptionButtonVisible { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BarItemLinkCollection ItemLinks { get; }
    }

    /// <summary>
    /// The items shown in a group or bar, each by a control of its own.
    /// </summary>
    public class BarItemLinkCollection : List<BarItem>
    {
        private readonly Control host;
        private readonly Func<ToolTip> toolTip;
        private readonly ToolTip ownToolTip = new ToolTip();

        internal BarItemLinkCollection(Control host, Func<ToolTip> toolTip)
        {
            this.host = host;
            this.toolTip = toolTip;
        }

        public new void Add(BarItem item)
        {
            base.Add(item);
            Control control = item.CreateLinkControl();
            item.Follow(control, toolTip() ?? ownToolTip);
            host.Controls.Add(control);
        }

        /// <summary>
        /// beginGroup is ignored here, so no separator comes before the item, unlike DevExpress,
        /// which starts a new visual group at that link.
        /// </summary>
        public void Add(BarItem item, bool beginGroup)
        {
            Add(item);
        }
    }

    public class RibbonStatusBar : Panel
    {
        private readonly FlowLayoutPanel itemsPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };

        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = 26;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(itemsPanel);
            ItemLinks = new BarItemLinkCollection(itemsPanel, () => null);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RibbonControl Ribbon { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BarItemLinkCollection ItemLinks { get; }
    }
}
