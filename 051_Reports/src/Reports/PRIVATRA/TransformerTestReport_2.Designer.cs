using Reports.Helper;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Reports.PRIVATRA
{
    public class TransformerTestReport_2 : PageA4Portrait
    {
        private IContainer components;
        private ComboBoxEdit comboBoxEdit0;
        private ComboBoxEdit comboBoxEdit1;
        private ComboBoxEdit comboBoxEdit2;
        private ComboBoxEdit comboBoxEdit4;
        private ComboBoxEdit comboBoxEdit5;
        private ComboBoxEdit comboBoxEdit6;
        private ComboBoxEdit comboBoxEdit7;
        private ComboBoxEdit comboBoxEdit8;
        private ComboBoxEdit comboBoxEdit9;
        private ComboBoxEdit comboBoxEdit10;
        private ComboBoxEdit comboBoxEdit11;
        private ComboBoxEdit comboBoxEdit12;
        private ComboBoxEdit comboBoxEdit13;
        private ComboBoxEdit comboBoxEdit14;
        private ComboBoxEdit comboBoxEdit15;
        private ComboBoxEdit comboBoxEdit16;
        private ComboBoxEdit comboBoxEdit17;
        private ComboBoxEdit comboBoxEdit18;
        private ComboBoxEdit comboBoxEdit19;
        private ComboBoxEdit comboBoxEdit20;
        private ComboBoxEdit comboBoxEdit21;
        private ComboBoxEdit comboBoxEdit22;
        private ComboBoxEdit comboBoxEdit23;
        private ComboBoxEdit comboBoxEdit24;
        private ComboBoxEdit comboBoxEdit25;
        private ComboBoxEdit comboBoxEdit26;
        private ComboBoxEdit comboBoxEdit27;
        private ComboBoxEdit comboBoxEdit28;
        private ComboBoxEdit comboBoxEdit32;
        private ComboBoxEdit comboBoxEdit33;
        private ComboBoxEdit comboBoxEdit34;
        private ComboBoxEdit comboBoxEdit35;
        private DevExpress.XtraEditors.PanelControl t_tablePanel;
        private DevExpress.XtraEditors.PanelControl _rowPanel_HWwinding;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.PanelControl _rowPanel_LVWinding1;
        private DevExpress.XtraEditors.PanelControl t_tablePanel_LVWinding;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.PanelControl t_tablePanel_LVWinding3;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraEditors.PanelControl _rowPanel_LvWinding3;
        private ComboBoxEdit comboBoxEdit3;
        private ComboBoxEdit comboBoxEdit36;
        private ComboBoxEdit comboBoxEdit37;
        private ComboBoxEdit comboBoxEdit29;
        private DevExpress.XtraCharts.ChartControl chartControl2;
        private DevExpress.XtraCharts.ChartControl chartControl3;
        private DevExpress.XtraCharts.ChartControl chartControl1;
        private PictureEdit _pictLogo;
        private ComboBoxEdit comboBoxEdit30;

        public TransformerTestReport_2()
        {
            InitializeComponent();
            base.PdfPageFilePath = "PAT_ENG_1.pdf";
            base.PageStreamNumber = "2";
        }
        public TransformerTestReport_2(Reports.Helper.ReportPageInfo info)
            : this()
        {
            base.ReportPageInfo = info;
            this.Text = info.WizardObject.Name;
        }
        private void TransformerTestReport_2_Load(object sender, EventArgs e)
        {
            var xyDiagram = this.chartControl1.Diagram as DevExpress.XtraCharts.XYDiagram;
            xyDiagram.AxisX.NumericScaleOptions.AutoGrid = false;
            xyDiagram.AxisX.NumericScaleOptions.GridAlignment = DevExpress.XtraCharts.NumericGridAlignment.Ones;

            xyDiagram.AxisY.VisualRange.MinValue = 2.3d;
            xyDiagram.AxisY.VisualRange.MaxValue = 5;
            var diag = this.chartControl2.Diagram as DevExpress.XtraCharts.XYDiagram;
            diag.AxisX.NumericScaleOptions.AutoGrid = false;
            diag.AxisX.NumericScaleOptions.GridAlignment = DevExpress.XtraCharts.NumericGridAlignment.Ones;

            var diag2 = this.chartControl3.Diagram as DevExpress.XtraCharts.XYDiagram;
            diag2.AxisX.NumericScaleOptions.AutoGrid = false;
            diag2.AxisX.NumericScaleOptions.GridAlignment = DevExpress.XtraCharts.NumericGridAlignment.Ones;
        }
        public override void FillAndModifyPageControls()
        {
            base.FillAndModifyPageControls();
            try
            {
                var tableParameters = ((string)t_tablePanel.Tag).Split(';').Select(x => Convert.ToInt32(x)).ToArray();
                var reportTable = ReportPageInfo.WizardObject.WizardObjectData.WizardTables.FirstOrDefault(t => t.TableId == tableParameters[0]);
                if (reportTable == null)
                {
                    using (var tg = new Reports.Helper.TableGenerator(tableParameters[0], this, _rowPanel_HWwinding, this.gridControl1, gridView1, t_tablePanel))
                    {
                        reportTable = tg.GenerateTable();
                    }
                    ReportPageInfo.WizardObject.WizardObjectData.WizardTables.Add(reportTable);
                }
                if (reportTable != null)
                {
                    ReportUtils.createAndFillTableForEdit(ReportPageInfo.IReport, this, reportTable, this.StartIndex, t_tablePanel, _rowPanel_HWwinding, gridControl1, gridView1, ReportPageInfo.IReport.CertificateDefinition);
                }
                tableParameters = ((string)t_tablePanel_LVWinding.Tag).Split(';').Select(x => Convert.ToInt32(x)).ToArray();
                var LV1reportTable = ReportPageInfo.WizardObject.WizardObjectData.WizardTables.FirstOrDefault(t => t.TableId == tableParameters[0]);
                if (LV1reportTable == null)
                {
                    using (var tg = new Reports.Helper.TableGenerator(tableParameters[0], this, _rowPanel_LVWinding1, this.gridControl2, gridView2, t_tablePanel_LVWinding))
                    {
                        LV1reportTable = tg.GenerateTable();
                    }
                    ReportPageInfo.WizardObject.WizardObjectData.WizardTables.Add(LV1reportTable);
                }
                if (LV1reportTable != null)
                {
                    ReportUtils.createAndFillTableForEdit(ReportPageInfo.IReport, this, LV1reportTable, this.StartIndex, t_tablePanel_LVWinding, _rowPanel_LVWinding1, gridControl2, gridView2, ReportPageInfo.IReport.CertificateDefinition);
                }
                tableParameters = ((string)t_tablePanel_LVWinding3.Tag).Split(';').Select(x => Convert.ToInt32(x)).ToArray();
                var LV2reportTable = ReportPageInfo.WizardObject.WizardObjectData.WizardTables.FirstOrDefault(t => t.TableId == tableParameters[0]);
                if (LV2reportTable == null)
                {
                    using (var tg = new Reports.Helper.TableGenerator(tableParameters[0], this, this._rowPanel_LvWinding3, gridControl3, gridView3, t_tablePanel_LVWinding3))
                    {
                        LV2reportTable = tg.GenerateTable();
                    }
                    ReportPageInfo.WizardObject.WizardObjectData.WizardTables.Add(LV2reportTable);
                }
                if (LV2reportTable != null)
                {
                    ReportUtils.createAndFillTableForEdit(ReportPageInfo.IReport, this, LV2reportTable, this.StartIndex, t_tablePanel_LVWinding3, _rowPanel_LvWinding3, gridControl3, gridView3, ReportPageInfo.IReport.CertificateDefinition);
                }
                if (gridView1 != null)
                {
                    gridView1.OptionsBehavior.Editable = false;
                    gridView1.OptionsBehavior.ReadOnly = true;
                }
                this.fillGraphsWithPoints(reportTable);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw;
            }
        }

        private void fillGraphsWithPoints(WData.WizardTable table1)
        {

            var higestValue = Double.MinValue;
            var smallestValue = Double.MaxValue;
            this.chartControl1.Series[0].Points.Clear();
            this.chartControl2.Series[0].Points.Clear();
            this.chartControl3.Series[0].Points.Clear();

            Manager.Util.StoredValue vs;
            Manager.Util.StoredValue vs2;
            Manager.Util.StoredValue vs3;
            try
            {
                foreach (System.Data.DataRow row in table1.Table.Rows)
                {
                    if (string.IsNullOrEmpty(row["110"].ToString()))
                    {
                        continue;
                    }
                    vs = new Manager.Util.StoredValue(row["110"].ToString())
                        .ConvertToNewPrefix(InterLayer.Common.UnitsAndPrefixes.UnitAndPrefix.CreateFromUnitId(0));
                    vs2 = new Manager.Util.StoredValue(row["111"].ToString())
                        .ConvertToNewPrefix(InterLayer.Common.UnitsAndPrefixes.UnitAndPrefix.CreateFromUnitId(0));
                    vs3 = new Manager.Util.StoredValue(row["112"].ToString())
                        .ConvertToNewPrefix(InterLayer.Common.UnitsAndPrefixes.UnitAndPrefix.CreateFromUnitId(0));

                    this.chartControl1.Series[0].Points.Add(new DevExpress.XtraCharts.SeriesPoint(
                        Convert.ToInt32(row["TabPosition"]), vs.FloatValue));
                    this.chartControl2.Series[0].Points.Add(new DevExpress.XtraCharts.SeriesPoint(
                        Convert.ToInt32(row["TabPosition"]), vs2.FloatValue));
                    this.chartControl3.Series[0].Points.Add(new DevExpress.XtraCharts.SeriesPoint(
                        Convert.ToInt32(row["TabPosition"]), vs3.FloatValue));
                    higestValue = Math.Max(higestValue, (double)vs.FloatValue);
                    higestValue = Math.Max(higestValue, (double)vs2.FloatValue);
                    higestValue = Math.Max(higestValue, (double)vs3.FloatValue);
                    smallestValue = Math.Min(smallestValue, (double)vs.FloatValue);
                    smallestValue = Math.Min(smallestValue, (double)vs2.FloatValue);
                    smallestValue = Math.Min(smallestValue, (double)vs3.FloatValue);

                }

                if (smallestValue > 0 && smallestValue != double.MaxValue)
                {
                    (this.chartControl1.Diagram as DevExpress.XtraCharts.XYDiagram).AxisY.WholeRange.SetMinMaxValues(
                        smallestValue, higestValue);
                    (this.chartControl2.Diagram as DevExpress.XtraCharts.XYDiagram).AxisY.WholeRange.SetMinMaxValues(
                        smallestValue, higestValue);
                    (this.chartControl3.Diagram as DevExpress.XtraCharts.XYDiagram).AxisY.WholeRange.SetMinMaxValues(
                        smallestValue, higestValue);
                }


            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }
        public override void CreateAndFillPdfPages(PdfSharp.Pdf.PdfPage referencedPage, Reports.Helper.PdfdocumentInfo pdfDoc, Reports.Helper.PdfPrintSettings prSettings)
        {
            var startTableY = 0;
            using (var pdfHelper = new Reports.Helper.PdfCreatorHelper(ReportPageInfo, this))
            {
                prSettings.Font = this.gridControl1.Font;
                var table1 = ReportPageInfo.WizardObject.WizardObjectData.WizardTables.FirstOrDefault(t => t.TableId == 1);
                var table2 = ReportPageInfo.WizardObject.WizardObjectData.WizardTables.FirstOrDefault(t => t.TableId == 2);
                var table3 = ReportPageInfo.WizardObject.WizardObjectData.WizardTables.FirstOrDefault(t => t.TableId == 3);
                fillGraphsWithPoints(table1);
                using (var gr = PdfSharp.Drawing.XGraphics.FromPdfPage(pdfDoc.AddPage(referencedPage, this)))
                {

                    using (var stream = new System.IO.MemoryStream())
                    {
                        this.chartControl1.ExportToImage(stream, System.Drawing.Imaging.ImageFormat.Png);
                        PdfSharp.Drawing.XImage.FromGdiPlusImage(Image.FromStream(stream));
                        gr.DrawImage(PdfSharp.Drawing.XImage.FromGdiPlusImage(Image.FromStream(stream)),
                            new PdfSharp.Drawing.XRect(new PdfSharp.Drawing.XPoint(this.chartControl1.Location.X * prSettings.CorrX, this.chartControl1.Location.Y * prSettings.CorrY), new PdfSharp.Drawing.XSize(this.chartControl1.Width * prSettings.CorrX, this.chartControl1.Height * prSettings.CorrY)));
                        Manager.Util.MStream.Clear(stream);
                        this.chartControl2.ExportToImage(stream, System.Drawing.Imaging.ImageFormat.Png);
                        gr.DrawImage(PdfSharp.Drawing.XImage.FromGdiPlusImage(Image.FromStream(stream)),
                            new PdfSharp.Drawing.XRect(new PdfSharp.Drawing.XPoint(this.chartControl2.Location.X * prSettings.CorrX, this.chartControl2.Location.Y * prSettings.CorrY), new PdfSharp.Drawing.XSize(this.chartControl2.Width * prSettings.CorrX, this.chartControl2.Height * prSettings.CorrY)));
                        Manager.Util.MStream.Clear(stream);
                        this.chartControl3.ExportToImage(stream, System.Drawing.Imaging.ImageFormat.Png);
                        gr.DrawImage(PdfSharp.Drawing.XImage.FromGdiPlusImage(Image.FromStream(stream)),
                            new PdfSharp.Drawing.XRect(new PdfSharp.Drawing.XPoint(this.chartControl3.Location.X * prSettings.CorrX, this.chartControl3.Location.Y * prSettings.CorrY), new PdfSharp.Drawing.XSize(this.chartControl3.Width * prSettings.CorrX, this.chartControl3.Height * prSettings.CorrY)));
                        Manager.Util.MStream.Clear(stream);
                    }


                    pdfHelper.generatePDFTexts(this.Controls, gr, prSettings, this.StartIndex);
                    startTableY = 0;
                    startTableY = pdfHelper.generateTableTexts(t_tablePanel, _rowPanel_HWwinding, gr, prSettings, table1, startTableY);
                    startTableY = 0;
                    startTableY = pdfHelper.generateTableTexts(t_tablePanel_LVWinding, _rowPanel_LVWinding1, gr, prSettings, table2, startTableY);
                    startTableY = 0;
                    startTableY = pdfHelper.generateTableTexts(t_tablePanel_LVWinding3, this._rowPanel_LvWinding3, gr, prSettings, table3, startTableY);
                }
            }
        }
        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransformerTestReport_2));
            DevExpress.XtraCharts.TextAnnotation textAnnotation1 = new DevExpress.XtraCharts.TextAnnotation();
            DevExpress.XtraCharts.ChartAnchorPoint chartAnchorPoint2 = new DevExpress.XtraCharts.ChartAnchorPoint();
            DevExpress.XtraCharts.FreePosition freePosition1 = new DevExpress.XtraCharts.FreePosition();
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.TextAnnotation textAnnotation2 = new DevExpress.XtraCharts.TextAnnotation();
            DevExpress.XtraCharts.ChartAnchorPoint chartAnchorPoint1 = new DevExpress.XtraCharts.ChartAnchorPoint();
            DevExpress.XtraCharts.FreePosition freePosition2 = new DevExpress.XtraCharts.FreePosition();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView2 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.TextAnnotation textAnnotation3 = new DevExpress.XtraCharts.TextAnnotation();
            DevExpress.XtraCharts.ChartAnchorPoint chartAnchorPoint3 = new DevExpress.XtraCharts.ChartAnchorPoint();
            DevExpress.XtraCharts.FreePosition freePosition3 = new DevExpress.XtraCharts.FreePosition();
            DevExpress.XtraCharts.XYDiagram xyDiagram3 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView3 = new DevExpress.XtraCharts.LineSeriesView();
            this.comboBoxEdit0 = new ComboBoxEdit();
            this.comboBoxEdit1 = new ComboBoxEdit();
            this.comboBoxEdit2 = new ComboBoxEdit();
            this.comboBoxEdit4 = new ComboBoxEdit();
            this.comboBoxEdit5 = new ComboBoxEdit();
            this.comboBoxEdit6 = new ComboBoxEdit();
            this.comboBoxEdit7 = new ComboBoxEdit();
            this.comboBoxEdit8 = new ComboBoxEdit();
            this.comboBoxEdit9 = new ComboBoxEdit();
            this.comboBoxEdit10 = new ComboBoxEdit();
            this.comboBoxEdit11 = new ComboBoxEdit();
            this.comboBoxEdit12 = new ComboBoxEdit();
            this.comboBoxEdit13 = new ComboBoxEdit();
            this.comboBoxEdit14 = new ComboBoxEdit();
            this.comboBoxEdit15 = new ComboBoxEdit();
            this.comboBoxEdit16 = new ComboBoxEdit();
            this.comboBoxEdit17 = new ComboBoxEdit();
            this.comboBoxEdit18 = new ComboBoxEdit();
            this.comboBoxEdit19 = new ComboBoxEdit();
            this.comboBoxEdit20 = new ComboBoxEdit();
            this.comboBoxEdit21 = new ComboBoxEdit();
            this.comboBoxEdit22 = new ComboBoxEdit();
            this.comboBoxEdit23 = new ComboBoxEdit();
            this.comboBoxEdit24 = new ComboBoxEdit();
            this.comboBoxEdit25 = new ComboBoxEdit();
            this.comboBoxEdit26 = new ComboBoxEdit();
            this.comboBoxEdit27 = new ComboBoxEdit();
            this.comboBoxEdit28 = new ComboBoxEdit();
            this.comboBoxEdit32 = new ComboBoxEdit();
            this.comboBoxEdit33 = new ComboBoxEdit();
            this.comboBoxEdit34 = new ComboBoxEdit();
            this.comboBoxEdit35 = new ComboBoxEdit();
            this.t_tablePanel = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._rowPanel_HWwinding = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit29 = new ComboBoxEdit();
            this._rowPanel_LVWinding1 = new DevExpress.XtraEditors.PanelControl();
            this.t_tablePanel_LVWinding = new DevExpress.XtraEditors.PanelControl();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.t_tablePanel_LVWinding3 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._rowPanel_LvWinding3 = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit3 = new ComboBoxEdit();
            this.comboBoxEdit36 = new ComboBoxEdit();
            this.comboBoxEdit37 = new ComboBoxEdit();
            this.chartControl2 = new DevExpress.XtraCharts.ChartControl();
            this.chartControl3 = new DevExpress.XtraCharts.ChartControl();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this._pictLogo = new PictureEdit();
            this.comboBoxEdit30 = new ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit0.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit5.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit6.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit7.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit8.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit9.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit10.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit11.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit12.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit13.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit14.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit15.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit16.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit17.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit18.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit19.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit20.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit21.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit22.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit23.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit24.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit25.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit26.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit27.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit28.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit32.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit33.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit34.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit35.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_tablePanel)).BeginInit();
            this.t_tablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowPanel_HWwinding)).BeginInit();
            this._rowPanel_HWwinding.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit29.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowPanel_LVWinding1)).BeginInit();
            this._rowPanel_LVWinding1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.t_tablePanel_LVWinding)).BeginInit();
            this.t_tablePanel_LVWinding.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_tablePanel_LVWinding3)).BeginInit();
            this.t_tablePanel_LVWinding3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowPanel_LvWinding3)).BeginInit();
            this._rowPanel_LvWinding3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit36.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit37.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textAnnotation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textAnnotation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textAnnotation3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._pictLogo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit30.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxEdit0
            // 
            resources.ApplyResources(this.comboBoxEdit0, "comboBoxEdit0");
            this.comboBoxEdit0.Name = "comboBoxEdit0";
            this.comboBoxEdit0.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit0.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit0.Properties.Buttons"))))});
            this.comboBoxEdit0.Tag = "0";
            // 
            // comboBoxEdit1
            // 
            resources.ApplyResources(this.comboBoxEdit1, "comboBoxEdit1");
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
            this.comboBoxEdit1.Tag = "1";
            // 
            // comboBoxEdit2
            // 
            resources.ApplyResources(this.comboBoxEdit2, "comboBoxEdit2");
            this.comboBoxEdit2.Name = "comboBoxEdit2";
            this.comboBoxEdit2.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit2.Properties.Buttons"))))});
            this.comboBoxEdit2.Tag = "2";
            // 
            // comboBoxEdit4
            // 
            resources.ApplyResources(this.comboBoxEdit4, "comboBoxEdit4");
            this.comboBoxEdit4.Name = "comboBoxEdit4";
            this.comboBoxEdit4.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit4.Properties.Buttons"))))});
            this.comboBoxEdit4.TabStop = false;
            this.comboBoxEdit4.Tag = "4";
            // 
            // comboBoxEdit5
            // 
            resources.ApplyResources(this.comboBoxEdit5, "comboBoxEdit5");
            this.comboBoxEdit5.Name = "comboBoxEdit5";
            this.comboBoxEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit5.Properties.Buttons"))))});
            this.comboBoxEdit5.Tag = "104";
            // 
            // comboBoxEdit6
            // 
            resources.ApplyResources(this.comboBoxEdit6, "comboBoxEdit6");
            this.comboBoxEdit6.Name = "comboBoxEdit6";
            this.comboBoxEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit6.Properties.Buttons"))))});
            this.comboBoxEdit6.Tag = "105";
            // 
            // comboBoxEdit7
            // 
            resources.ApplyResources(this.comboBoxEdit7, "comboBoxEdit7");
            this.comboBoxEdit7.Name = "comboBoxEdit7";
            this.comboBoxEdit7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit7.Properties.Buttons"))))});
            this.comboBoxEdit7.Tag = "106";
            // 
            // comboBoxEdit8
            // 
            resources.ApplyResources(this.comboBoxEdit8, "comboBoxEdit8");
            this.comboBoxEdit8.Name = "comboBoxEdit8";
            this.comboBoxEdit8.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit8.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit8.Properties.Buttons"))))});
            this.comboBoxEdit8.Tag = "113";
            // 
            // comboBoxEdit9
            // 
            resources.ApplyResources(this.comboBoxEdit9, "comboBoxEdit9");
            this.comboBoxEdit9.Name = "comboBoxEdit9";
            this.comboBoxEdit9.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit9.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit9.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit9.Properties.Buttons"))))});
            this.comboBoxEdit9.Tag = "114";
            // 
            // comboBoxEdit10
            // 
            resources.ApplyResources(this.comboBoxEdit10, "comboBoxEdit10");
            this.comboBoxEdit10.Name = "comboBoxEdit10";
            this.comboBoxEdit10.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit10.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit10.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit10.Properties.Buttons"))))});
            this.comboBoxEdit10.Tag = "107";
            // 
            // comboBoxEdit11
            // 
            resources.ApplyResources(this.comboBoxEdit11, "comboBoxEdit11");
            this.comboBoxEdit11.Name = "comboBoxEdit11";
            this.comboBoxEdit11.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit11.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit11.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit11.Properties.Buttons"))))});
            this.comboBoxEdit11.Tag = "108";
            // 
            // comboBoxEdit12
            // 
            resources.ApplyResources(this.comboBoxEdit12, "comboBoxEdit12");
            this.comboBoxEdit12.Name = "comboBoxEdit12";
            this.comboBoxEdit12.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit12.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit12.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit12.Properties.Buttons"))))});
            this.comboBoxEdit12.Tag = "109";
            // 
            // comboBoxEdit13
            // 
            resources.ApplyResources(this.comboBoxEdit13, "comboBoxEdit13");
            this.comboBoxEdit13.Name = "comboBoxEdit13";
            this.comboBoxEdit13.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit13.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit13.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit13.Properties.Buttons"))))});
            this.comboBoxEdit13.Tag = "110";
            // 
            // comboBoxEdit14
            // 
            resources.ApplyResources(this.comboBoxEdit14, "comboBoxEdit14");
            this.comboBoxEdit14.Name = "comboBoxEdit14";
            this.comboBoxEdit14.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit14.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit14.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit14.Properties.Buttons"))))});
            this.comboBoxEdit14.Tag = "111";
            // 
            // comboBoxEdit15
            // 
            resources.ApplyResources(this.comboBoxEdit15, "comboBoxEdit15");
            this.comboBoxEdit15.Name = "comboBoxEdit15";
            this.comboBoxEdit15.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit15.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit15.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit15.Properties.Buttons"))))});
            this.comboBoxEdit15.Tag = "112";
            // 
            // comboBoxEdit16
            // 
            resources.ApplyResources(this.comboBoxEdit16, "comboBoxEdit16");
            this.comboBoxEdit16.Name = "comboBoxEdit16";
            this.comboBoxEdit16.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit16.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit16.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit16.Properties.Buttons"))))});
            this.comboBoxEdit16.Tag = "151";
            // 
            // comboBoxEdit17
            // 
            resources.ApplyResources(this.comboBoxEdit17, "comboBoxEdit17");
            this.comboBoxEdit17.Name = "comboBoxEdit17";
            this.comboBoxEdit17.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit17.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit17.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit17.Properties.Buttons"))))});
            this.comboBoxEdit17.Tag = "152";
            // 
            // comboBoxEdit18
            // 
            resources.ApplyResources(this.comboBoxEdit18, "comboBoxEdit18");
            this.comboBoxEdit18.Name = "comboBoxEdit18";
            this.comboBoxEdit18.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit18.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit18.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit18.Properties.Buttons"))))});
            this.comboBoxEdit18.Tag = "153";
            // 
            // comboBoxEdit19
            // 
            resources.ApplyResources(this.comboBoxEdit19, "comboBoxEdit19");
            this.comboBoxEdit19.Name = "comboBoxEdit19";
            this.comboBoxEdit19.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit19.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit19.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit19.Properties.Buttons"))))});
            this.comboBoxEdit19.Tag = "154";
            // 
            // comboBoxEdit20
            // 
            resources.ApplyResources(this.comboBoxEdit20, "comboBoxEdit20");
            this.comboBoxEdit20.Name = "comboBoxEdit20";
            this.comboBoxEdit20.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit20.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit20.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit20.Properties.Buttons"))))});
            this.comboBoxEdit20.Tag = "115";
            // 
            // comboBoxEdit21
            // 
            resources.ApplyResources(this.comboBoxEdit21, "comboBoxEdit21");
            this.comboBoxEdit21.Name = "comboBoxEdit21";
            this.comboBoxEdit21.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit21.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit21.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit21.Properties.Buttons"))))});
            this.comboBoxEdit21.Tag = "116";
            // 
            // comboBoxEdit22
            // 
            resources.ApplyResources(this.comboBoxEdit22, "comboBoxEdit22");
            this.comboBoxEdit22.Name = "comboBoxEdit22";
            this.comboBoxEdit22.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit22.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit22.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit22.Properties.Buttons"))))});
            this.comboBoxEdit22.Tag = "117";
            // 
            // comboBoxEdit23
            // 
            resources.ApplyResources(this.comboBoxEdit23, "comboBoxEdit23");
            this.comboBoxEdit23.Name = "comboBoxEdit23";
            this.comboBoxEdit23.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit23.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit23.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit23.Properties.Buttons"))))});
            this.comboBoxEdit23.Tag = "118";
            // 
            // comboBoxEdit24
            // 
            resources.ApplyResources(this.comboBoxEdit24, "comboBoxEdit24");
            this.comboBoxEdit24.Name = "comboBoxEdit24";
            this.comboBoxEdit24.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit24.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit24.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit24.Properties.Buttons"))))});
            this.comboBoxEdit24.Tag = "119";
            // 
            // comboBoxEdit25
            // 
            resources.ApplyResources(this.comboBoxEdit25, "comboBoxEdit25");
            this.comboBoxEdit25.Name = "comboBoxEdit25";
            this.comboBoxEdit25.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit25.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit25.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit25.Properties.Buttons"))))});
            this.comboBoxEdit25.Tag = "120";
            // 
            // comboBoxEdit26
            // 
            resources.ApplyResources(this.comboBoxEdit26, "comboBoxEdit26");
            this.comboBoxEdit26.Name = "comboBoxEdit26";
            this.comboBoxEdit26.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit26.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit26.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit26.Properties.Buttons"))))});
            this.comboBoxEdit26.Tag = "121";
            // 
            // comboBoxEdit27
            // 
            resources.ApplyResources(this.comboBoxEdit27, "comboBoxEdit27");
            this.comboBoxEdit27.Name = "comboBoxEdit27";
            this.comboBoxEdit27.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit27.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit27.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit27.Properties.Buttons"))))});
            this.comboBoxEdit27.Tag = "122";
            // 
            // comboBoxEdit28
            // 
            resources.ApplyResources(this.comboBoxEdit28, "comboBoxEdit28");
            this.comboBoxEdit28.Name = "comboBoxEdit28";
            this.comboBoxEdit28.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit28.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit28.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit28.Properties.Buttons"))))});
            this.comboBoxEdit28.Tag = "123";
            // 
            // comboBoxEdit32
            // 
            resources.ApplyResources(this.comboBoxEdit32, "comboBoxEdit32");
            this.comboBoxEdit32.Name = "comboBoxEdit32";
            this.comboBoxEdit32.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit32.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit32.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit32.Properties.Buttons"))))});
            this.comboBoxEdit32.Tag = "127";
            // 
            // comboBoxEdit33
            // 
            resources.ApplyResources(this.comboBoxEdit33, "comboBoxEdit33");
            this.comboBoxEdit33.Name = "comboBoxEdit33";
            this.comboBoxEdit33.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit33.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit33.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit33.Properties.Buttons"))))});
            this.comboBoxEdit33.Tag = "128";
            // 
            // comboBoxEdit34
            // 
            resources.ApplyResources(this.comboBoxEdit34, "comboBoxEdit34");
            this.comboBoxEdit34.Name = "comboBoxEdit34";
            this.comboBoxEdit34.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit34.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit34.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit34.Properties.Buttons"))))});
            this.comboBoxEdit34.Tag = "129";
            // 
            // comboBoxEdit35
            // 
            resources.ApplyResources(this.comboBoxEdit35, "comboBoxEdit35");
            this.comboBoxEdit35.Name = "comboBoxEdit35";
            this.comboBoxEdit35.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit35.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit35.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit35.Properties.Buttons"))))});
            this.comboBoxEdit35.Tag = "130";
            // 
            // t_tablePanel
            // 
            this.t_tablePanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.t_tablePanel.Appearance.Options.UseBackColor = true;
            this.t_tablePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.t_tablePanel.Controls.Add(this.gridControl1);
            this.t_tablePanel.Controls.Add(this._rowPanel_HWwinding);
            resources.ApplyResources(this.t_tablePanel, "t_tablePanel");
            this.t_tablePanel.Name = "t_tablePanel";
            this.t_tablePanel.Tag = "1;32";
            // 
            // gridControl1
            // 
            this.gridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Tag = "24";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowColumnResizing = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowColumnHeaders = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            this.gridView1.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            // 
            // _rowPanel_HWwinding
            // 
            this._rowPanel_HWwinding.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._rowPanel_HWwinding.Controls.Add(this.comboBoxEdit29);
            this._rowPanel_HWwinding.Controls.Add(this.comboBoxEdit13);
            this._rowPanel_HWwinding.Controls.Add(this.comboBoxEdit14);
            this._rowPanel_HWwinding.Controls.Add(this.comboBoxEdit15);
            resources.ApplyResources(this._rowPanel_HWwinding, "_rowPanel_HWwinding");
            this._rowPanel_HWwinding.Name = "_rowPanel_HWwinding";
            // 
            // comboBoxEdit29
            // 
            resources.ApplyResources(this.comboBoxEdit29, "comboBoxEdit29");
            this.comboBoxEdit29.Name = "comboBoxEdit29";
            this.comboBoxEdit29.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit29.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit29.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit29.Properties.Buttons"))))});
            this.comboBoxEdit29.Tag = "TabPosition";
            // 
            // _rowPanel_LVWinding1
            // 
            this._rowPanel_LVWinding1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._rowPanel_LVWinding1.Appearance.Options.UseBackColor = true;
            this._rowPanel_LVWinding1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._rowPanel_LVWinding1.Controls.Add(this.comboBoxEdit23);
            this._rowPanel_LVWinding1.Controls.Add(this.comboBoxEdit24);
            this._rowPanel_LVWinding1.Controls.Add(this.comboBoxEdit25);
            resources.ApplyResources(this._rowPanel_LVWinding1, "_rowPanel_LVWinding1");
            this._rowPanel_LVWinding1.Name = "_rowPanel_LVWinding1";
            // 
            // t_tablePanel_LVWinding
            // 
            this.t_tablePanel_LVWinding.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.t_tablePanel_LVWinding.Appearance.Options.UseBackColor = true;
            this.t_tablePanel_LVWinding.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.t_tablePanel_LVWinding.Controls.Add(this.gridControl2);
            this.t_tablePanel_LVWinding.Controls.Add(this._rowPanel_LVWinding1);
            resources.ApplyResources(this.t_tablePanel_LVWinding, "t_tablePanel_LVWinding");
            this.t_tablePanel_LVWinding.Name = "t_tablePanel_LVWinding";
            this.t_tablePanel_LVWinding.Tag = "2;2";
            // 
            // gridControl2
            // 
            this.gridControl2.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.gridControl2, "gridControl2");
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Tag = "24";
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView2.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView2.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.gridView2.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.False;
            this.gridView2.OptionsCustomization.AllowColumnMoving = false;
            this.gridView2.OptionsCustomization.AllowColumnResizing = false;
            this.gridView2.OptionsCustomization.AllowFilter = false;
            this.gridView2.OptionsCustomization.AllowGroup = false;
            this.gridView2.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView2.OptionsCustomization.AllowSort = false;
            this.gridView2.OptionsView.ColumnAutoWidth = false;
            this.gridView2.OptionsView.ShowColumnHeaders = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.OptionsView.ShowIndicator = false;
            this.gridView2.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            this.gridView2.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            // 
            // t_tablePanel_LVWinding3
            // 
            this.t_tablePanel_LVWinding3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.t_tablePanel_LVWinding3.Appearance.Options.UseBackColor = true;
            this.t_tablePanel_LVWinding3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.t_tablePanel_LVWinding3.Controls.Add(this.gridControl3);
            this.t_tablePanel_LVWinding3.Controls.Add(this._rowPanel_LvWinding3);
            resources.ApplyResources(this.t_tablePanel_LVWinding3, "t_tablePanel_LVWinding3");
            this.t_tablePanel_LVWinding3.Name = "t_tablePanel_LVWinding3";
            this.t_tablePanel_LVWinding3.Tag = "3;2";
            // 
            // gridControl3
            // 
            this.gridControl3.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.gridControl3, "gridControl3");
            this.gridControl3.MainView = this.gridView3;
            this.gridControl3.Name = "gridControl3";
            this.gridControl3.Tag = "24";
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.gridControl3;
            this.gridView3.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView3.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView3.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.gridView3.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.False;
            this.gridView3.OptionsCustomization.AllowColumnMoving = false;
            this.gridView3.OptionsCustomization.AllowColumnResizing = false;
            this.gridView3.OptionsCustomization.AllowFilter = false;
            this.gridView3.OptionsCustomization.AllowGroup = false;
            this.gridView3.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView3.OptionsCustomization.AllowSort = false;
            this.gridView3.OptionsView.ColumnAutoWidth = false;
            this.gridView3.OptionsView.ShowColumnHeaders = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            this.gridView3.OptionsView.ShowIndicator = false;
            this.gridView3.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            this.gridView3.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            // 
            // _rowPanel_LvWinding3
            // 
            this._rowPanel_LvWinding3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._rowPanel_LvWinding3.Appearance.Options.UseBackColor = true;
            this._rowPanel_LvWinding3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._rowPanel_LvWinding3.Controls.Add(this.comboBoxEdit3);
            this._rowPanel_LvWinding3.Controls.Add(this.comboBoxEdit36);
            this._rowPanel_LvWinding3.Controls.Add(this.comboBoxEdit37);
            resources.ApplyResources(this._rowPanel_LvWinding3, "_rowPanel_LvWinding3");
            this._rowPanel_LvWinding3.Name = "_rowPanel_LvWinding3";
            // 
            // comboBoxEdit3
            // 
            resources.ApplyResources(this.comboBoxEdit3, "comboBoxEdit3");
            this.comboBoxEdit3.Name = "comboBoxEdit3";
            this.comboBoxEdit3.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit3.Properties.Buttons"))))});
            this.comboBoxEdit3.Tag = "124";
            // 
            // comboBoxEdit36
            // 
            resources.ApplyResources(this.comboBoxEdit36, "comboBoxEdit36");
            this.comboBoxEdit36.Name = "comboBoxEdit36";
            this.comboBoxEdit36.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit36.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit36.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit36.Properties.Buttons"))))});
            this.comboBoxEdit36.Tag = "125";
            // 
            // comboBoxEdit37
            // 
            resources.ApplyResources(this.comboBoxEdit37, "comboBoxEdit37");
            this.comboBoxEdit37.Name = "comboBoxEdit37";
            this.comboBoxEdit37.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit37.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit37.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit37.Properties.Buttons"))))});
            this.comboBoxEdit37.Tag = "126";
            // 
            // chartControl2
            // 
            chartAnchorPoint2.Y = 43;
            textAnnotation1.AnchorPoint = chartAnchorPoint2;
            textAnnotation1.AutoHeight = true;
            textAnnotation1.AutoWidth = true;
            textAnnotation1.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            textAnnotation1.ConnectorStyle = DevExpress.XtraCharts.AnnotationConnectorStyle.None;
            textAnnotation1.Name = "Text Annotation 2";
            textAnnotation1.Padding.Bottom = 0;
            textAnnotation1.Padding.Left = 0;
            textAnnotation1.Padding.Right = 0;
            textAnnotation1.Padding.Top = 0;
            freePosition1.InnerIndents.Left = 0;
            freePosition1.InnerIndents.Top = 0;
            freePosition1.OuterIndents.Top = 1;
            textAnnotation1.ShapePosition = freePosition1;
            resources.ApplyResources(textAnnotation1, "textAnnotation1");
            this.chartControl2.AnnotationRepository.AddRange(new DevExpress.XtraCharts.Annotation[] {
            textAnnotation1});
            this.chartControl2.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartControl2.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram1.AxisX.Title.Alignment = System.Drawing.StringAlignment.Far;
            xyDiagram1.AxisX.Title.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            xyDiagram1.AxisX.Title.Position = DevExpress.XtraCharts.AxisTitlePosition.Inside;
            xyDiagram1.AxisX.Title.Text = resources.GetString("resource.Text");
            xyDiagram1.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.Default;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Title.Alignment = System.Drawing.StringAlignment.Far;
            xyDiagram1.AxisY.Title.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            xyDiagram1.AxisY.Title.Position = DevExpress.XtraCharts.AxisTitlePosition.Inside;
            xyDiagram1.AxisY.Title.Text = resources.GetString("resource.Text1");
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.chartControl2.Diagram = xyDiagram1;
            this.chartControl2.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.chartControl2, "chartControl2");
            this.chartControl2.Name = "chartControl2";
            resources.ApplyResources(series1, "series1");
            series1.View = lineSeriesView1;
            this.chartControl2.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            // 
            // chartControl3
            // 
            chartAnchorPoint1.Y = 43;
            textAnnotation2.AnchorPoint = chartAnchorPoint1;
            textAnnotation2.AutoHeight = true;
            textAnnotation2.AutoWidth = true;
            textAnnotation2.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            textAnnotation2.ConnectorStyle = DevExpress.XtraCharts.AnnotationConnectorStyle.None;
            textAnnotation2.Name = "Text Annotation 3";
            textAnnotation2.Padding.Bottom = 0;
            textAnnotation2.Padding.Left = 0;
            textAnnotation2.Padding.Right = 0;
            textAnnotation2.Padding.Top = 0;
            freePosition2.InnerIndents.Left = 0;
            freePosition2.InnerIndents.Top = 0;
            textAnnotation2.ShapePosition = freePosition2;
            resources.ApplyResources(textAnnotation2, "textAnnotation2");
            this.chartControl3.AnnotationRepository.AddRange(new DevExpress.XtraCharts.Annotation[] {
            textAnnotation2});
            this.chartControl3.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartControl3.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram2.AxisX.Title.Alignment = System.Drawing.StringAlignment.Far;
            xyDiagram2.AxisX.Title.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font2")));
            xyDiagram2.AxisX.Title.Position = DevExpress.XtraCharts.AxisTitlePosition.Inside;
            xyDiagram2.AxisX.Title.Text = resources.GetString("resource.Text2");
            xyDiagram2.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.Default;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisY.Title.Alignment = System.Drawing.StringAlignment.Far;
            xyDiagram2.AxisY.Title.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font3")));
            xyDiagram2.AxisY.Title.Position = DevExpress.XtraCharts.AxisTitlePosition.Inside;
            xyDiagram2.AxisY.Title.Text = resources.GetString("resource.Text3");
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            this.chartControl3.Diagram = xyDiagram2;
            this.chartControl3.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.chartControl3, "chartControl3");
            this.chartControl3.Name = "chartControl3";
            resources.ApplyResources(series2, "series2");
            series2.View = lineSeriesView2;
            this.chartControl3.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series2};
            // 
            // chartControl1
            // 
            chartAnchorPoint3.Y = 43;
            textAnnotation3.AnchorPoint = chartAnchorPoint3;
            textAnnotation3.AutoHeight = true;
            textAnnotation3.AutoWidth = true;
            textAnnotation3.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            textAnnotation3.ConnectorStyle = DevExpress.XtraCharts.AnnotationConnectorStyle.None;
            textAnnotation3.Name = "Text Annotation 1";
            textAnnotation3.Padding.Bottom = 0;
            textAnnotation3.Padding.Left = 0;
            textAnnotation3.Padding.Right = 0;
            textAnnotation3.Padding.Top = 0;
            freePosition3.InnerIndents.Left = 0;
            freePosition3.InnerIndents.Top = 0;
            freePosition3.OuterIndents.Top = 1;
            textAnnotation3.ShapePosition = freePosition3;
            resources.ApplyResources(textAnnotation3, "textAnnotation3");
            this.chartControl1.AnnotationRepository.AddRange(new DevExpress.XtraCharts.Annotation[] {
            textAnnotation3});
            this.chartControl1.BorderOptions.Color = System.Drawing.Color.Transparent;
            this.chartControl1.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartControl1.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram3.AxisX.Title.Alignment = System.Drawing.StringAlignment.Far;
            xyDiagram3.AxisX.Title.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font4")));
            xyDiagram3.AxisX.Title.Position = DevExpress.XtraCharts.AxisTitlePosition.Inside;
            xyDiagram3.AxisX.Title.Text = resources.GetString("resource.Text4");
            xyDiagram3.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisY.Title.Alignment = System.Drawing.StringAlignment.Far;
            xyDiagram3.AxisY.Title.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font5")));
            xyDiagram3.AxisY.Title.Position = DevExpress.XtraCharts.AxisTitlePosition.Inside;
            xyDiagram3.AxisY.Title.Text = resources.GetString("resource.Text5");
            xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
            this.chartControl1.Diagram = xyDiagram3;
            this.chartControl1.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.chartControl1, "chartControl1");
            this.chartControl1.Name = "chartControl1";
            series3.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series3, "series3");
            series3.View = lineSeriesView3;
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series3};
            // 
            // _pictLogo
            // 
            resources.ApplyResources(this._pictLogo, "_pictLogo");
            this._pictLogo.Name = "_pictLogo";
            this._pictLogo.Properties.AllowFocused = false;
            this._pictLogo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._pictLogo.Properties.ShowMenu = false;
            this._pictLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this._pictLogo.Tag = "3";
            // 
            // comboBoxEdit30
            // 
            resources.ApplyResources(this.comboBoxEdit30, "comboBoxEdit30");
            this.comboBoxEdit30.Name = "comboBoxEdit30";
            this.comboBoxEdit30.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit30.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit30.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit30.Properties.Buttons"))))});
            this.comboBoxEdit30.Tag = "160";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEdit30);
            this.Controls.Add(this._pictLogo);
            this.Controls.Add(this.chartControl3);
            this.Controls.Add(this.chartControl2);
            this.Controls.Add(this.chartControl1);
            this.Controls.Add(this.t_tablePanel_LVWinding3);
            this.Controls.Add(this.t_tablePanel_LVWinding);
            this.Controls.Add(this.t_tablePanel);
            this.Controls.Add(this.comboBoxEdit0);
            this.Controls.Add(this.comboBoxEdit1);
            this.Controls.Add(this.comboBoxEdit2);
            this.Controls.Add(this.comboBoxEdit4);
            this.Controls.Add(this.comboBoxEdit5);
            this.Controls.Add(this.comboBoxEdit6);
            this.Controls.Add(this.comboBoxEdit7);
            this.Controls.Add(this.comboBoxEdit8);
            this.Controls.Add(this.comboBoxEdit9);
            this.Controls.Add(this.comboBoxEdit10);
            this.Controls.Add(this.comboBoxEdit11);
            this.Controls.Add(this.comboBoxEdit12);
            this.Controls.Add(this.comboBoxEdit16);
            this.Controls.Add(this.comboBoxEdit17);
            this.Controls.Add(this.comboBoxEdit18);
            this.Controls.Add(this.comboBoxEdit19);
            this.Controls.Add(this.comboBoxEdit20);
            this.Controls.Add(this.comboBoxEdit21);
            this.Controls.Add(this.comboBoxEdit22);
            this.Controls.Add(this.comboBoxEdit26);
            this.Controls.Add(this.comboBoxEdit27);
            this.Controls.Add(this.comboBoxEdit28);
            this.Controls.Add(this.comboBoxEdit32);
            this.Controls.Add(this.comboBoxEdit33);
            this.Controls.Add(this.comboBoxEdit34);
            this.Controls.Add(this.comboBoxEdit35);
            this.Name = "TransformerTestReport_2";
            this.Load += new System.EventHandler(this.TransformerTestReport_2_Load);
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit0.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit4.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit5.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit6.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit7.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit8.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit9.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit10.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit11.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit12.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit13.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit14.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit15.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit16.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit17.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit18.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit19.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit20.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit21.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit22.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit23.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit24.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit25.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit26.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit27.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit28.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit32.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit33.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit34.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit35.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_tablePanel)).EndInit();
            this.t_tablePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowPanel_HWwinding)).EndInit();
            this._rowPanel_HWwinding.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit29.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowPanel_LVWinding1)).EndInit();
            this._rowPanel_LVWinding1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.t_tablePanel_LVWinding)).EndInit();
            this.t_tablePanel_LVWinding.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_tablePanel_LVWinding3)).EndInit();
            this.t_tablePanel_LVWinding3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowPanel_LvWinding3)).EndInit();
            this._rowPanel_LvWinding3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit36.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit37.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textAnnotation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textAnnotation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chartControl3).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textAnnotation3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._pictLogo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEdit30.Properties).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
