using System.Linq;
using DevExpress.XtraBars;
using InterLayer.BaseClasses.Regions;
using Manager.AppUtility;

namespace Manager.Helpers
{
    /// <summary>
    /// The scope menu: the visible supported regions, each item carrying its region in Tag.
    /// </summary>
    public static class ScopeMenuExtensions
    {
        /// <summary>
        /// One sub menu per master region (a click on it chooses the master region), holding its child regions.
        /// </summary>
        public static void ReloadWorkScopes(this PopupMenu menu, ItemClickEventHandler scopeClick, ItemClickEventHandler childClick)
        {
            menu.ClearLinks();
            foreach (DataBaseRegion masterRegion in InterlayerUtils.GetSupportedRegions().Where(x => x.IsVisible))
            {
                var scopeItem = new BarSubItem { Name = masterRegion.Name, Caption = masterRegion.Caption, Tag = masterRegion };
                scopeItem.ItemClick += scopeClick;
                foreach (DataBaseRegion childRegion in masterRegion.ChildRegions.Where(x => x.IsVisible))
                {
                    var childItem = new BarButtonItem { Name = childRegion.Name, Caption = childRegion.Caption, Tag = childRegion };
                    childItem.ItemClick += childClick;
                    scopeItem.AddItem(childItem);
                }
                menu.AddItem(scopeItem);
            }
        }

        /// <summary>
        /// The child regions of the only visible master region, one item each.
        /// </summary>
        public static void ReloadPopupScopeWorkOnlyChilds(this PopupMenu menu, ItemClickEventHandler childClick)
        {
            menu.ClearLinks();
            foreach (DataBaseRegion childRegion in InterlayerUtils.GetSupportedRegions().Where(x => x.IsVisible).SelectMany(x => x.ChildRegions).Where(x => x.IsVisible))
            {
                var childItem = new BarSubItem { Name = childRegion.Name, Caption = childRegion.Caption, Tag = childRegion };
                childItem.ItemClick += childClick;
                menu.AddItem(childItem);
            }
        }
    }
}
