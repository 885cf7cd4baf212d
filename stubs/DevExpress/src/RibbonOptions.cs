// Stand-in for the DevExpress.XtraBars.Ribbon options the cloud dialogs set (DevExpress WinForms): the ribbon's own
// items, large images, page-header and toolbar placement and its customization menu (which the stand-in never shows).
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon
{
    public enum ShowPageHeadersMode
    {
        Default,
        Show,
        Hide,
        ShowOnMultiplePages
    }

    public enum RibbonQuickAccessToolbarLocation
    {
        Default,
        Above,
        Below,
        Hidden
    }

    public class RibbonCustomizationMenuEventArgs : System.EventArgs
    {
        public bool ShowCustomizationMenu { get; set; } = true;
    }

    public delegate void RibbonCustomizationMenuEventHandler(object sender, RibbonCustomizationMenuEventArgs e);

    public partial class RibbonControl : ISupportInitialize
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem { Name = "ExpandCollapseItem" };

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BarButtonItem SearchEditItem { get; } = new BarButtonItem { Name = "SearchEditItem" };

        public object LargeImages { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }

        /// <summary>
        /// The stand-in never shows a customization menu, so nothing is kept.
        /// </summary>
        public event RibbonCustomizationMenuEventHandler ShowCustomizationMenu
        {
            add { }
            remove { }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
