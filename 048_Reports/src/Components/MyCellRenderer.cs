/*
 * Moves text between grid cell controls and the DataRowView behind each row. The target column is
 * the first ';'-separated part of the control's Tag. Reads normalize line breaks to CRLF. Writes
 * update the row and also the matching DataKeeper entry.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace Reports.Components
{
  public class MyCellRenderer : CellRenderer<PopupControlContainer>
  {
    protected override string GetText(object rowData, Control cellTemplate)
    {
      string sLastChar = string.Empty;
      var rowView = rowData as System.Data.DataRowView;
      if (rowView == null)
      {
        return sLastChar;
      }
      var row = rowView.Row;

      string columnName = GetColumnName(cellTemplate);
      if (string.IsNullOrEmpty(columnName))
      {
        return sLastChar;
      }

      if (row.Table.Columns.Contains(columnName))
      {
        // Line breaks are normalized: "a\r\nb" and "a\nb" both become "a\r\nb".
        sLastChar = row[columnName].ToString().Replace("\r", "").Replace("\n", "\r\n");
      }
      return sLastChar;
    }

    protected override void SetText(object rowData, Control cellTemplate)
    {
      var rowView = rowData as System.Data.DataRowView;
      var row = rowView?.Row;

      if (row == null)
      {
        return;
      }

      string columnName = GetColumnName(cellTemplate);
      if (string.IsNullOrEmpty(columnName))
      {
        return;
      }

      if (row.Table.Columns.Contains(columnName))
      {
        row[columnName] = cellTemplate.Text;
      }

      // The row needs a "mid" column. The edited value is copied into the DataKeeper entry whose
      // MeasurementId equals that value, if one exists.
      var rowDataKeeper = DataKeeper.FirstOrDefault(x => x.MeasurementId.Equals((row["mid"])));
      if (rowDataKeeper?.Row != null)
      {
        rowDataKeeper.Row[columnName] = cellTemplate.Text;
      }

    }

    private string GetColumnName(Control cellTemplate)
    {
      if (cellTemplate == null)
      {
        return null;
      }

      object tag = cellTemplate.Tag;
      if (tag == null)
      {
        return null;
      }

      // Splitting into at most two parts keeps only the column name. "Amount;x;y" gives "Amount",
      // and an empty Tag gives "", which callers treat as no column.
      var columns = tag.ToString().Split(new[] { ';' }, 2);
      return columns.FirstOrDefault();
    }
  }
}
