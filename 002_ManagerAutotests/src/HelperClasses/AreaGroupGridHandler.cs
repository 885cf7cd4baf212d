using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using InterLayer.BaseClasses.Regions;

namespace Manager.Autotests.HelperClasses
{
    /// <summary>
    /// Shows a grid of area group items (measurements or inspections of the region) grouped by their area group.
    /// </summary>
    public class AreaGroupGridHandler
    {
        public AreaGroupGridHandler(GridView view, SimpleRegion region)
        {
            view.Columns.Add(new GridColumn { Name = "colGroup", FieldName = "GroupCaption", Caption = "Group", GroupIndex = 0, VisibleIndex = 0 });
            view.Columns.Add(new GridColumn { Name = "colCaption", FieldName = "Caption", Caption = "Name", VisibleIndex = 1, Width = 200 });
            view.OptionsBehavior.Editable = false;
            view.Attach();
        }
    }
}
