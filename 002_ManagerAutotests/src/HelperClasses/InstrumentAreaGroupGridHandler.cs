/*
 * Adds two columns to the given grid view and attaches it: rows are grouped under an "Instrument"
 * heading by their GroupCaption, and each row shows its Caption as "Profile".
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Manager.AppUtility.InstrumentFilter;

namespace Manager.Autotests
{
    /// <summary>
    /// Shows the instrument profiles of the instrument filter grouped by their instrument.
    /// </summary>
    public class InstrumentAreaGroupGridHandler
    {
        public InstrumentAreaGroupGridHandler(GridView view, FullInstrumentProfile currentInstrument)
        {
            // GroupIndex 0 makes this the grouping column, so every distinct GroupCaption value
            // gets one group row with its profiles below it.
            view.Columns.Add(new GridColumn { Name = "colInstrument", FieldName = "GroupCaption", Caption = "Instrument", GroupIndex = 0, VisibleIndex = 0 });
            view.Columns.Add(new GridColumn { Name = "colProfile", FieldName = "Caption", Caption = "Profile", VisibleIndex = 1, Width = 200 });
            view.Attach();
        }
    }
}
