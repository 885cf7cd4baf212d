/*
 * Shows appliance test data on an A4 portrait report page as a master-detail DevExpress grid.
 * Appliance rows in gridView1 expand into SingleAutoVisualCollection rows in detailGridViewSAV,
 * and each of those expands into a Measurements or a Visuals level depending on its RowType. The
 * renderers built in the constructor draw rows from popup container templates. Each template
 * control's Tag names the data column it shows, and edits are written back to both the grid row
 * and the matching dataKeeper entry. FillAndModifyPageControls fills the grid for the screen, and
 * CreateAndFillPdfPages refills it and turns it into PDF pages. While printing, each row is
 * expanded before it prints and collapsed after, with its fonts shrunk to fit the column widths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Drawing.Native;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Printing;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using InterLayer.Common;
using Manager.AppUtility;
using Manager.Database.GUIDataHelper;
using Manager.DevHelper.Utils;
using Manager.Util;
using Manager.WindowsComponents;
using Reports.Components;
using Reports.Helper;
using WData;
using ResourceDealer;

namespace Reports.PAT
{
    public class EquipmentReport_2 : PageA4Portrait
    {
        /// <summary>
        /// Renderers registered in the constructor; Dispose releases each of them.
        /// </summary>
        readonly List<IDisposable> cellRenderers = new List<IDisposable>();
        /// <summary>
        /// Holds the appliance list only while FillAndModifyPageControls or CreateAndFillPdfPages
        /// runs; both reset it to null before returning.
        /// </summary>
        private WizardApplianceCollection dataset;
        /// <summary>
        /// One list instance is shared by every renderer and by ReportUtils.GetDetailData, so
        /// detail lookups and edit write-backs see the same entries.
        /// </summary>
        private List<DataRowDataKeeper> dataKeeper = new List<DataRowDataKeeper>();
        /// <summary>
        /// Captured while row handle 0's indicator is painted, and used as the click point that
        /// FillAndModifyPageControls simulates.
        /// </summary>
        private Rectangle rowIndicatorBounds;
        /// <summary>
        /// Set once the first RowStyle pass has fixed MinFontHeight; it is never reset, so later
        /// column width changes do not recompute it.
        /// </summary>
        bool isCalculated;
        /// <summary>
        /// Starts at 16 and can only go down: RowStyle takes the minimum, and BeforePrintRow uses
        /// it as an upper bound.
        /// </summary>
        float MinFontHeight = 16;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit0;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraEditors.XtraScrollableControl _mds_xtraScrollableControl3;
        private DevExpress.XtraGrid.GridControl abg_gridControl1;
        private DevExpress.XtraEditors.PictureEdit _pictLogo;
        private DevExpress.XtraGrid.Views.Grid.GridView visualsGridView;
        private DevExpress.XtraBars.PopupControlContainer visualsPopupContainer;
        private Manager.WindowsComponents.MemoEditMWheel me_Results_Visual_nowordwrap;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupControlContainer measurementsPopupContainer;
        private Manager.WindowsComponents.MemoEditMWheel me_Results;
        private Manager.WindowsComponents.MemoEditMWheel me_Limits;
        private Manager.WindowsComponents.MemoEditMWheel me_Parameters;
        private Manager.WindowsComponents.MemoEditMWheel me_Comment;
        private DevExpress.XtraGrid.Views.Grid.GridView measurementsGridView;
        private Manager.WindowsComponents.MemoEditMWheel me_Status;
        private Manager.WindowsComponents.MemoEditMWheel me_Status_Visual_nowordwrap;
        private DevExpress.XtraGrid.Views.Grid.GridView detailGridViewSAV;
        private DevExpress.XtraBars.PopupControlContainer detailSAVPopupContainer;
        private DevExpress.XtraEditors.ComboBoxEdit cbe_Name_SAV;
        private DevExpress.XtraEditors.ComboBoxEdit cbe_StatusAll_SAV_nowordwrap;
        private DevExpress.XtraGrid.Columns.GridColumn GroupName;
        private DevExpress.XtraBars.PopupControlContainer groupRowdetailSAVPopupContainer;
        private DevExpress.XtraEditors.LabelControl lbl_Status;
        private DevExpress.XtraEditors.LabelControl lbl_Parameters;
        private DevExpress.XtraEditors.LabelControl lbl_Limits;
        private DevExpress.XtraEditors.LabelControl lbl_Results;
        private Manager.WindowsComponents.MemoEditMWheel me_Col2;
        private Manager.WindowsComponents.MemoEditMWheel me_Col1;
        private DevExpress.XtraBars.PopupControlContainer applianceInfoPopupControlContainer;
        private Manager.WindowsComponents.MemoEditMWheel me_Col3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit8;
        private Reports.CustomControls.SignaturePlaceholder signaturePlaceholder1;
        private Reports.CustomControls.SignaturePictureEdit _pictSignature;

        public EquipmentReport_2() {
            this.InitializeComponent();

            
              // Identifies which page stream and which PDF background file this page uses.
              PageStreamNumber  = "2";
            PdfPageFilePath = "PAT_DEU_2.pdf";
            

            // Renderer for detailGridViewSAV rows; its selector chooses a template per row.
            cellRenderers.Add(new GroupRenderer<Control>
            {
                GridView = detailGridViewSAV,
                DataKeeper = dataKeeper,
                TemplateSelector = (row) =>
                {
                    var dataRow = (row as DataRowView)?.Row;
                    // Rows whose table lacks a RowType column, or that are not DataRowViews, fall
                    // through to the null result.
                    if (dataRow?.Table.Columns.Contains("RowType") == true)
                    {
                        if (DatasourceHelper.ValueToString(dataRow["RowType"], null) == TableRowType.Groupname.ToString())
                        {
                            return groupRowdetailSAVPopupContainer;
                        }
                    }

                    // Rows other than group-name rows get no template from this selector.
                    return null;
                },
            });

            // Renderer tree for the grid levels. Its relation names, SingleAutoVisualCollection
            // with children Measurements and Visuals, mirror the level tree built in
            // InitializeComponent.
            cellRenderers.Add(new MasterCellRenderer
            {
                GridView = gridView1,
                Template = applianceInfoPopupControlContainer,
                DataKeeper = dataKeeper,
                Editor = new CellEditor(applianceInfoPopupControlContainer),
                ChildRenderers =
                {
                    new CellRenderer
                    {
                        RelationName = "SingleAutoVisualCollection",
                        GridView = detailGridViewSAV,
                        Template = detailSAVPopupContainer,
                        DataKeeper = dataKeeper,
                        Editor = new CellEditor(detailSAVPopupContainer),
                        ChildRenderers =
                        {
                            new CellRenderer
                            {
                                RelationName = "Measurements",
                                GridView = measurementsGridView,
                                DataKeeper = dataKeeper,
                                Template = measurementsPopupContainer,
                                Editor = new CellEditor(measurementsPopupContainer),
                            },
                            new CellRenderer
                            {
                                RelationName = "Visuals",
                                GridView = visualsGridView,
                                DataKeeper = dataKeeper,
                                Template = visualsPopupContainer,
                                Editor = new CellEditor(visualsPopupContainer),
                            },
                        },
                    },
                },
            });
        }
        /// <summary>
        /// Chains to the parameterless constructor so the renderers exist before SetGroupTexts
        /// runs. ReportPageInfo must be assigned first because SetGroupTexts reads its report
        /// culture.
        /// </summary>
        public EquipmentReport_2(ReportPageInfo info) : this()
            {
            ReportPageInfo = info; Text = info.WizardObject.Name; this.SetGroupTexts();
            }


        #region Helger
        /// <summary>
        /// Maps template controls to DataRow columns for the detail levels, matching DataKeeper
        /// entries by measurement id.
        /// </summary>
        private class CellRenderer : CellRenderer<PopupControlContainer>
        {
            /// <summary>
            /// Returns an empty string when the row is not a DataRowView, the template has no
            /// column name, or the table lacks that column.
            /// </summary>
            protected override string GetText(object rowData, Control cellTemplate)
            {
                string text = string.Empty;
                var dataRow = (rowData as DataRowView)?.Row;
                if (dataRow == null) { return text; }
                string columnName = GetColumnName(cellTemplate);
                if (string.IsNullOrEmpty(columnName)) { return text; }

                if (dataRow.Table.Columns.Contains(columnName))
                {
                    // Removes every carriage return and then turns each line feed into CR LF, so
                    // both "a\r\nb" and "a\nb" become "a\r\nb".
                    text = dataRow[columnName].ToString().Replace("\r", "").Replace("\n", "\r\n");
                }
                return text;
            }

            protected override void SetText(object rowData, Control cellTemplate)
            {
                var dataRow = (rowData as DataRowView)?.Row;
                if (dataRow == null) { return; }
                string columnName = GetColumnName(cellTemplate);
                if (string.IsNullOrEmpty(columnName)) { return; }

                if (dataRow.Table.Columns.Contains(columnName))
                {
                    // Stores the editor text in the grid row first.
                    dataRow[columnName] = cellTemplate.Text;
                }

                // Mirrors the edit into the DataKeeper entry whose MeasurementId equals the row's
                // mid value; the Equals call compares the stored objects, so their types must
                // agree for a match.
                var dataKeep = DataKeeper.FirstOrDefault(x => x.MeasurementId != null && x.MeasurementId.Equals(dataRow["mid"]));
                if (dataKeep?.Row != null)
                {
                    // The column named by the template is written into the kept row as well, so
                    // later detail lookups show the edited value.
                    dataKeep.Row[columnName] = cellTemplate.Text;
                }
            }

            private string GetColumnName(Control cellTemplate)
            {
                if (cellTemplate == null) { return null; }
                var tag = cellTemplate.Tag;
                if (tag == null) { return null; }
                // Returns the Tag text before the first ';'. For example, "Results;0;0;true"
                // yields "Results" and "Col1;0;0;true" yields "Col1".
                return tag.ToString().Split(new[] { ';' }, 2).FirstOrDefault();
            }
        }

        /// <summary>
        /// Same column mapping as CellRenderer, used for the top-level appliance rows, with
        /// DataKeeper entries matched by appliance id.
        /// </summary>
        private class MasterCellRenderer : CellRenderer<PopupControlContainer>
        {
            protected override string GetText(object rowData, Control cellTemplate)
            {
                string text = string.Empty;
                var dataRow = (rowData as DataRowView)?.Row;
                if (dataRow == null) { return text; }
                string columnName = GetColumnName(cellTemplate);
                if (string.IsNullOrEmpty(columnName)) { return text; }

                if (dataRow.Table.Columns.Contains(columnName))
                {
                    text = dataRow[columnName].ToString().Replace("\r", "").Replace("\n", "\r\n");
                }
                return text;
            }

            protected override void SetText(object rowData, Control cellTemplate)
            {
                var dataRow = (rowData as DataRowView)?.Row;
                if (dataRow == null) { return; }
                string columnName = GetColumnName(cellTemplate);
                if (string.IsNullOrEmpty(columnName)) { return; }

                if (dataRow.Table.Columns.Contains(columnName))
                {
                    dataRow[columnName] = cellTemplate.Text;
                }

                // Matches on the row's applianceid column against ApplianceId, rather than on mid.
                var dataKeep = DataKeeper.FirstOrDefault(x => x.ApplianceId != null && x.ApplianceId.Equals(dataRow["applianceid"]));
                if (dataKeep?.Row != null)
                {
                    dataKeep.Row[columnName] = cellTemplate.Text;
                }
            }

            private string GetColumnName(Control cellTemplate)
            {
                if (cellTemplate == null) { return null; }
                var tag = cellTemplate.Tag;
                if (tag == null) { return null; }
                // Splits on every ';' but only the first segment is used, which gives the same
                // result as the limited split in CellRenderer.
                return tag.ToString().Split(new[] { ';' }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Only forwards its popup container to the generic base editor.
        /// </summary>
        private class CellEditor : CellEditor<PopupControlContainer>
        {
            public CellEditor(PopupControlContainer popupContainer) : base(popupContainer)
            {
            }
        }
        #endregion

        #region Events, Funktionen


        public override void FillAndModifyPageControls()
        {
            base.FillAndModifyPageControls();
            // The cast expects the wizard object to carry PAT data; ApplianceList may be null, in
            // which case the grid is left unfilled.
            dataset = (ReportPageInfo.WizardObject.WizardObjectData as WizardObjectDataClassPAT).ApplianceList;
            if (dataset != null)
            {
                ReportUtils.CreateAndFillMasterDetailTable(ReportPageInfo.IReport, this, dataset, _mds_xtraScrollableControl3, applianceInfoPopupControlContainer, abg_gridControl1, gridView1, detailGridViewSAV, ReportPageInfo.IReport.CertificateDefinition);
                // Focuses the first appliance, and then simulates a left click 2 pixels inside row
                // 0's indicator. If that indicator has not been painted yet, rowIndicatorBounds is
                // empty and the click lands at (2,2). The handler toggles expansion only when the
                // point hits a row cell, but it always resizes the grid to its content.
                this.gridView1.SelectRow(0);
                this.advBandedGridView1_RowClick(this.gridView1, new RowCellClickEventArgs(new DXMouseEventArgs(MouseButtons.Left, 1, this.rowIndicatorBounds.X + 2, this.rowIndicatorBounds.Y + 2, 1), 0, null));
            }

            dataset = null;
        }

        public override void CreateAndFillPdfPages(PdfSharp.Pdf.PdfPage referencedPage, PdfdocumentInfo pdfDoc, PdfPrintSettings prSettings)
        {
            using (var pdfCreator = new PdfCreatorHelper(ReportPageInfo, this))
            {
                // The PDF text uses the grid's font, so printed rows match the on-screen size
                // calculations.
                prSettings.Font = abg_gridControl1.Font;
                dataset = (ReportPageInfo.WizardObject.WizardObjectData as WizardObjectDataClassPAT).ApplianceList;
                // Rebuilds the master-detail table from the current data before printing, so it
                // does not depend on FillAndModifyPageControls having run.
                ReportUtils.CreateAndFillMasterDetailTable(ReportPageInfo.IReport, this, dataset, _mds_xtraScrollableControl3, applianceInfoPopupControlContainer, abg_gridControl1, gridView1, detailGridViewSAV, ReportPageInfo.IReport.CertificateDefinition);
                // Renders the grid into PDF pages within the scrollable control's bounds. The
                // using block disposes the helper once the pages exist.
                pdfCreator.CreatePdfPagesFromGridView(referencedPage, pdfDoc, prSettings, abg_gridControl1, _mds_xtraScrollableControl3.Bounds);
            }

            dataset = null;
        }

        private void SetGroupTexts()
        {
            // Label text may be set from a non-UI thread, so the call is re-posted through Invoke
            // and the current call returns.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate { SetGroupTexts(); });
                return;
            }

            // Each label is looked up in the report's culture when MlReport supplies one, and
            // otherwise in the current UI-thread culture.
            lbl_Results.Text = ResourceDealer.Properties.Resources.ResourceManager.GetString("Results", ReportPageInfo.IReport.MlReport?.CultureInfo ?? CultureInfo.CurrentCulture);
            lbl_Limits.Text = ResourceDealer.Properties.Resources.ResourceManager.GetString("Limits", ReportPageInfo.IReport.MlReport?.CultureInfo ?? CultureInfo.CurrentCulture);
            lbl_Parameters.Text = ResourceDealer.Properties.Resources.ResourceManager.GetString("Parameters", ReportPageInfo.IReport.MlReport?.CultureInfo ?? CultureInfo.CurrentCulture);
            lbl_Status.Text = ResourceDealer.Properties.Resources.ResourceManager.GetString("Status", ReportPageInfo.IReport.MlReport?.CultureInfo ?? CultureInfo.CurrentCulture);
        }
        #endregion

        #region AdvBandedGridView1 Events + subroutines

        /// <summary>
        /// Paints the row indicators as gray boxes and, on gridView1, a plus or minus sign for the
        /// row's expansion state.
        /// </summary>
        private void advBandedGridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Skips cells that are not indicators and negative handles, which are not data rows.
            if (!e.Info.IsRowIndicator || e.RowHandle < 0) { return; }
            SolidBrush brush = new SolidBrush(Color.LightGray);
            e.Graphics.FillRectangle(brush, e.Bounds);
            // The width is reduced by 1 so the right border line stays inside the indicator
            // bounds.
            e.Graphics.DrawRectangle(Pens.Black, new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height));
            brush.Dispose();
            if (e.RowHandle == 0)
            {
                this.rowIndicatorBounds = e.Bounds;
            }

            var view = sender as GridView;
            // Only gridView1 is wired to this handler, so the expansion sign is drawn for
            // appliance rows.
            if (view != gridView1) { return; }
            bool? expanded = view?.GetMasterRowExpanded(e.RowHandle);
            if (expanded == true)
            {
                var pt = e.Bounds.Center();
                // The "-" is shifted 8 pixels left and the "+" 10 pixels, so both glyphs look
                // centred at 16pt bold.
                pt.Offset(-8, -10);
                e.Graphics.DrawString("-", new Font(e.Appearance.Font.FontFamily, 16, FontStyle.Bold), new SolidBrush(Color.DimGray), pt);
            }
            else
            {
                var pt = e.Bounds.Center();
                pt.Offset(-10, -10);
                e.Graphics.DrawString("+", new Font(e.Appearance.Font.FontFamily, 16, FontStyle.Bold), new SolidBrush(Color.DimGray), pt);
            }

            // Suppresses the grid's default indicator painting.
            e.Handled = true;
        }

        /// <summary>
        /// Counts printed rows across print runs without being reset; AfterPrintRow uses it to pump
        /// messages periodically.
        /// </summary>
        int printedRowCount = 0;

        private void advBandedGridView1_RowClick(object sender, RowClickEventArgs e)
        {
            var mainView = sender as GridView;
            using (var wc = new WaitCursor())
            {
                // Focuses and repaints the clicked row and its indicator so the new focus and the
                // plus/minus sign show at once.
                mainView.FocusedRowHandle = e.RowHandle;
                mainView.InvalidateRow(e.RowHandle);
                mainView.InvalidateRowIndicator(e.RowHandle);
                GridHitInfo gridhitinfo = mainView.CalcHitInfo(e.Location);
                // Only a click on a data cell toggles expansion; clicks on the indicator or
                // elsewhere skip straight to resizing.
                if (gridhitinfo.InRow && gridhitinfo.HitTest == GridHitTest.RowCell)
                {
                    if (mainView.GetMasterRowExpanded(e.RowHandle))
                    {
                        mainView.CollapseMasterRow(e.RowHandle);
                    }
                    else
                    {
                        // Expansion goes through ReportUtils.RecursExpand, whereas collapsing
                        // affects only this row.
                        ReportUtils.RecursExpand(mainView, e.RowHandle);
                        mainView.InvalidateRow(e.RowHandle);
                    }
                }

                // Deckt wenn noetig das komplete Grid ab.
                int maxHeight = 0;
                // Measures the full content height by laying the view out against a
                // 100000-pixel-tall rectangle at the grid's current width.
                maxHeight = mainView.GetViewInfo().CalcRealViewHeight(new Rectangle(0, 0, this.abg_gridControl1.Width, 100000), true);
                // If content is shorter than the scroll container, the grid fills the container.
                // Otherwise the grid takes the full content height, so the outer control scrolls
                // it. For example, with an 800-pixel container and 1200 pixels of content, the
                // grid becomes 1200 pixels tall.
                if (maxHeight < this._mds_xtraScrollableControl3.Height)
                {
                    this.abg_gridControl1.Height = this._mds_xtraScrollableControl3.Height;
                    this.abg_gridControl1.Width = this._mds_xtraScrollableControl3.Width;
                }
                else
                {
                    this.abg_gridControl1.Height = maxHeight;
                    this.abg_gridControl1.Width = this._mds_xtraScrollableControl3.Width + 1;
                }
            }

            // Marks the click handled so the grid does not apply its own click processing on top.
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            // The background and logo image are released whether or not disposing is true.
            BackgroundImage = null;
            _pictLogo?.Image?.Dispose();
            _pictLogo?.Dispose();
            // Renderers and designer components are disposed only on an explicit dispose when the
            // components container exists.
            if (disposing && (components != null))
            {
                foreach (IDisposable renderer in cellRenderers)
                {
                    renderer.Dispose();
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Events GridViews

        private void advBandedGridView1_MasterRowGetRelationName(object sender, MasterRowGetRelationNameEventArgs e)
        {
            // Every appliance row uses the same child relation, whatever its data.
            e.RelationName = "SingleAutoVisualCollection";
        }

        // Single Auto Visual View


        private void detailGridViewSAV_MasterRowGetRelationName(object sender, MasterRowGetRelationNameEventArgs e)
        {
            // Chooses the child level by RowType: GetMeasurementValues rows open Measurements, and
            // VisualCheck rows open Visuals. Any other RowType leaves the relation name as the
            // grid supplied it.
            var view = sender as GridView;
            if (view.IsValidRowHandle(e.RowHandle))
            {
                var row = view.GetDataRow(e.RowHandle);
                if (row.Table.Columns.Contains("RowType"))
                {
                    if (row["RowType"].ToString() == TableRowType.GetMeasurementValues.ToString())
                    {
                        e.RelationName = "Measurements";
                    }
                }
                if (row.Table.Columns.Contains("RowType"))
                {
                    if (row["RowType"].ToString() == TableRowType.VisualCheck.ToString())
                    {
                        e.RelationName = "Visuals";
                    }
                }
            }

        }

        private void detailGridViewSAV_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e)
        {
            var view = sender as GridView;
            var dataRow = view.GetDataRow(e.RowHandle);
            // Index 0 is the only relation, because MasterRowGetRelationCount reports one per row.
            string relationName = view.GetRelationName(e.RowHandle, 0);
            // Child rows come from dataKeeper through ReportUtils.GetDetailData, not from a
            // DataSet relation.
            e.ChildList = ReportUtils.GetDetailData(dataKeeper, relationName, dataRow).DefaultView;
        }

        private void gridView1_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e)
        {
        }

        private void detailGridViewSAV_MasterRowEmpty(object sender, MasterRowEmptyEventArgs e)
        {
            var view = sender as GridView;
            var dataRow = view.GetDataRow(e.RowHandle);
            string relationName = view.GetRelationName(e.RowHandle, 0);
            // Performs the same lookup as MasterRowGetChildList, and reports a row as empty when
            // the lookup yields no rows.
            e.IsEmpty = ReportUtils.GetDetailData(dataKeeper, relationName, dataRow).DefaultView.Count <= 0;
        }

        private void detailGridViewSAV_MasterRowGetRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
        {
            // MasterRowGetChildList and MasterRowEmpty rely on this single relation when they read
            // relation index 0.
            e.RelationCount = 1; /* zeigt nur den relation name erstes kindelement an */
        }

        private void detailGridViewSAV_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
        }

        /// <summary>
        /// The first styled row triggers a one-time pass that gives every column the same font
        /// size.
        /// </summary>
        private void advBandedGridView1_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (!isCalculated)
            {
                foreach (GridColumn col in ((GridView)sender).Columns)
                {
                    // Sizes each column's NullText to its width minus 9 pixels, passing 5.9f to
                    // MFont.ScaleFontSize. The smallest result across columns, and never above 16,
                    // becomes MinFontHeight.
                    var minFontSize = MFont.ScaleFontSize(col.Width - 9, col.AppearanceCell.Font, col.ColumnEdit?.NullText, ' ', 5.9f);
                    this.MinFontHeight = Math.Min(minFontSize, this.MinFontHeight);
                }

                foreach (GridColumn col in ((GridView)sender).Columns)
                {
                    // Applies the shared size to every column, keeping each column's font family
                    // and style.
                    col.AppearanceCell.Font = new Font(col.AppearanceCell.Font.FontFamily, this.MinFontHeight, col.AppearanceCell.Font.Style);
                }

                this.isCalculated = true;
            }
        }

        /// <summary>
        /// Prepares each data row for printing by expanding its details and shrinking its column
        /// fonts to fit the row's text.
        /// </summary>
        private void advBandedGridView1_BeforePrintRow(object sender, CancelPrintRowEventArgs e)
        {
            var view = sender as AdvBandedGridView;
            if (e.RowHandle < 0 || view == null)
            {
                return;
            }

            // Das Auf- und Zuklappen der Zeilen sorgt für die Neukalkulation der optimaleN Schrift.
            view.ExpandMasterRow(e.RowHandle);
            // Only string cells change the font. A column whose cell is not a string keeps the
            // font left by the previous row.
            foreach (BandedGridColumn col in view.Columns)
            {
                var text = view.GetRowCellValue(e.RowHandle, col) as string;
                if (text != null)
                {
                    var autoFontHeight = MFont.ScaleFontSize(col.Width - 9, col.AppearanceCell.Font, text, ' ', 5.9f);
                    // The size is capped at MinFontHeight. For example, with MinFontHeight 12,
                    // text that scales to 9 prints at 9, and text that scales to 14 prints at 12.
                    col.AppearanceCell.Font = new Font(col.AppearanceCell.Font.FontFamily, Math.Min(autoFontHeight, this.MinFontHeight), col.AppearanceCell.Font.Style);
                }
            }
        }

        /// <summary>
        /// Collapses the row that BeforePrintRow expanded, so rows return to their normal state
        /// after printing.
        /// </summary>
        private void advBandedGridView1_AfterPrintRow(object sender, PrintRowEventArgs e)
        {
            var view = sender as AdvBandedGridView;
            view?.CollapseMasterRow(e.RowHandle);
            // The postfix increment tests the old count, so messages are pumped after rows 0, 50,
            // 100 and so on of the running total.
            if (printedRowCount++ % 50 == 0)
            {
                Application.DoEvents();
            }
        }
        #endregion

        /// <summary>
        /// Every grid view sends its wheel events here, so wheel scrolling moves the outer
        /// scrollable control rather than the grid.
        /// </summary>
        private void gridView_MouseWheel(object sender, MouseEventArgs e)
        {
            // Clamps at the top. For example, a value of 60 with a delta of +120 sets 0, while a
            // delta of -120 (wheel down) adds 120.
            if (this._mds_xtraScrollableControl3.VerticalScroll.Value - e.Delta < 0)
            {
                this._mds_xtraScrollableControl3.VerticalScroll.Value = 0;
                return;
            }

            this._mds_xtraScrollableControl3.VerticalScroll.Value -= e.Delta;
        }

        /// <summary>
        /// Builds the controls and the grid level tree. gridView1 is the main view,
        /// detailGridViewSAV sits under SingleAutoVisualCollection, and visualsGridView and
        /// measurementsGridView sit beneath it as Visuals and Measurements. The popup containers
        /// hold memo, label and combo controls whose Tag values begin with the column name that the
        /// renderers read.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EquipmentReport_2));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            this.detailGridViewSAV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.abg_gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.visualsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.measurementsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.comboBoxEdit0 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this._mds_xtraScrollableControl3 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.applianceInfoPopupControlContainer = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.me_Col1 = new Manager.WindowsComponents.MemoEditMWheel();
            this.me_Col2 = new Manager.WindowsComponents.MemoEditMWheel();
            this.me_Col3 = new Manager.WindowsComponents.MemoEditMWheel();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.groupRowdetailSAVPopupContainer = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.lbl_Status = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Parameters = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Limits = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Results = new DevExpress.XtraEditors.LabelControl();
            this.measurementsPopupContainer = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.me_Status = new Manager.WindowsComponents.MemoEditMWheel();
            this.me_Results = new Manager.WindowsComponents.MemoEditMWheel();
            this.me_Limits = new Manager.WindowsComponents.MemoEditMWheel();
            this.me_Parameters = new Manager.WindowsComponents.MemoEditMWheel();
            this.me_Comment = new Manager.WindowsComponents.MemoEditMWheel();
            this.visualsPopupContainer = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.me_Status_Visual_nowordwrap = new Manager.WindowsComponents.MemoEditMWheel();
            this.me_Results_Visual_nowordwrap = new Manager.WindowsComponents.MemoEditMWheel();
            this.detailSAVPopupContainer = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.cbe_StatusAll_SAV_nowordwrap = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbe_Name_SAV = new DevExpress.XtraEditors.ComboBoxEdit();
            this._pictLogo = new DevExpress.XtraEditors.PictureEdit();
            this.comboBoxEdit8 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.signaturePlaceholder1 = new Reports.CustomControls.SignaturePlaceholder();
            this._pictSignature = new Reports.CustomControls.SignaturePictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.detailGridViewSAV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.abg_gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.visualsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.measurementsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit3.Properties)).BeginInit();
            this._mds_xtraScrollableControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.applianceInfoPopupControlContainer)).BeginInit();
            this.applianceInfoPopupControlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.me_Col1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.me_Col2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.me_Col3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRowdetailSAVPopupContainer)).BeginInit();
            this.groupRowdetailSAVPopupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.measurementsPopupContainer)).BeginInit();
            this.measurementsPopupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.me_Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.me_Results.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.me_Limits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.me_Parameters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.me_Comment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.visualsPopupContainer)).BeginInit();
            this.visualsPopupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.me_Status_Visual_nowordwrap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.me_Results_Visual_nowordwrap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailSAVPopupContainer)).BeginInit();
            this.detailSAVPopupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbe_StatusAll_SAV_nowordwrap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbe_Name_SAV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictLogo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.signaturePlaceholder1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictSignature.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // detailGridViewSAV
            // 
            this.detailGridViewSAV.Appearance.GroupRow.BackColor = System.Drawing.SystemColors.Control;
            this.detailGridViewSAV.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("detailGridViewSAV.Appearance.GroupRow.Font")));
            this.detailGridViewSAV.Appearance.GroupRow.Options.UseBackColor = true;
            this.detailGridViewSAV.Appearance.GroupRow.Options.UseFont = true;
            this.detailGridViewSAV.Appearance.Row.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.detailGridViewSAV.Appearance.Row.Options.UseBackColor = true;
            this.detailGridViewSAV.AppearancePrint.GroupRow.BackColor = System.Drawing.SystemColors.ControlLight;
            this.detailGridViewSAV.AppearancePrint.GroupRow.Options.UseBackColor = true;
            this.detailGridViewSAV.AppearancePrint.Row.BackColor = System.Drawing.Color.Beige;
            this.detailGridViewSAV.AppearancePrint.Row.Options.UseBackColor = true;
            this.detailGridViewSAV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GroupName});
            this.detailGridViewSAV.GridControl = this.abg_gridControl1;
            resources.ApplyResources(this.detailGridViewSAV, "detailGridViewSAV");
            this.detailGridViewSAV.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.detailGridViewSAV.Name = "detailGridViewSAV";
            this.detailGridViewSAV.OptionsPrint.ExpandAllDetails = true;
            this.detailGridViewSAV.OptionsPrint.PrintDetails = true;
            this.detailGridViewSAV.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.detailGridViewSAV_CustomDrawGroupRow);
            this.detailGridViewSAV.MasterRowEmpty += new DevExpress.XtraGrid.Views.Grid.MasterRowEmptyEventHandler(this.detailGridViewSAV_MasterRowEmpty);
            this.detailGridViewSAV.MasterRowGetChildList += new DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventHandler(this.detailGridViewSAV_MasterRowGetChildList);
            this.detailGridViewSAV.MasterRowGetRelationName += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(this.detailGridViewSAV_MasterRowGetRelationName);
            this.detailGridViewSAV.MasterRowGetRelationCount += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventHandler(this.detailGridViewSAV_MasterRowGetRelationCount);
            this.detailGridViewSAV.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseWheel);
            // 
            // GroupName
            // 
            resources.ApplyResources(this.GroupName, "GroupName");
            this.GroupName.FieldName = "GroupName";
            this.GroupName.Name = "GroupName";
            // 
            // abg_gridControl1
            // 
            gridLevelNode1.LevelTemplate = this.detailGridViewSAV;
            gridLevelNode2.LevelTemplate = this.visualsGridView;
            gridLevelNode2.RelationName = "Visuals";
            gridLevelNode3.LevelTemplate = this.measurementsGridView;
            gridLevelNode3.RelationName = "Measurements";
            gridLevelNode1.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode2,
            gridLevelNode3});
            gridLevelNode1.RelationName = "SingleAutoVisualCollection";
            this.abg_gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            resources.ApplyResources(this.abg_gridControl1, "abg_gridControl1");
            this.abg_gridControl1.MainView = this.gridView1;
            this.abg_gridControl1.Name = "abg_gridControl1";
            this.abg_gridControl1.ShowOnlyPredefinedDetails = true;
            this.abg_gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.visualsGridView,
            this.measurementsGridView,
            this.detailGridViewSAV});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.Row.BackColor = System.Drawing.Color.AliceBlue;
            this.gridView1.Appearance.Row.Options.UseBackColor = true;
            this.gridView1.Appearance.RowSeparator.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gridView1.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridView1.AppearancePrint.Row.BackColor = System.Drawing.Color.AliceBlue;
            this.gridView1.AppearancePrint.Row.Options.UseBackColor = true;
            this.gridView1.DetailHeight = 5000;
            this.gridView1.GridControl = this.abg_gridControl1;
            this.gridView1.HorzScrollStep = 3;
            this.gridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsDetail.SmartDetailExpandButtonMode = DevExpress.XtraGrid.Views.Grid.DetailExpandButtonMode.AlwaysEnabled;
            this.gridView1.OptionsEditForm.ActionOnModifiedRowChange = DevExpress.XtraGrid.Views.Grid.EditFormModifiedAction.Nothing;
            this.gridView1.OptionsPrint.ExpandAllDetails = true;
            this.gridView1.OptionsPrint.PrintDetails = true;
            this.gridView1.OptionsPrint.PrintFooter = false;
            this.gridView1.OptionsPrint.PrintGroupFooter = false;
            this.gridView1.OptionsPrint.PrintHeader = false;
            this.gridView1.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView1.RowSeparatorHeight = 2;
            this.gridView1.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridView1.BeforePrintRow += new DevExpress.XtraGrid.Views.Base.BeforePrintRowEventHandler(this.advBandedGridView1_BeforePrintRow);
            this.gridView1.AfterPrintRow += new DevExpress.XtraGrid.Views.Base.AfterPrintRowEventHandler(this.advBandedGridView1_AfterPrintRow);
            this.gridView1.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.advBandedGridView1_RowClick);
            this.gridView1.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.advBandedGridView1_CustomDrawRowIndicator);
            this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.advBandedGridView1_RowStyle);
            this.gridView1.MasterRowGetChildList += new DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventHandler(this.gridView1_MasterRowGetChildList);
            this.gridView1.MasterRowGetRelationName += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(this.advBandedGridView1_MasterRowGetRelationName);
            this.gridView1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseWheel);
            // 
            // visualsGridView
            // 
            this.visualsGridView.DetailHeight = 5000;
            this.visualsGridView.GridControl = this.abg_gridControl1;
            this.visualsGridView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.visualsGridView.LevelIndent = 0;
            this.visualsGridView.Name = "visualsGridView";
            this.visualsGridView.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Embedded;
            this.visualsGridView.OptionsPrint.ExpandAllDetails = true;
            this.visualsGridView.OptionsPrint.PrintDetails = true;
            this.visualsGridView.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseWheel);
            // 
            // measurementsGridView
            // 
            this.measurementsGridView.DetailHeight = 5000;
            this.measurementsGridView.GridControl = this.abg_gridControl1;
            this.measurementsGridView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.measurementsGridView.LevelIndent = 0;
            this.measurementsGridView.Name = "measurementsGridView";
            this.measurementsGridView.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Embedded;
            this.measurementsGridView.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseWheel);
            // 
            // comboBoxEdit0
            // 
            resources.ApplyResources(this.comboBoxEdit0, "comboBoxEdit0");
            this.comboBoxEdit0.Name = "comboBoxEdit0";
            this.comboBoxEdit0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit0.Properties.Buttons"))))});
            this.comboBoxEdit0.Tag = "0";
            // 
            // comboBoxEdit1
            // 
            resources.ApplyResources(this.comboBoxEdit1, "comboBoxEdit1");
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
            this.comboBoxEdit1.Tag = "1";
            // 
            // comboBoxEdit2
            // 
            resources.ApplyResources(this.comboBoxEdit2, "comboBoxEdit2");
            this.comboBoxEdit2.Name = "comboBoxEdit2";
            this.comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit2.Properties.Buttons"))))});
            this.comboBoxEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxEdit2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxEdit2.Tag = "2";
            // 
            // comboBoxEdit3
            // 
            resources.ApplyResources(this.comboBoxEdit3, "comboBoxEdit3");
            this.comboBoxEdit3.Name = "comboBoxEdit3";
            this.comboBoxEdit3.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.comboBoxEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit3.Properties.Buttons"))))});
            this.comboBoxEdit3.Properties.ReadOnly = true;
            this.comboBoxEdit3.TabStop = false;
            this.comboBoxEdit3.Tag = "4";
            // 
            // gridBand1
            // 
            resources.ApplyResources(this.gridBand1, "gridBand1");
            this.gridBand1.VisibleIndex = -1;
            // 
            // gridBand2
            // 
            resources.ApplyResources(this.gridBand2, "gridBand2");
            this.gridBand2.VisibleIndex = -1;
            // 
            // _mds_xtraScrollableControl3
            // 
            this._mds_xtraScrollableControl3.AlwaysScrollActiveControlIntoView = false;
            this._mds_xtraScrollableControl3.Appearance.BackColor = System.Drawing.Color.White;
            this._mds_xtraScrollableControl3.Appearance.Options.UseBackColor = true;
            this._mds_xtraScrollableControl3.Controls.Add(this.applianceInfoPopupControlContainer);
            this._mds_xtraScrollableControl3.Controls.Add(this.groupRowdetailSAVPopupContainer);
            this._mds_xtraScrollableControl3.Controls.Add(this.measurementsPopupContainer);
            this._mds_xtraScrollableControl3.Controls.Add(this.visualsPopupContainer);
            this._mds_xtraScrollableControl3.Controls.Add(this.abg_gridControl1);
            resources.ApplyResources(this._mds_xtraScrollableControl3, "_mds_xtraScrollableControl3");
            this._mds_xtraScrollableControl3.Name = "_mds_xtraScrollableControl3";
            this._mds_xtraScrollableControl3.ScrollBarSmallChange = 3;
            // 
            // applianceInfoPopupControlContainer
            // 
            resources.ApplyResources(this.applianceInfoPopupControlContainer, "applianceInfoPopupControlContainer");
            this.applianceInfoPopupControlContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.applianceInfoPopupControlContainer.Controls.Add(this.me_Col1);
            this.applianceInfoPopupControlContainer.Controls.Add(this.me_Col2);
            this.applianceInfoPopupControlContainer.Controls.Add(this.me_Col3);
            this.applianceInfoPopupControlContainer.FormMinimumSize = new System.Drawing.Size(50, 20);
            this.applianceInfoPopupControlContainer.Manager = this.barManager1;
            this.applianceInfoPopupControlContainer.Name = "applianceInfoPopupControlContainer";
            // 
            // me_Col1
            // 
            resources.ApplyResources(this.me_Col1, "me_Col1");
            this.me_Col1.Name = "me_Col1";
            this.me_Col1.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.me_Col1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("me_Col1.Properties.Appearance.Font")));
            this.me_Col1.Properties.Appearance.Options.UseFont = true;
            this.me_Col1.Tag = "Col1;0;0;true";
            // 
            // me_Col2
            // 
            resources.ApplyResources(this.me_Col2, "me_Col2");
            this.me_Col2.Name = "me_Col2";
            this.me_Col2.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.me_Col2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("me_Col2.Properties.Appearance.Font")));
            this.me_Col2.Properties.Appearance.Options.UseFont = true;
            this.me_Col2.Tag = "Col2;0;1;true";
            // 
            // me_Col3
            // 
            resources.ApplyResources(this.me_Col3, "me_Col3");
            this.me_Col3.Name = "me_Col3";
            this.me_Col3.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("me_Col3.Properties.Appearance.Font")));
            this.me_Col3.Properties.Appearance.Options.UseFont = true;
            this.me_Col3.Tag = "Col3;0;2;true";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // groupRowdetailSAVPopupContainer
            // 
            resources.ApplyResources(this.groupRowdetailSAVPopupContainer, "groupRowdetailSAVPopupContainer");
            this.groupRowdetailSAVPopupContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupRowdetailSAVPopupContainer.Controls.Add(this.lbl_Status);
            this.groupRowdetailSAVPopupContainer.Controls.Add(this.lbl_Parameters);
            this.groupRowdetailSAVPopupContainer.Controls.Add(this.lbl_Limits);
            this.groupRowdetailSAVPopupContainer.Controls.Add(this.lbl_Results);
            this.groupRowdetailSAVPopupContainer.FormMinimumSize = new System.Drawing.Size(50, 20);
            this.groupRowdetailSAVPopupContainer.Manager = this.barManager1;
            this.groupRowdetailSAVPopupContainer.Name = "groupRowdetailSAVPopupContainer";
            // 
            // lbl_Status
            // 
            this.lbl_Status.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbl_Status.Appearance.Font")));
            this.lbl_Status.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lbl_Status, "lbl_Status");
            this.lbl_Status.Name = "lbl_Status";
            this.lbl_Status.Tag = "Status;0;3";
            // 
            // lbl_Parameters
            // 
            this.lbl_Parameters.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbl_Parameters.Appearance.Font")));
            this.lbl_Parameters.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lbl_Parameters, "lbl_Parameters");
            this.lbl_Parameters.Name = "lbl_Parameters";
            this.lbl_Parameters.Tag = "Parameters;0;2";
            // 
            // lbl_Limits
            // 
            this.lbl_Limits.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbl_Limits.Appearance.Font")));
            this.lbl_Limits.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lbl_Limits, "lbl_Limits");
            this.lbl_Limits.Name = "lbl_Limits";
            this.lbl_Limits.Tag = "Limits;0;1";
            // 
            // lbl_Results
            // 
            this.lbl_Results.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbl_Results.Appearance.Font")));
            this.lbl_Results.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lbl_Results, "lbl_Results");
            this.lbl_Results.Name = "lbl_Results";
            this.lbl_Results.Tag = "Results;0;0";
            // 
            // measurementsPopupContainer
            // 
            resources.ApplyResources(this.measurementsPopupContainer, "measurementsPopupContainer");
            this.measurementsPopupContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.measurementsPopupContainer.Controls.Add(this.me_Status);
            this.measurementsPopupContainer.Controls.Add(this.me_Results);
            this.measurementsPopupContainer.Controls.Add(this.me_Limits);
            this.measurementsPopupContainer.Controls.Add(this.me_Parameters);
            this.measurementsPopupContainer.Controls.Add(this.me_Comment);
            this.measurementsPopupContainer.FormMinimumSize = new System.Drawing.Size(50, 20);
            this.measurementsPopupContainer.Manager = this.barManager1;
            this.measurementsPopupContainer.Name = "measurementsPopupContainer";
            // 
            // me_Status
            // 
            resources.ApplyResources(this.me_Status, "me_Status");
            this.me_Status.Name = "me_Status";
            this.me_Status.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("me_Status.Properties.Appearance.Font")));
            this.me_Status.Properties.Appearance.Options.UseFont = true;
            this.me_Status.Tag = "Status;0;3;true";
            // 
            // me_Results
            // 
            resources.ApplyResources(this.me_Results, "me_Results");
            this.me_Results.Name = "me_Results";
            this.me_Results.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("me_Results.Properties.Appearance.Font")));
            this.me_Results.Properties.Appearance.Options.UseFont = true;
            this.me_Results.Tag = "Results;0;0;true";
            // 
            // me_Limits
            // 
            resources.ApplyResources(this.me_Limits, "me_Limits");
            this.me_Limits.Name = "me_Limits";
            this.me_Limits.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("me_Limits.Properties.Appearance.Font")));
            this.me_Limits.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.me_Limits.Properties.Appearance.Options.UseFont = true;
            this.me_Limits.Properties.Appearance.Options.UseForeColor = true;
            this.me_Limits.Tag = "Limits;0;1;true";
            // 
            // me_Parameters
            // 
            resources.ApplyResources(this.me_Parameters, "me_Parameters");
            this.me_Parameters.Name = "me_Parameters";
            this.me_Parameters.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("me_Parameters.Properties.Appearance.Font")));
            this.me_Parameters.Properties.Appearance.Options.UseFont = true;
            this.me_Parameters.Tag = "Parameters;0;2;true";
            // 
            // me_Comment
            // 
            resources.ApplyResources(this.me_Comment, "me_Comment");
            this.me_Comment.Name = "me_Comment";
            this.me_Comment.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("me_Comment.Properties.Appearance.Font")));
            this.me_Comment.Properties.Appearance.Options.UseFont = true;
            this.me_Comment.Tag = "Comment;1;0;false";
            // 
            // visualsPopupContainer
            // 
            resources.ApplyResources(this.visualsPopupContainer, "visualsPopupContainer");
            this.visualsPopupContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.visualsPopupContainer.Controls.Add(this.me_Status_Visual_nowordwrap);
            this.visualsPopupContainer.Controls.Add(this.me_Results_Visual_nowordwrap);
            this.visualsPopupContainer.FormMinimumSize = new System.Drawing.Size(50, 20);
            this.visualsPopupContainer.Manager = this.barManager1;
            this.visualsPopupContainer.Name = "visualsPopupContainer";
            // 
            // me_Status_Visual_nowordwrap
            // 
            resources.ApplyResources(this.me_Status_Visual_nowordwrap, "me_Status_Visual_nowordwrap");
            this.me_Status_Visual_nowordwrap.Name = "me_Status_Visual_nowordwrap";
            this.me_Status_Visual_nowordwrap.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("me_Status_Visual_nowordwrap.Properties.Appearance.Font")));
            this.me_Status_Visual_nowordwrap.Properties.Appearance.Options.UseFont = true;
            this.me_Status_Visual_nowordwrap.Tag = "Status;0;1;true";
            // 
            // me_Results_Visual_nowordwrap
            // 
            resources.ApplyResources(this.me_Results_Visual_nowordwrap, "me_Results_Visual_nowordwrap");
            this.me_Results_Visual_nowordwrap.Name = "me_Results_Visual_nowordwrap";
            this.me_Results_Visual_nowordwrap.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("me_Results_Visual_nowordwrap.Properties.Appearance.Font")));
            this.me_Results_Visual_nowordwrap.Properties.Appearance.Options.UseFont = true;
            this.me_Results_Visual_nowordwrap.Tag = "Results;0;0;true";
            // 
            // detailSAVPopupContainer
            // 
            this.detailSAVPopupContainer.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.detailSAVPopupContainer.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.detailSAVPopupContainer, "detailSAVPopupContainer");
            this.detailSAVPopupContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.detailSAVPopupContainer.Controls.Add(this.cbe_StatusAll_SAV_nowordwrap);
            this.detailSAVPopupContainer.Controls.Add(this.cbe_Name_SAV);
            this.detailSAVPopupContainer.FormMinimumSize = new System.Drawing.Size(50, 20);
            this.detailSAVPopupContainer.Manager = this.barManager1;
            this.detailSAVPopupContainer.Name = "detailSAVPopupContainer";
            // 
            // cbe_StatusAll_SAV_nowordwrap
            // 
            resources.ApplyResources(this.cbe_StatusAll_SAV_nowordwrap, "cbe_StatusAll_SAV_nowordwrap");
            this.cbe_StatusAll_SAV_nowordwrap.Name = "cbe_StatusAll_SAV_nowordwrap";
            this.cbe_StatusAll_SAV_nowordwrap.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbe_StatusAll_SAV_nowordwrap.Properties.Appearance.Font")));
            this.cbe_StatusAll_SAV_nowordwrap.Properties.Appearance.Options.UseFont = true;
            this.cbe_StatusAll_SAV_nowordwrap.Properties.Appearance.Options.UseTextOptions = true;
            this.cbe_StatusAll_SAV_nowordwrap.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.cbe_StatusAll_SAV_nowordwrap.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbe_StatusAll_SAV_nowordwrap.Properties.Buttons"))))});
            this.cbe_StatusAll_SAV_nowordwrap.Tag = "StatusAll;0;1;false";
            // 
            // cbe_Name_SAV
            // 
            resources.ApplyResources(this.cbe_Name_SAV, "cbe_Name_SAV");
            this.cbe_Name_SAV.Name = "cbe_Name_SAV";
            this.cbe_Name_SAV.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbe_Name_SAV.Properties.Appearance.Font")));
            this.cbe_Name_SAV.Properties.Appearance.Options.UseFont = true;
            this.cbe_Name_SAV.Properties.Appearance.Options.UseTextOptions = true;
            this.cbe_Name_SAV.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.cbe_Name_SAV.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbe_Name_SAV.Properties.Buttons"))))});
            this.cbe_Name_SAV.Tag = "Name;0;0;true";
            // 
            // _pictLogo
            // 
            this._pictLogo.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this._pictLogo, "_pictLogo");
            this._pictLogo.Name = "_pictLogo";
            this._pictLogo.Properties.AllowFocused = false;
            this._pictLogo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._pictLogo.Properties.ShowMenu = false;
            this._pictLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this._pictLogo.Tag = "3";
            // 
            // comboBoxEdit8
            // 
            resources.ApplyResources(this.comboBoxEdit8, "comboBoxEdit8");
            this.comboBoxEdit8.Name = "comboBoxEdit8";
            this.comboBoxEdit8.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit8.Properties.Appearance.Font")));
            this.comboBoxEdit8.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit8.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit8.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.comboBoxEdit8.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit8.Properties.AutoHeight")));
            this.comboBoxEdit8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit8.Properties.Buttons"))))});
            this.comboBoxEdit8.Tag = "5";
            // 
            // signaturePlaceholder1
            // 
            resources.ApplyResources(this.signaturePlaceholder1, "signaturePlaceholder1");
            this.signaturePlaceholder1.MenuManager = this.barManager1;
            this.signaturePlaceholder1.Name = "signaturePlaceholder1";
            this.signaturePlaceholder1.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.signaturePlaceholder1.Properties.Appearance.Options.UseBackColor = true;
            this.signaturePlaceholder1.Tag = "tbSignPlaceholder";
            // 
            // _pictSignature
            // 
            this._pictSignature.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this._pictSignature, "_pictSignature");
            this._pictSignature.Name = "_pictSignature";
            this._pictSignature.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this._pictSignature.Tag = "1001";
            // 
            // EquipmentReport_2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.signaturePlaceholder1);
            this.Controls.Add(this.comboBoxEdit8);
            this.Controls.Add(this._pictSignature);
            this.Controls.Add(this._pictLogo);
            this.Controls.Add(this.detailSAVPopupContainer);
            this.Controls.Add(this._mds_xtraScrollableControl3);
            this.Controls.Add(this.comboBoxEdit0);
            this.Controls.Add(this.comboBoxEdit1);
            this.Controls.Add(this.comboBoxEdit2);
            this.Controls.Add(this.comboBoxEdit3);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "EquipmentReport_2";
            ((System.ComponentModel.ISupportInitialize)(this.detailGridViewSAV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.abg_gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.visualsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.measurementsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit3.Properties)).EndInit();
            this._mds_xtraScrollableControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.applianceInfoPopupControlContainer)).EndInit();
            this.applianceInfoPopupControlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.me_Col1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.me_Col2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.me_Col3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRowdetailSAVPopupContainer)).EndInit();
            this.groupRowdetailSAVPopupContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.measurementsPopupContainer)).EndInit();
            this.measurementsPopupContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.me_Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.me_Results.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.me_Limits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.me_Parameters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.me_Comment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.visualsPopupContainer)).EndInit();
            this.visualsPopupContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.me_Status_Visual_nowordwrap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.me_Results_Visual_nowordwrap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailSAVPopupContainer)).EndInit();
            this.detailSAVPopupContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbe_StatusAll_SAV_nowordwrap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbe_Name_SAV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictLogo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.signaturePlaceholder1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictSignature.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
