/*
 * Builds the PAT equipment report. For each selected tree item it climbs from a measurement,
 * inspection or autotest up to the owning object, then fills an appliance data set and one shared
 * wizard object whose values feed three report pages. fillTables writes one row per appliance key:
 * parent objects are stacked into Col1, and other objects have their parameters stacked into Col1,
 * Col2 and Col3 as the _ColIds table directs. addResultsToTable and addAttachementToTable write
 * results, limits, parameters and attachment details into columns named by numeric ids. After
 * filling, appliances with no measurement rows are dropped, and the distinct physical instruments
 * are stored as wizard parameters.
 */
using DevExpress.XtraEditors;
using InterLayer.Certificates;
using InterLayer.DBParameters.DataSets.StructureObjects;
using InterLayer.LanguageSupport;
using Manager;
using Manager.AppUtility;
using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;
using Manager.Database.Reports;
using PdfSharp.Pdf;
using Reports.Helper;
using Reports.Interfaces;
using ResourceDealer.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using WData;
using WData.Interfaces;
using static WData.WizardDataHelper;

namespace Reports.PAT
{
    /// <summary>
    /// Multi-selection report: CreateWizardData accepts several focused items and gathers them all
    /// into a single WizardPATObject.
    /// </summary>
    public class EquipmentReport : PAT, Reports.Interfaces.IMultiSelectedReport
    {
        /// <summary>
        /// Maps a structure object id to the column each of its parameters is written into, and the
        /// order of ids in a list is the order of lines in that cell. For example, object 42 puts
        /// parameters 194 and 195 in Col1, 259, 212 and 193 in Col2, and 261, 215 and 257 in Col3.
        /// </summary>
        public static CustomHeaderEquipmentReportCol _ColIds = new CustomHeaderEquipmentReportCol()
        {
            new CustomHeaderEquipmentReport(42, "Col1", new List<int>() { 194, 195 }),
            new CustomHeaderEquipmentReport(42, "Col2", new List<int>() { 259, 212, 193 }),
            new CustomHeaderEquipmentReport(42, "Col3", new List<int>() { 261, 215, 257 }),
            new CustomHeaderEquipmentReport(35, "Col1", new List<int>() { 194, 195, 196, 259, 212, 193, 198, 213 }),
            new CustomHeaderEquipmentReport(35, "Col2", new List<int>() { 204, 205, 200, 201, 202, 203, 211, 389, 206 }),
            new CustomHeaderEquipmentReport(35, "Col3", new List<int>() { 261, 215, 257, 199, 217 }),
            new CustomHeaderEquipmentReport(109, "Col1", new List<int>() { 405, 415, 212, 198 }),
            new CustomHeaderEquipmentReport(109, "Col2", new List<int>() { 200, 203, 411, 412, 217 }),
            new CustomHeaderEquipmentReport(109, "Col3", new List<int>() { 261, 215, 257, 199 }),
            new CustomHeaderEquipmentReport(111, "Col1", new List<int>() { 407, 415, 212, 198 }),
            new CustomHeaderEquipmentReport(111, "Col2", new List<int>() { 200, 203, 411, 412, 217 }),
            new CustomHeaderEquipmentReport(111, "Col3", new List<int>() { 261, 215, 257, 199 }),
            new CustomHeaderEquipmentReport(74, "Col2", new List<int>() { 239 }),
            new CustomHeaderEquipmentReport(74, "Col3", new List<int>() { 235 }),
            new CustomHeaderEquipmentReport(36, "Col2", new List<int>() { 239 }),
            new CustomHeaderEquipmentReport(36, "Col3", new List<int>() { 235 }),
            new CustomHeaderEquipmentReport(37, "Col2", new List<int>() { 237 }),
            new CustomHeaderEquipmentReport(37, "Col3", new List<int>() { 238 }),
            new CustomHeaderEquipmentReport(80, "Col1", new List<int>() { 194, 195 }),
            new CustomHeaderEquipmentReport(80, "Col2", new List<int>() { 259, 212, 255 }),
            new CustomHeaderEquipmentReport(80, "Col3", new List<int>() { 261, 215, 257 }),
            new CustomHeaderEquipmentReport(82, "Col1", new List<int>() { 194, 195, 196, 259, 212, 193, 198, 213 }),
            new CustomHeaderEquipmentReport(82, "Col2", new List<int>() { 204, 205, 200, 201, 202, 203, 211, 391, 206 }),
            new CustomHeaderEquipmentReport(82, "Col3", new List<int>() { 261, 215, 257, 199, 217 }),
            new CustomHeaderEquipmentReport(76, "Col1", new List<int>() { 194, 195 }),
            new CustomHeaderEquipmentReport(76, "Col2", new List<int>() { 259, 212, 255 }),
            new CustomHeaderEquipmentReport(76, "Col3", new List<int>() { 261, 215, 257 }),
            new CustomHeaderEquipmentReport(78, "Col1", new List<int>() { 194, 195, 196, 259, 212, 193, 198, 213 }),
            new CustomHeaderEquipmentReport(78, "Col2", new List<int>() { 204, 205, 200, 201, 202, 203, 211, 390, 206 }),
            new CustomHeaderEquipmentReport(78, "Col3", new List<int>() { 261, 215, 257, 199, 217 }),
            new CustomHeaderEquipmentReport(118, "Col1", new List<int>() { 416, 415, 198, 27, 34, 35 }),
            new CustomHeaderEquipmentReport(118, "Col2", new List<int>() { 20, 21, 22, 23, 24, 14, 15, 414, 200, 411 }),
            new CustomHeaderEquipmentReport(118, "Col3", new List<int>() { 261, 257, 215, 413, 199, 1, 0, 2 }),
            new CustomHeaderEquipmentReport(125, "Col1", new List<int>() { 194, 195, 259, 212, 193, 198, 213 }),
            new CustomHeaderEquipmentReport(125, "Col2", new List<int>() { 204, 205, 200, 201, 202, 203, 211, 389, 208, 209, 210, 206 }),
            new CustomHeaderEquipmentReport(125, "Col3", new List<int>() { 261, 215, 257, 199, 217, 442 }),
        };
        /// <summary>
        /// Each access creates a new SOReportsCorrelation and returns its EquipmentObjectIds;
        /// derived classes can override this.
        /// </summary>
        public virtual int[] ObjectIds => new Manager.Database.Reports.SOReportsCorrelation().EquipmentObjectIds;
        /// <summary>
        /// Object ids handled as parents in fillTables: only their caption and name go into Col1,
        /// and their parameters are not looked up.
        /// </summary>
        private int[] ParentIds = new int[] { 0, 1, 2, 9, 10, 36, 37, 72, 74 };
        public EquipmentReport()
            : base()
        {
           
            // The definition found here supplies the WizardParameters that SetInstruments looks up
            // by ids 31, 32, 33, 34 and 42.
            CertificateDefinition = InterLayer.InterLayer.IntLayer.Certificates.GetByName("EquipmentReport", false);
            CertificateName = Manager.Util.MAssembly.GetAssemblyName(GetType());
            CertificateCaption = " Equipment Report";
            CertificateGroup = Resources.ElectricalEquipmentReports;
            IsPreprintedReady = false;
            IsAddLogoReady = true;
            IsFixedLogoReady = false;
            EditControlBackColor = System.Drawing.Color.Transparent;
            IsTextPositionConsider = true;
            pdfPrintArea = new System.Drawing.Size(702, 850);
            RowLevelHeight = Constants.RowLevelHeihght;
            CertificateCulture = new System.Globalization.CultureInfo("en-GB");
            IsMultiLanguageSupported = true;
            IsMultiSelectedReport = true;
        }

        public override BindingList<ReportPageInfo> GetWizardPageAndData(IWizardObject wizardObject, ReportInfoHolder reportInfoHolder)
        {
            // Each ReportPageInfo binds this report, the wizard object and the info holder to one
            // page type, and the three are returned in list order.
            return new BindingList<Reports.Helper.ReportPageInfo>() {
                new ReportPageInfo(this, wizardObject, reportInfoHolder,typeof(EquipmentReport_1)),
                new ReportPageInfo(this, wizardObject, reportInfoHolder,typeof(EquipmentReport_2)),
                new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(EquipmentReport_3)),
            };
        }

        public override WizardData CreateWizardData(RecursiveTreeViewdataCollection recursiveColl, IEnumerable<ITreeViewData> focusedTVD, string certName)
        {
            wizard = new WizardData();
            wizard.ReportFilter = recursiveColl.ReportFilter;
            wizard.RecursiveTVDColl = recursiveColl;
            string measurementId = "-1";
            string autotestId = "-1";
            string inspectionId = "-1";
            try
            {
                // One WizardPATObject collects data from every focused item and is added to the
                // wizard only once, after the loop.
                WizardPATObject objekt = new WizardPATObject();
                applDataSets = createDataSet();
                int count = 1;
                // The progress form is closed in the finally block, even when filling throws.
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(null, typeof(IndependentControls.WaitProgressForm), true, true, false);
                foreach (ITreeViewData data in focusedTVD)
                {

                    // Progress is the item count so far over the number of focused items; with
                    // three items it reports 33, 67 and 100. Because count++ yields its value
                    // before incrementing, the first item reports 1/3. When Default is null, the
                    // command is skipped.
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default?.SendCommand(IndependentControls.WaitFormCommand.Progress, Convert.ToInt32((count++ / (double)focusedTVD.Count()) * 100));
                    // The ids are reset for every item so one item's measurement, autotest or
                    // inspection id does not carry into the next; -1 marks a level that was not
                    // found.
                    measurementId = "-1";
                    autotestId = "-1";
                    inspectionId = "-1";
                    RecursiveTreeViewData data2 = recursiveColl.FindById(data.Id);
                    RecursiveTreeViewData data3 = data2.Parent;
                    // Climbs from the selected node to the object that owns it, skipping at most
                    // two levels. For example, a measurement under an autotest under an appliance
                    // sets measurementId and autotestId and leaves data2 at the appliance.
                    if (data2.iTVD is TVDMeasurement)
                    {
                        measurementId = data2.Id;

                        data2 = data2.Parent;
                        if (data2.iTVD is TVDAutotest)
                        {
                            autotestId = data2.Id;
                            data2 = data2.Parent;
                        }
                    }
                    else if (data2.iTVD is TVDInspection)
                    {
                        inspectionId = data2.Id;
                        data2 = data2.Parent;
                        if (data2.iTVD is TVDAutotest)
                        {
                            autotestId = data2.Id;
                            data2 = data2.Parent;
                        }
                    }
                    else if (data2.iTVD is TVDAutotest)
                    {
                        autotestId = data2.Id;
                        data2 = data2.Parent;
                    }
                    FocusedData = data2;
                    // Each focused item adds its owning object's id to the certificate header.
                    wizard.Header.CertificateCreatorId.Add(FocusedData.iTVD.Id);
                    int someNumber = 0;
                    // Receives the ids found above, with -1 for any level that was not present.
                    FillStructureCollection(data2, objekt, measurementId, autotestId, inspectionId, true, ref someNumber);


                    // Runs after each focused item over the whole Appliances table. When a row
                    // removed by Delete leaves the collection, the next row moves into index i,
                    // and stepping i back keeps that row from being skipped.
                    for (int i = 0; i < applDataSets.Tables["Appliances"].Rows.Count; i++)
                    {
                        DataRow row = applDataSets.Tables["Appliances"].Rows[i];
                        // An appliance is kept only if some measurement row has the same
                        // applianceid, compared as text.
                        if (!applDataSets.Tables["Measurements"].AsEnumerable().Any(x => x.Field<string>("applianceid") == row["applianceid"].ToString()))
                        {
                            row.Delete();
                            i--;
                        }
                    }

                    // Virtual instruments are left out. Tuples compare by value, so Distinct drops
                    // repeated name and serial pairs.
                    var differentInstrumentList = new List<Tuple<string, string>>();
                    foreach (var instrumentInfo in objekt.Instruments)
                    {
                        if (!instrumentInfo.IsVirtual)
                        {
                            differentInstrumentList.Add(new Tuple<string, string>(instrumentInfo.MIName, instrumentInfo.Serial));
                        }
                    }
                    differentInstrumentList = differentInstrumentList.Distinct().ToList();
                    // Called once per focused item, each time with the instruments gathered so far
                    // in the shared objekt.
                    SetInstruments(objekt, differentInstrumentList);

                    objekt.Id = data2?.Id;
                    FocusedData = data2;
                }
                wizard.WizardStructureObjectList.Add(objekt); objekt.WizardData = wizard;


            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
            }
            return wizard;
        }

        protected override void addResultsToStoredDataCollection(WizardPATObject objekt, RecursiveTreeViewData data)
        {

        }

        protected override void addAttachementToTable(DataRow row, ITreeViewData objectData, string attachement)
        {

            // Column 71 holds the object id, 72 the table's row count at the time of the call, 73
            // "owner / name", and 74 the attachment text. Columns 75 and 76 are set to empty
            // strings.
            fillTableColumn(row, 71, objectData.Id);
            fillTableColumn(row, 72, row.Table.Rows.Count.ToString());
            fillTableColumn(row, 73, objectData.ObjectOwner.Name + " / " + objectData.Name);
            fillTableColumn(row, 74, attachement);
            fillTableColumn(row, 75, "");
            fillTableColumn(row, 76, "");
        }

        protected override void addResultsToTable(DataRow row, ITreeViewData measurment)
        {
            // The function view is built for the measurement's object id and the current region,
            // then loaded from the measurement before its values are read.
            ObjectFunctionViewData function = new ObjectFunctionViewData(measurment.ObjectID, Constants.CurrentRegion);
            function.LoadXMLData(measurment);

            fillTableColumn(row, 65, measurment.Name);
            // Results and limits come back as a pair of strings whose lines line up, so columns 66
            // and 67 can be read side by side.
            var tuple = CombineResultsAndLimits(function);
            fillTableColumn(row, 66, tuple.Item1);
            fillTableColumn(row, 67, tuple.Item2);
            fillTableColumn(row, 68, measurment.Status.GetCaption(MlReport?.Language));
            fillTableColumn(row, 69, CombineParameters(function));
            fillTableColumn(row, 70, measurment.Comment);
        }

        /// <summary>
        /// Creates the column on first use, named by the id as text (id 65 gives column "65"); a
        /// later call for the same row overwrites the value.
        /// </summary>
        private void fillTableColumn(DataRow row, int id, string value)
        {
            if (!row.Table.Columns.Contains(id.ToString()))
            {
                row.Table.Columns.Add(id.ToString());
            }
            row[id.ToString()] = value;
        }

        /// <summary>
        /// Returns the result text and the limit text as a pair. Each result value is followed by
        /// all of its limits. From the second result and from the second limit on, a newline is
        /// added to both strings so their lines stay aligned row by row.
        /// </summary>
        private Tuple<string, string> CombineResultsAndLimits(ObjectFunctionViewData function)
        {
            string results = "";
            string limits = "";
            var values = function.Values.Where(x => x.CategoryIndex == DataHelper.CategoryIndex.Results);
            // Example: result A with limits L1 and L2, then result B with limit L3, gives results
            // lines "A", "", "B" and limits lines "L1", "L2", "L3". A result with no limits adds
            // no limit text, but the newline added before the next result keeps the lines aligned.
            foreach (var value in values)
            {
                var result = (MvvResult)value;
                if (results.Length > 0)
                {
                    limits += Environment.NewLine;
                    results += Environment.NewLine;
                }
                results += $"{result.GetCaption(MlReport?.Language)} = {result.Value}";
                for (int i = 0; i < result.Limits.Count; i++)
                {
                    if (i != 0)
                    {
                        limits += Environment.NewLine;
                        results += Environment.NewLine;
                    }

                    limits += $"{result.Limits[i].GetCaption(MlReport?.Language)} = {result.Limits[i].Value}";
                }

            }
            return new Tuple<string, string>(results, limits);
        }
        private string CombineParameters(ObjectFunctionViewData function)
        {
            StringBuilder builder = new StringBuilder();
            // Only values in the Parameters category are used, and those whose Value is null are
            // skipped.
            var values = function.Values.Where(x => x.CategoryIndex == DataHelper.CategoryIndex.Parameters);
            foreach (var value in values)
            {
                if (value.Value != null)
                {
                    // AppendLine ends every entry, the last one included, with a newline.
                    builder.AppendLine($"{value.GetCaption(MlReport?.Language)} = {value.Value}");
                }
            }
            return builder.ToString();
        }
        protected override void SetInstruments(WizardPATObject objekt, List<Tuple<string, string>> differentInstrumentsList)
        {

            // The first instrument's name and serial go to parameters 31 and 32, and the second's
            // to 33 and 34. Any further instruments are joined into 42. With A(1), B(2), C(3),
            // D(4), parameter 42 gets the AdditionalInstruments text followed by ": C(3),D(4)".
            if (differentInstrumentsList.Count > 0)
            {
                addStoredData(CertificateDefinition.WizardParameters.GetById(31), objekt, differentInstrumentsList[0].Item1);
                addStoredData(CertificateDefinition.WizardParameters.GetById(32), objekt, differentInstrumentsList[0].Item2);
            }
            if (differentInstrumentsList.Count > 1)
            {
                addStoredData
                (CertificateDefinition.WizardParameters.GetById(33), objekt,
                differentInstrumentsList[1].Item1
                );
                addStoredData
                (CertificateDefinition.WizardParameters.GetById(34), objekt,
                differentInstrumentsList[1].Item2
                );
            }
            if (differentInstrumentsList.Count > 2)
            {
                addStoredData
                (CertificateDefinition.WizardParameters.GetById(42), objekt,
                Resources.AdditionalInstruments + ": " + string.Join(",", differentInstrumentsList.Skip(2).Select(x => x.Item1 + "(" + x.Item2 + ")"))
                );

            }
        }

        protected override void fillTables(DataSet appsDataset, PropertyParameterCollection coll, ITreeViewData treeViewData, string rowKeyString)
        {
            DataRow row = null;
            // Rows.Contains and Find look up by the table's primary key. A newly added row gets
            // rowKeyString as its first column value.
            if (!appsDataset.Tables["Appliances"].Rows.Contains(rowKeyString))
            {
                row = appsDataset.Tables["Appliances"].Rows.Add(rowKeyString);
            }
            else
            {
                row = appsDataset.Tables["Appliances"].Rows.Find(rowKeyString);
            }
            // The caption language comes from the report's culture, with the current culture also
            // passed in.
            var language = (MlReport?.CultureInfo).GetInterlayerLanguage(CultureInfo.CurrentCulture);
            // For parent objects, each call adds one line "<b>CAPTION:</b> name" to Col1. The
            // caption is the structure object's caption in uppercase, and later parents are
            // appended below earlier ones with a newline.
            if (ParentIds.Contains(treeViewData.ObjectID))
            {
                if (!row.Table.Columns.Contains("Col1"))
                {
                    row.Table.Columns.Add("Col1");
                }
                if (string.IsNullOrEmpty(row["Col1"].ToString()))
                {
                    row["Col1"] = "<b>" + InterLayer.InterLayer.IntLayer.StructureObjects.GetById(treeViewData.ObjectID)?.GetCaption(language).ToUpper() + ":</b> " + treeViewData.Name;
                }
                else
                {
                    row["Col1"] = row["Col1"]?.ToString() + Environment.NewLine + "<b>" + InterLayer.InterLayer.IntLayer.StructureObjects.GetById(treeViewData.ObjectID)?.GetCaption(language).ToUpper() + ":</b> " + treeViewData.Name;
                }
            }
            else
            {
                // Only parameter ids defined for the current region are written, and any other ids
                // listed in _ColIds are skipped.
                var wizStructParams = InterLayer.InterLayer.IntLayer.StructureParameters.GetByRegion(Constants.CurrentRegion);

                // An object id with no entry in _ColIds yields no columns, so nothing is written
                // for it.
                var columns = _ColIds.Where(c => c.StructureObjectId == treeViewData.ObjectID);

                // GroupBy keeps the order of first appearance, so each column's parameter ids are
                // processed in the order they are listed in _ColIds.
                foreach (var c in columns.GroupBy(x => x.ColName))
                {
                    foreach (var parId in c.SelectMany(y => y.parameterIds))
                    {
                        if (wizStructParams.Any(x => x.Id == parId))
                        {
                            // If the object has no parameter with this id, null is passed and the
                            // line holds only the caption.
                            AppendWizardRowDataValue(row, c.Key, parId, coll.FirstOrDefault(x => x.ParameterDefinition.Id == parId), language);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends one line "&lt;b&gt;CAPTION:&lt;/b&gt; value" to the named cell and creates the
        /// column if needed; only the first line has no leading newline. The caption comes from the
        /// structure parameter definition, in uppercase. A null parameter makes the value part
        /// null, which the string concatenation writes as empty.
        /// </summary>
        private void AppendWizardRowDataValue(DataRow row, string _colId, int parId, PropertyParameter parameter, Language language)
        {
            if (!row.Table.Columns.Contains(_colId))
            {
                row.Table.Columns.Add(_colId);
            }
            if (string.IsNullOrEmpty(row[_colId].ToString()))
            {
                row[_colId] = "<b>" + InterLayer.InterLayer.IntLayer.StructureParameters.GetById(parId)?.GetCaption(language).ToUpper() + ":</b> " + parameter?.Value.ValueToCaption();
            }
            else
            {
                row[_colId] = row[_colId]?.ToString()
                    + Environment.NewLine
                    + "<b>" + InterLayer.InterLayer.IntLayer.StructureParameters.GetById(parId)?.GetCaption(language).ToUpper() + ":</b> "
                    + parameter?.Value.ValueToCaption();
            }
        }



    }
}
