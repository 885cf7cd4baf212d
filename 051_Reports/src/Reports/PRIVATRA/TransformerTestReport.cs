/*
 * Builds the wizard data for a three-page transformer test report from a tree of structure and
 * measurement nodes. CreateWizardData clears the per-run instance state, picks the focused node
 * and turns it into one page object that carries header parameters and column captions. It then
 * calls FillStructureCollection, which creates fixed-size tables keyed by tab position and fills
 * them through FillTables. FillTables branches on the measurement object id (146, 164 or 248) and
 * writes row values and stored data entries. Along the way it records tab positions, side
 * counters, vector groups and a measurement count in shared fields. After filling, those fields
 * are validated, and a MessageBoxException is thrown for missing data, too many side measurements
 * or duplicate tab positions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using DevExpress.XtraPrinting;
using Manager.Util;
using Manager.Database;
using Manager.Database.DataSets;
using Manager.Database.GUIDataHelper;
using Manager.Database.Graphs;
using Manager.Database.ParameterSets;
using InterLayer.Certificates;
using InterLayer.InterLayer;
using InterLayer.Measurements.DataSets.Graphs;
using InterLayer.Measurements.DataSets.Measurement;
using InterLayer.Measurements.DataSets.Result;
using InterLayer.Wizard.WizardParameters;
using Manager.Database.Interfaces;

using Manager.Util.Exceptions;
using ReportPlugin.Implementations;
using Reports.Helper;
using Reports.Interfaces;
using ResourceDealer.Properties;
using WData;
using WData.Interfaces;

// ReSharper disable CheckNamespace
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable UnusedMember.Global
// ReSharper disable UnusedMemberInSuper.Global

namespace Reports.PRIVATRA {
  /// <summary>
  /// Report plugin that provides the wizard pages and builds the wizard data for this certificate.
  /// The instance fields below hold the state for one CreateWizardData run.
  /// </summary>
  public class TransformerTestReport: ReportPlugin
  {
    /// <summary>
    /// Fixed manufacturer text, stored whenever a measurement reports an instrument (under stored
    /// id 155 for 146 measurements, and 127 for 164 and 248).
    /// </summary>
    private const string ManufacturerElsalix = "ELSALIX";
    /// <summary>
    /// Square root of three, used by GetFactor for vector groups that mix D windings with Y or Z
    /// windings.
    /// </summary>
    private const double SSQRT3 = 1.7320508075688772;
    /// <summary>
    /// Tab positions filled on the X side, as "objectId.tabPosition" strings such as "164.2". They
    /// are checked for duplicates once all measurements are processed.
    /// </summary>
    private List<string> XTabPositions = new List<string>();
    /// <summary>
    /// Tab positions filled on the H side, in the same "objectId.tabPosition" form. They are
    /// checked the same way as the X list.
    /// </summary>
    private List<string> HTabPositions = new List<string>();
    /// <summary>
    /// Vector group captions collected from 146 measurements. If it holds more than one distinct
    /// value, the page 3 vector group is blanked and a warning is added.
    /// </summary>
    private List<string> VectorList3Page = new List<string>();
    /// <summary>
    /// Number of 248 measurements covering the H side, where "Both" counts on both sides. A value
    /// above one aborts the report.
    /// </summary>
    private int M248HSide;
    /// <summary>
    /// Number of 248 measurements covering the X side. A value above one aborts the report.
    /// </summary>
    private int M248XSide;
    /// <summary>
    /// Counts each filled 146 or 164 measurement and each graph row written by a 248 measurement.
    /// The report needs more than one.
    /// </summary>
    private int MeasurementCount;
     /// <summary>
     /// Sets the certificate metadata for the plugin, using a fixed English (United Kingdom)
     /// culture and multi-language support.
     /// </summary>
     public TransformerTestReport()
    {
      CertificateDefinition = InterLayer.InterLayer.IntLayer.Certificates.GetById(65);
      CertificateName = MAssembly.GetAssemblyName(GetType());
      CertificateCaption = " Transformer Test Report";
      CertificateGroup = ResourceDealer.Properties.Resources.CertificateGroup;
      IsPreprintedReady = false;
      IsAddLogoReady = true;
      IsFixedLogoReady = false;
      EditControlBackColor = Color.Transparent;
      IsTextPositionConsider = true;
      IsMultiLanguageSupported = true;
      CertificateCulture = new CultureInfo("en-GB");
    }


        /// <summary>
        /// Three wizard pages, all bound to this plugin and to the same wizard object and report
        /// info.
        /// </summary>
        public override BindingList<ReportPageInfo> GetWizardPageAndData(IWizardObject wizardObject, ReportInfoHolder reportInfoHolder)
        {
            return new BindingList<ReportPageInfo>
            {
                new ReportPageInfo(this, wizardObject, reportInfoHolder,typeof(TransformerTestReport_1)),
                new ReportPageInfo(this, wizardObject, reportInfoHolder,typeof(TransformerTestReport_2)),
                new ReportPageInfo(this, wizardObject, reportInfoHolder,typeof(TransformerTestReport_3)),
            };
        }

  #region Data classes

    /// <summary>
    /// Wizard data built by CreateWizardData and returned to the caller.
    /// </summary>
    protected WizardData Wizard { get; set; }

    protected WizardApplianceCollection ApplDataSets { get; set; }

    protected WizardTable Table { get; set; }

    protected DataRow Row { get; set; }

    /// <summary>
    /// Entry point for building the report data. It chooses the focused node, creates its page
    /// object and fills its tables, then returns the assembled WizardData or throws a
    /// MessageBoxException when validation fails.
    /// </summary>
    public override WizardData CreateWizardData(RecursiveTreeViewdataCollection recursiveColl, IEnumerable<ITreeViewData> focusedTVDItems, string certName)
    {
        // Resets the state that FillTables accumulates. Without this, a second report from the
        // same plugin instance would carry over tab positions and counts, and could fail the
        // duplicate checks or pass the data check wrongly.
        M248HSide = 0;
        M248XSide = 0;
        XTabPositions.Clear();
        HTabPositions.Clear();
        MeasurementCount = 0;
        VectorList3Page.Clear();
        var focusedItems = focusedTVDItems.ToList();
        var count = 0;
        Wizard = new WizardData { ReportFilter = recursiveColl.ReportFilter, RecursiveTVDColl = recursiveColl };
        // Uses the first focused item when there is one, looked up by id in the recursive
        // collection. Otherwise it falls back to the first node of the collection.
        var focusedData = focusedItems.FirstOrDefault() != null
            ? recursiveColl.FindById(focusedItems.First().Id)
            : recursiveColl.List.First();
        FocusedData = focusedData;
        // Builds the page object and its header stored data. Only a TVDStructureObject node yields
        // a page object.
        var pageObject = CreateObjektWizardStructureData(FocusedData);
        Wizard.WizardStructureObjectList.Add(pageObject);
        pageObject.WizardData = Wizard;
        // Records the focused node as the certificate creator.
        Wizard.Header.CertificateCreatorId.Add(FocusedData.iTVD.Id);
        FillStructureCollection(focusedData, pageObject, ref count);
        FocusedData = focusedData;
        return Wizard;
    }

    /// <summary>
    /// Fills the page object's tables for a node with ObjectID 104 and then validates what
    /// FillTables collected. Any other node returns without adding tables or running the checks.
    /// </summary>
    protected virtual void FillStructureCollection(RecursiveTreeViewData recursiveData, WizardStructureObject pageObject, ref int count)
    {
        var treeViewData = recursiveData.iTVD;
        treeViewData.Children = recursiveData.TvdVisibleChildren;
        new TreeViewDataMask(treeViewData);
        if (treeViewData == null || treeViewData.ObjectID != 104) return;

        // Autotest children get their visible children assigned so the flattening step further
        // down can walk into them.
        foreach (var child in recursiveData.Children)
        {
            if (child.iTVD.GetType() == typeof(TVDAutotest))
                child.iTVD.Children = child.TvdVisibleChildren;
        }

        // Table 1 holds H-side values in columns 110 to 112, with 32 rows. TabPosition
        // auto-increments from 1, so row n has TabPosition n, and FillTables finds rows with
        // Select("TabPosition='n'").
        var table = new WizardTable { TableId = 1 };
        var tabColumn = table.Table.Columns.Add("TabPosition", typeof(int));
        tabColumn.ExtendedProperties.Add("Visible", false);
        tabColumn.AutoIncrement = true;
        tabColumn.AutoIncrementSeed = 1;
        tabColumn.ReadOnly = true;
        table.Table.Columns.Add("110");
        table.Table.Columns.Add("111");
        table.Table.Columns.Add("112");
        DataRow p;
        for (var index = 1; index <= 32; index++)
        {
            p = table.Table.NewRow();
            table.Table.Rows.Add(p);
        }
           pageObject.WizardObjectData.WizardTables.Add(table);

        // Table 2 holds X-side values in columns 118 to 120. It has only two rows, which is why X
        // tab positions above 2 are handled differently in FillTables.
        table = new WizardTable { TableId = 2 };
        WizardTable.addAutoIncrementColumn(table.Table);
        var xColumn = table.Table.Columns.Add("TabPosition", typeof(int));
        xColumn.ExtendedProperties.Add("Visible", false);
        xColumn.AutoIncrement = true;
        xColumn.AutoIncrementSeed = 1;
        table.Table.Columns.Add("118");
        table.Table.Columns.Add("119");
        table.Table.Columns.Add("120");
        for (var index = 1; index <= 2; index++)
        {
            p = table.Table.NewRow();
            table.Table.Rows.Add(p);
        }
        pageObject.WizardObjectData.WizardTables.Add(table);
        // Table 3 has two rows with columns 124 to 126.
        table = new WizardTable { TableId = 3 };
        WizardTable.addAutoIncrementColumn(table.Table);
        var hlColumn = table.Table.Columns.Add("TabPosition", typeof(int));
        hlColumn.ExtendedProperties.Add("Visible", false);
        hlColumn.AutoIncrement = true;
        hlColumn.AutoIncrementSeed = 1;
        table.Table.Columns.Add("124");
        table.Table.Columns.Add("125");
        table.Table.Columns.Add("126");
        for (var index = 1; index <= 2; index++)
        {
            p = table.Table.NewRow();
            table.Table.Rows.Add(p);
        }

        pageObject.WizardObjectData.WizardTables.Add(table);
        // Table 4 takes 146 measurements: columns 132 to 134 hold the two voltages and the ratio,
        // and columns 138 to 140 hold three results. It has 32 rows.
        table = new WizardTable { TableId = 4 };
        WizardTable.addAutoIncrementColumn(table.Table);
        var hColumn = table.Table.Columns.Add("TabPosition", typeof(int));
        hColumn.ExtendedProperties.Add("Visible", false);
        hColumn.AutoIncrement = true;
        hColumn.AutoIncrementSeed = 1;
        table.Table.Columns.Add("132");
        table.Table.Columns.Add("133");
        table.Table.Columns.Add("134");
        table.Table.Columns.Add("138");
        table.Table.Columns.Add("139");
        table.Table.Columns.Add("140");
        for (var index = 1; index <= 32; index++)
        {
            p = table.Table.NewRow();
            table.Table.Rows.Add(p);
        }

        pageObject.WizardObjectData.WizardTables.Add(table);
        // Table 6 has three rows with columns 141 to 143 and 147 to 149.
        table = new WizardTable { TableId = 6 };
        WizardTable.addAutoIncrementColumn(table.Table);
        var shColumn = table.Table.Columns.Add("TabPosition", typeof(int));
        shColumn.ExtendedProperties.Add("Visible", false);
        shColumn.AutoIncrement = true;
        shColumn.AutoIncrementSeed = 1;
        table.Table.Columns.Add("141");
        table.Table.Columns.Add("142");
        table.Table.Columns.Add("143");
        table.Table.Columns.Add("147");
        table.Table.Columns.Add("148");
        table.Table.Columns.Add("149");
        for (var index = 1; index <= 3; index++)
        {
            p = table.Table.NewRow();
            table.Table.Rows.Add(p);
        }
        pageObject.WizardObjectData.WizardTables.Add(table);

        // Adds the column captions and the parameter maxima for this node.
        AddResultsToStoredDataCollection(pageObject, recursiveData);
        
       var retVal = false;

               // Flattens Autotest nodes one level, so their children are processed in place of
               // the Autotest node itself. retVal becomes true if any measurement filled
               // something.
               foreach (var childdata  in  recursiveData.TvdVisibleChildren.SelectMany(c => c is TVDAutotest ? c.Children.AsEnumerable() : new []{c}).ToList())
               {
                   retVal |= FillTables(pageObject,  childdata);
               }

            // Different vector groups across 146 measurements: an empty group is stored for page 3
            // and a warning message is queued. The report still goes on.
            if (VectorList3Page.Distinct().Count() > 1)
            {
              SetVectorGroupPage3("", pageObject);
              Messages.Add(ResourceDealer.Properties.Messages.ReportPRIVATRANotSameGroupVector);
            }
        // Fails when nothing was filled or only one measurement was counted. For example, a single
        // 164 measurement leaves MeasurementCount at 1 and throws.
        if (!retVal || MeasurementCount <= 1)
          throw new MessageBoxException(ErrorMessages.ReportGeneratorNoData);
        // More than one 248 measurement on the same side cannot be placed in the tables.
        if (M248HSide > 1 || M248XSide > 1)
          throw new MessageBoxException(ErrorMessages.ReportGeneratorPRIVATRATooManyDataOnXOrHSide + "\r\n" + ErrorMessages.DataShouldReorganized);
        // Exact duplicates, such as "164.3" recorded twice, mean two measurements target the same
        // row.
        if (XTabPositions.GroupBy(x => x).Any(g => g.Count() > 1) || HTabPositions.GroupBy(x => x).Any(g => g.Count() > 1))
          throw new MessageBoxException(ErrorMessages.ReportGeneratorPRIVATRADobleTabPositions + "\r\n" + ErrorMessages.DataShouldReorganized);

        // When a 248 measurement contributed, the object id before the dot is ignored. For
        // example, "164.3" and "248.3" both reduce to ".3", so the same tab position filled by two
        // measurement types also throws. Only the X list is checked when it has a 248 entry; the H
        // list is checked only otherwise.
        if (XTabPositions.Any(x => x.StartsWith("248")))
        {
          if (XTabPositions.Select(value => new { value, index = value.IndexOf(".", StringComparison.Ordinal) }).Select(c => c.index >= 0 ? c.value.Substring(c.index) : c.value).ToList().GroupBy(c => c).Any(c => c.Count() > 1))
            throw new MessageBoxException(ErrorMessages.ReportGeneratorPRIVATRADobleTabPositions + "\r\n" + ErrorMessages.DataShouldReorganized);
        }
        else if (HTabPositions.Any(x => x.StartsWith("248")))
        {
          if (HTabPositions.Select(value => new { value, index = value.IndexOf(".", StringComparison.Ordinal) }).Select(c => c.index >= 0 ? c.value.Substring(c.index) : c.value).ToList().GroupBy(c => c).Any(c => c.Count() > 1))
            throw new MessageBoxException(ErrorMessages.ReportGeneratorPRIVATRADobleTabPositions + "\r\n" + ErrorMessages.DataShouldReorganized);
        }
        
    }

        /// <summary>
        /// Adds the column captions (stored ids 107 to 109 and 115 to 117) that match the kind of
        /// data present. It then adds the maxima of three parameters across the node's 164 and 248
        /// data.
        /// </summary>
        protected virtual void AddResultsToStoredDataCollection(IWizardObject objekt, RecursiveTreeViewData data)
        {
            StoredData stored;
            var collection = new List<RowDataValueObject>();
            // When a 164 function is present, the captions come from results 340 to 345, the same
            // results that FillTables writes into columns 110 to 112 and 118 to 120.
            if (WizardDataHelper.FunctionExists(data, 164))
            {
                        objekt.WizardObjectData.WizardStoredData.Add(new StoredData(107, InterLayer.InterLayer.IntLayer.MeasurementResults.GetById(340).GetCaption(MlReport.Language, false)));
                        objekt.WizardObjectData.WizardStoredData.Add(new StoredData(108, InterLayer.InterLayer.IntLayer.MeasurementResults.GetById(341).GetCaption(MlReport.Language, false)));
                        objekt.WizardObjectData.WizardStoredData.Add(new StoredData(109, InterLayer.InterLayer.IntLayer.MeasurementResults.GetById(342).GetCaption(MlReport.Language, false)));
                        objekt.WizardObjectData.WizardStoredData.Add(new StoredData(115, InterLayer.InterLayer.IntLayer.MeasurementResults.GetById(343).GetCaption(MlReport.Language, false)));
                        objekt.WizardObjectData.WizardStoredData.Add(new StoredData(116, InterLayer.InterLayer.IntLayer.MeasurementResults.GetById(344).GetCaption(MlReport.Language, false)));
                        objekt.WizardObjectData.WizardStoredData.Add(new StoredData(117, InterLayer.InterLayer.IntLayer.MeasurementResults.GetById(345).GetCaption(MlReport.Language, false)));
            }
            else
            {
                // Without 164 data, the captions depend on which 248 results carry values. Results
                // 613 to 615 match stream definition 145, and 619 to 621 match stream 146 in
                // fillrelevantdictionay.
                var rowDataValueObjects = WizardDataHelper.GetRowDataValueObject(data, 248, null, 613);
                if (rowDataValueObjects.Count > 0 && rowDataValueObjects.Any(c => !string.IsNullOrEmpty(c.ResultValue)))
                {
                        objekt.WizardObjectData.WizardStoredData.Add(new StoredData(107, InterLayer.InterLayer.IntLayer.MeasurementResults.GetById(613).GetCaption(MlReport.Language, false)));
                        objekt.WizardObjectData.WizardStoredData.Add(new StoredData(108, InterLayer.InterLayer.IntLayer.MeasurementResults.GetById(614).GetCaption(MlReport.Language, false)));
                        objekt.WizardObjectData.WizardStoredData.Add(new StoredData(109, InterLayer.InterLayer.IntLayer.MeasurementResults.GetById(615).GetCaption(MlReport.Language, false)));
                }
                else
                {
                        objekt.WizardObjectData.WizardStoredData.Add(new StoredData(107, InterLayer.InterLayer.IntLayer.MeasurementResults.GetById(619).GetCaption(MlReport.Language, false)));
                        objekt.WizardObjectData.WizardStoredData.Add(new StoredData(108, InterLayer.InterLayer.IntLayer.MeasurementResults.GetById(620).GetCaption(MlReport.Language, false)));
                        objekt.WizardObjectData.WizardStoredData.Add(new StoredData(109, InterLayer.InterLayer.IntLayer.MeasurementResults.GetById(621).GetCaption(MlReport.Language, false)));
                }

                // Same choice for the second group of captions: 616 to 618 match stream 147, and
                // 622 to 624 match stream 148.
                rowDataValueObjects = WizardDataHelper.GetRowDataValueObject(data, 248, null, 616);
                if (rowDataValueObjects.Count > 0 && rowDataValueObjects.Any(c => !string.IsNullOrEmpty(c.ResultValue)))
                {
                        objekt.WizardObjectData.WizardStoredData.Add(new StoredData(115, InterLayer.InterLayer.IntLayer.MeasurementResults.GetById(616).GetCaption(MlReport.Language, false)));
                        objekt.WizardObjectData.WizardStoredData.Add(new StoredData(116, InterLayer.InterLayer.IntLayer.MeasurementResults.GetById(617).GetCaption(MlReport.Language, false)));
                        objekt.WizardObjectData.WizardStoredData.Add(new StoredData(117, InterLayer.InterLayer.IntLayer.MeasurementResults.GetById(618).GetCaption(MlReport.Language, false)));
                }
                else
                {
                    objekt.WizardObjectData.WizardStoredData.Add(new StoredData(115, InterLayer.InterLayer.IntLayer.MeasurementResults.GetById(622).GetCaption(MlReport.Language, false)));
                    objekt.WizardObjectData.WizardStoredData.Add(new StoredData(116, InterLayer.InterLayer.IntLayer.MeasurementResults.GetById(623).GetCaption(MlReport.Language, false)));
                    objekt.WizardObjectData.WizardStoredData.Add(new StoredData(117, InterLayer.InterLayer.IntLayer.MeasurementResults.GetById(624).GetCaption(MlReport.Language, false)));
                }
            }
                // The list is cleared before each parameter so that maxima from different
                // parameters never mix.
                collection.Clear();
                collection.AddRange(WizardDataHelper.GetRowDataValueObject(data, 248, 325, null));
                if (collection.Count > 0)
                {
                    // Stored 113 comes only from parameter 325 of 248 data and keeps its unit.
                    // Stored 114 and 160 below are written without a unit.
                    stored = new StoredData(113, ReportUtils.GetMaxParameter(CertificateDefinition.WizardParameters.GetById(113), collection).ToString());
                   objekt.WizardObjectData.WizardStoredData.Add(stored);
                }

                collection.Clear();
                // Stored 114 takes the maximum of parameter 416 across both 164 and 248 data.
                collection.AddRange(WizardDataHelper.GetRowDataValueObject(data, 164, 416, null));
                collection.AddRange(WizardDataHelper.GetRowDataValueObject(data, 248, 416, null));
                if (collection.Count > 0)
                {
                    stored = new StoredData(114, ReportUtils.GetMaxParameter(CertificateDefinition.WizardParameters.GetById(114), collection).ToStringWithoutUnit());
                   objekt.WizardObjectData.WizardStoredData.Add(stored);
                }

                collection.Clear();
                // Stored 160 takes the maximum of parameter 415 across both measurement types.
                collection.AddRange(WizardDataHelper.GetRowDataValueObject(data, 164, 415, null));
                collection.AddRange(WizardDataHelper.GetRowDataValueObject(data, 248, 415, null));
                if (collection.Count > 0)
                {
                    stored = new StoredData(160, ReportUtils.GetMaxParameter(CertificateDefinition.WizardParameters.GetById(160), collection).ToStringWithoutUnit());
                   objekt.WizardObjectData.WizardStoredData.Add(stored);
                   
                }
            } 
        /// <summary>
        /// Writes one measurement into the page's tables and stored data, and updates the shared
        /// tab-position lists, counters and vector groups. It returns true only when the
        /// measurement was placed; any other ObjectID returns false.
        /// </summary>
        protected bool FillTables(WizardStructureObject pageObject, ITreeViewData viewdata)
        {
            int fiTabPosition;
            var returnValue = false;

            var hVals = new List<RowDataValueObject>();
            var xVals = new List<RowDataValueObject>();

            var showAllMeasurementObject = new ShowAllMeasurementObject();
                 switch (viewdata.ObjectID)
                {
                    // Object 146 fills table 4. The measurement is skipped entirely when parameter
                    // 221 (tab position) does not parse as an integer.
                    case 146:
                        var hl = pageObject.WizardObjectData.WizardTables.FirstOrDefault(x => x.TableId == 4);
                        var analysisHldObject = new MeasurementInterlayerObject(viewdata);
                        if (int.TryParse(analysisHldObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 221)?.Value.Value.ToString(), out fiTabPosition))
                        {
                            // A stored 114 entry is added for every such measurement, so several
                            // entries can exist.
                            pageObject.WizardObjectData.WizardStoredData.Add(new StoredData(114, DatasourceHelper.ValueToCaption(analysisHldObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 416) ?.Value)));
                            HTabPositions.Add($"{viewdata.ObjectID}.{fiTabPosition}");
                            var measurementMethod = analysisHldObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 191)?.Value.Value.ToString();
                            var high = analysisHldObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 192)?.Value.Value.ToString();
                            var low = analysisHldObject.RowDataSets.Parameters.FirstOrDefault(x=>x.ObjectId == 349)?.Value.Value.ToString();
                            var phaseCorrection = analysisHldObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 350)?.Value.Value.ToString();
                            var isSinglePhaseCorrection = analysisHldObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 350)?.Value.Value.ToString();
                            // Row n of table 4 is the row whose auto-incremented TabPosition
                            // equals n.
                            var internalRow = hl.Table.Select($"TabPosition='{fiTabPosition}'")?.FirstOrDefault();
                            // Scales the voltage ratio by the vector group in parameter 209; see
                            // GetFactor.
                            var factor = GetFactor( analysisHldObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 209)?.Value.Value);

                            internalRow["132"] = new StoredValue(analysisHldObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 191)?.Value.Value.ToString()).ToStringWithoutUnit();
                            internalRow["133"] = new StoredValue(analysisHldObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 192)?.Value.Value.ToString()).ToStringWithoutUnit();
                            // Ratio = column 132 / column 133 × factor, shown with up to three
                            // decimals. For example, 20000 / 400 with group "D-y" gives 50 ×
                            // 0.57735 = 28.868.
                            internalRow["134"] = $"{Convert.ToDouble(internalRow["132"])/ Convert.ToDouble(internalRow["133"]) * factor:0.###}";
                            internalRow["138"] = new StoredValue(analysisHldObject.RowDataSets.Results.FirstOrDefault(x => x.ObjectId == 349)?.Value.Value.ToString()).ToStringWithoutUnit();
                            internalRow["139"] = new StoredValue(analysisHldObject.RowDataSets.Results.FirstOrDefault(x => x.ObjectId == 350)?.Value.Value.ToString()).ToStringWithoutUnit();
                            internalRow["140"] = new StoredValue(analysisHldObject.RowDataSets.Results.FirstOrDefault(x => x.ObjectId == 351)?.Value.Value.ToString()).ToStringWithoutUnit();
                            // The first instrument reported is stored under ids 155 to 157.
                            var instrument = viewdata.GetInstrumentInfo()?.FirstOrDefault();
                            if (instrument != null)
                            {
                                pageObject.WizardObjectData.WizardStoredData.Add(new StoredData(155, ManufacturerElsalix));
                                addStoredData(CertificateDefinition.WizardParameters.GetById(156), pageObject.WizardObjectData.WizardStoredData, instrument.Name + " " + instrument.MIName);
                                addStoredData(CertificateDefinition.WizardParameters.GetById(157), pageObject.WizardObjectData.WizardStoredData, instrument.Serial);
                            }
                            // Gathers the captions of parameters 203 to 208. The non-empty ones go
                            // into VectorList3Page for the consistency check, and the first
                            // non-empty one becomes the page 3 vector group.
                            var vectorList = new List<string>();
                            vectorList.Add(analysisHldObject.RowDataSets.Parameters.FirstOrDefault(x=>x.ObjectId == 203)?.Value.Caption);
                            vectorList.Add(analysisHldObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 204)?.Value.Caption);
                            vectorList.Add(analysisHldObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 205)?.Value.Caption);
                            vectorList.Add(analysisHldObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 206)?.Value.Caption);
                            vectorList.Add(analysisHldObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 207)?.Value.Caption);
                            vectorList.Add(analysisHldObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 208)?.Value.Caption);
                            VectorList3Page.AddRange(vectorList.Where(x=>!string.IsNullOrEmpty(x)));
                            if (vectorList.Count>0) SetVectorGroupPage3(vectorList.Where(x => !string.IsNullOrEmpty(x)).FirstOrDefault(), pageObject);
                              

                            MeasurementCount++;
                            returnValue = true;
                        }
                        break;
                    // Object 164 fills table 1 (H side) or table 2 (X side). Parameter 221 must
                    // parse as the tab position.
                    case 164:
                        var pedfHTable = pageObject.WizardObjectData.WizardTables.FirstOrDefault(x => x.TableId == 1);
                        var pedfXTable = pageObject.WizardObjectData.WizardTables.FirstOrDefault(x => x.TableId == 2);
                        var pedfObject = new MeasurementInterlayerObject(viewdata);
                        if (int.TryParse(pedfObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 221)?.Value.Value.ToString(), out var tabPosition))
                        {
                            pageObject.WizardObjectData.WizardStoredData.Add(new StoredData(114, DatasourceHelper.ValueToCaption(pedfObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 416)?.Value)));
                            var sideRow = pedfObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 223);
                            // Parameter 223 selects the side. "H" and "Both" write to table 1, and
                            // any other value writes to table 2.
                            if (sideRow?.Value.Value.ToString() == "H" || sideRow?.Value.Value.ToString() == "Both")
                            {
                                HTabPositions.Add($"{viewdata.ObjectID}.{tabPosition}");
                                if (sideRow?.Value.ToString() == "Both")
                                    XTabPositions.Add($"{viewdata.ObjectID}.{tabPosition}");
                                var hRow = pedfHTable.Table.Select($"TabPosition='{tabPosition}'")?.FirstOrDefault();
                                // The first measurement written to a tab position wins. A later
                                // one leaves the switch here, so it adds no instrument, vector
                                // group or count and returns false. Its position was already
                                // recorded above, so the duplicate check still catches it.
                                if (!string.IsNullOrEmpty(hRow["110"]?.ToString())) break;
                                hRow["110"] = new StoredValue(pedfObject.RowDataSets.Results.FirstOrDefault(x => x.ObjectId == 340)?.Value.Value.ToString()).ToStringWithoutUnit();
                                hRow["111"] = new StoredValue(pedfObject.RowDataSets.Results.FirstOrDefault(x => x.ObjectId == 341)?.Value.Value.ToString()).ToStringWithoutUnit();
                                hRow["112"] = new StoredValue(pedfObject.RowDataSets.Results.FirstOrDefault(x => x.ObjectId == 342)?.Value.Value.ToString()).ToStringWithoutUnit();
                            }
                            else
                            {
                                // Table 2 has only rows 1 and 2. A higher X position skips the
                                // measurement before anything is recorded.
                                if (tabPosition > 2) break;
                                XTabPositions.Add($"{viewdata.ObjectID}.{tabPosition}");
                                var xRow = pedfXTable.Table.Select($"TabPosition='{tabPosition}'")?.FirstOrDefault();
                                xRow["118"] = new StoredValue(pedfObject.RowDataSets.Results.FirstOrDefault(x => x.ObjectId == 343)?.Value.Value.ToString()).ToStringWithoutUnit();
                                xRow["119"] = new StoredValue(pedfObject.RowDataSets.Results.FirstOrDefault(x => x.ObjectId == 344)?.Value.Value.ToString()).ToStringWithoutUnit();
                                xRow["120"] = new StoredValue(pedfObject.RowDataSets.Results.FirstOrDefault(x => x.ObjectId == 345)?.Value.Value.ToString()).ToStringWithoutUnit();
                            }

                            // The instrument is stored under ids 127 to 129, the same ids the 248
                            // branch uses.
                            var pedfInstrument = viewdata.GetInstrumentInfo()?.FirstOrDefault();
                            if (pedfInstrument != null)
                            {
                                pageObject.WizardObjectData.WizardStoredData.Add(new StoredData(127, ManufacturerElsalix));
                                addStoredData(CertificateDefinition.WizardParameters.GetById(128), pageObject.WizardObjectData.WizardStoredData, pedfInstrument.Name + " " + pedfInstrument.MIName);
                                addStoredData(CertificateDefinition.WizardParameters.GetById(129), pageObject.WizardObjectData.WizardStoredData, pedfInstrument.Serial);
                            }
                            // The vector group is set only when no non-empty stored 152 is found.
                            // The 248 branch writes stored 152, so a 248 measurement processed
                            // earlier takes precedence.
                            if (string.IsNullOrEmpty(pageObject.WizardObjectData.WizardStoredData.GetById(152)?.Value))
                            {
                                var vectorList = new List<string>();
                                vectorList.Add(pedfObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 203)?.Value.Caption);
                                vectorList.Add(pedfObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 204)?.Value.Caption);
                                vectorList.Add(pedfObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 205)?.Value.Caption);
                                vectorList.Add(pedfObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 206)?.Value.Caption);
                                vectorList.Add(pedfObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 207)?.Value.Caption);
                                vectorList.Add(pedfObject.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 208)?.Value.Caption);
                                if(vectorList.Count>0)SetVectorGroupPage3(vectorList.FirstOrDefault(x=> !string.IsNullOrEmpty(x)), pageObject);
                            }
                            MeasurementCount++;
                            returnValue = true;
                        }
                        break;
                    // Object 248 reads its values from graph 34 rather than from single results.
                    // Without that graph it returns false.
                    case 248:
                        var hs = pageObject.WizardObjectData.WizardTables.FirstOrDefault(x => x.TableId == 1);
                        var xs = pageObject.WizardObjectData.WizardTables.FirstOrDefault(x => x.TableId == 2);
                        var analysisHl2Object = new MeasurementInterlayerObject(viewdata);
                       
                        // Stored 114 is added even when the graph is missing.
                        pageObject.WizardObjectData.WizardStoredData.Add(new StoredData(114, DatasourceHelper.ValueToCaption(analysisHl2Object.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 416) ?.Value)));

                        var graphRow = analysisHl2Object.RowDataSets.Graphs.FirstOrDefault(x => x.ObjectId == 34);
                        if (graphRow != null)
                        {
                            Graph graphObject2 = new Graph(graphRow.Xml, true);
                            var measurementSide =
                                analysisHl2Object.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 222) ?.Value.Value.ToString();

                            // Parameter 222 selects the side. "H side" and "Both" write graph rows
                            // into table 1 and count toward M248HSide; "Both" also counts toward
                            // M248XSide and records the rows as X positions.
                            if (measurementSide == "H side" || measurementSide == "Both")
                            {
                                M248HSide++;
                                if (measurementSide == "Both")
                                {
                                    M248XSide++;
                                }
                                MDataTable.Clean(hs.Table);
                                var rows = fillrelevantdictionay(hs, new[] { "110", "111", "112" }, ref graphObject2);
                                rows.ForEach(dr => HTabPositions.Add($"{viewdata.ObjectID}.{Convert.ToInt32(dr["TabPosition"])}"));
                                if (measurementSide == "Both") rows.ForEach(dr => XTabPositions.Add($"{viewdata.ObjectID}.{Convert.ToInt32(dr["TabPosition"])}"));
                            }
                            else
                            {
                                // For other sides, parameter 390 must parse as an X position, or
                                // the measurement is skipped and returns false.
                                if (!int.TryParse(analysisHl2Object.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 390)?.Value.Value.ToString(), out var xPosition))
                                    break;
                                M248XSide++;
                                // X positions above 2 do not fit table 2, so the graph rows go
                                // into table 1's columns but are recorded as X positions.
                                if (xPosition > 2)
                                {
                                    MDataTable.Clean(hs.Table);
                                    fillrelevantdictionay(hs, new[] { "110", "111", "112" }, ref graphObject2).ForEach(dr => XTabPositions.Add($"{viewdata.ObjectID}.{Convert.ToInt32(dr["TabPosition"])}"));
                                }
                                else
                                {
                                    // Finds the index of the tab-position axis (result 529) in the
                                    // first stream and records it under this object id.
                                    var axisList =
                                        graphObject2.GraphStreams.FirstOrDefault().StreamDefinition.StreamAxes.FindIndex(x =>
                                            (x.AssociatedObject as MeasurementResult)?.Id == 529);
                                    XTabPositions.Add($"{viewdata.ObjectID}.{axisList}");
                                    fillrelevantdictionay(xs, new[] { "118", "119", "120" }, ref graphObject2).ForEach(dr => XTabPositions.Add($"{viewdata.ObjectID}.{Convert.ToInt32(dr["TabPosition"])}"));
                                }
                            }

                            var instrument4 = viewdata.GetInstrumentInfo()?.FirstOrDefault();
                            if (instrument4 != null)
                            {
                                pageObject.WizardObjectData.WizardStoredData.Add(new StoredData(127, ManufacturerElsalix));
                                addStoredData(CertificateDefinition.WizardParameters.GetById(128), pageObject.WizardObjectData.WizardStoredData, instrument4.Name + " " + instrument4.MIName);
                                addStoredData(CertificateDefinition.WizardParameters.GetById(129), pageObject.WizardObjectData.WizardStoredData, instrument4.Serial);
                            }
                            // Unlike the 146 and 164 branches, this stores the first non-empty
                            // caption directly under 152 and 95. It does not add to
                            // VectorList3Page, so 248 groups are left out of the consistency
                            // check.
                            var vectorList = new List<string>();
                            vectorList.Add(analysisHl2Object.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 203)?.Value.Caption);
                            vectorList.Add(analysisHl2Object.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 204)?.Value.Caption);
                            vectorList.Add(analysisHl2Object.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 205)?.Value.Caption);
                            vectorList.Add(analysisHl2Object.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 206)?.Value.Caption);
                            vectorList.Add(analysisHl2Object.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 207)?.Value.Caption);
                            vectorList.Add(analysisHl2Object.RowDataSets.Parameters.FirstOrDefault(x => x.ObjectId == 208)?.Value.Caption);
                            if (vectorList.Count > 0)
                            {
                                var vectorGroup = new StoredData(152, vectorList.FirstOrDefault(x => !string.IsNullOrEmpty(x)));
                                pageObject.WizardObjectData.WizardStoredData.Add(vectorGroup);
                                vectorGroup = new StoredData(95, vectorList.FirstOrDefault(x => !string.IsNullOrEmpty(x)));
                                pageObject.WizardObjectData.WizardStoredData.Add(vectorGroup);
                            }
                            returnValue = true;
                        }

                        break;
                }

            return returnValue;
        }

        /// <summary>
        /// Copies each graph row that has a tab position into the table row with that TabPosition
        /// and returns the rows it touched. streamDefinitions maps a stream definition id to its
        /// axis result ids: the first is the tab position (529), and the next three are written to
        /// the three given columns in order.
        /// </summary>
        private List<DataRow> fillrelevantdictionay(WizardTable table, IEnumerable<string> columns, ref Graph graphObject2)
        {
            var streamDefinitions = new Dictionary<int, int[]>();
            streamDefinitions.Add(145, new[] { 529, 613, 614, 615 });
            streamDefinitions.Add(146, new[] { 529, 619, 620, 621 });
            streamDefinitions.Add(147, new[] { 529, 616, 617, 618 });
            streamDefinitions.Add(148, new[] { 529, 622, 623, 624 });

            var ret = new List<DataRow>();
                                DataRow datarow2;
                                // Stream definitions 131 and 132 are logged as an error, and the
                                // loop stops after the first row with a tab value.
                                var validStreamDefinitions = new List<int> { 131, 132 };

                                var stream = graphObject2.GraphStreams.FirstOrDefault();

                                // Index of the tab-position axis in the first graph stream, used
                                // to read each row's tab value.
                                var streamDefinitionIndex =
                                    stream.StreamDefinition.StreamAxes.FindIndex(x =>
                                        (x.AssociatedObject as MeasurementResult)?.Id == streamDefinitions[145][0]);

                                // Each value array is one graph row. Rows whose tab cell is empty
                                // are ignored.
                                foreach (var values in stream.Values.Cast<Array>())
                                {
                                    if (!string.IsNullOrEmpty((values.GetValue(streamDefinitionIndex) as StoredValue)?.ToString()))
                                    {
                                            // Looks up the table row by the tab cell's text. For
                                            // example, a cell showing 3 selects row 3.
                                            var dataRows = table.Table.Select("TabPosition='" + (values.GetValue(streamDefinitionIndex) as StoredValue)?.ToString() + "'");
                                            datarow2 = dataRows?.FirstOrDefault();
                                            ret.Add(datarow2);

                                        // For 131 and 132, the row is added to the result before
                                        // the loop ends, but none of its columns are written.
                                        if (validStreamDefinitions.Contains(stream.StreamDefinition.Id))
                                        {
                                            MLogger.WriteError("Using deprecated streams! Delete padfx immediately!", true);
                                            break;
                                        }
                                        // Column i takes the axis whose result id is
                                        // streamDefinitions[id][i + 1]. For stream 146, results
                                        // 619, 620 and 621 go into the three columns. Any stream
                                        // id other than 145 to 148 makes the dictionary lookup
                                        // throw KeyNotFoundException.
                                        for (var i = 0; i < 3; i++)
                                        {
                                            var axisList =
                                                stream.StreamDefinition.StreamAxes.FindIndex(x =>
                                                    (x.AssociatedObject as MeasurementResult)?.Id == streamDefinitions[stream.StreamDefinition.Id][i+1]);
                                            datarow2[columns.ElementAt(i)] = (values.GetValue(axisList) as StoredValue)?.ToStringWithoutUnit();
                                        }
                                        // Counts once per graph row, so a single 248 graph with
                                        // two tab rows already satisfies the more-than-one check.
                                        MeasurementCount++;
                                    }
                                }

                                return ret;
        }

        /// <summary>
        /// Maps a vector group text to the factor applied to the voltage ratio. Non-string or
        /// unlisted values give 1. For example, "D-y" gives 1/√3 ≈ 0.577, "Y-d" gives √3 ≈ 1.732,
        /// and "Y-z" gives 2/3·√3 ≈ 1.155.
        /// </summary>
        private double GetFactor(object value)
        {
            var factor = 1.0;
            switch (value as string)
            {
                case "D-d":
                    factor = 1;
                    break;
                case "D-y":
                case "D-yn":
                    factor = 1 / SSQRT3;
                    break;
                case "D-z":
                case "D-zn":
                    factor = 1.0 / 3.0;
                    break;
                case "Y-y":
                case "Y-yn":
                case "Y-ny":
                case "YN-yn":
                    factor = 1;
                    break;
                case "Y-d":
                case "YN-d":
                    factor = SSQRT3;
                    break;
                case "Y-z":
                case "Y-zn":
                    factor = 2.0 / 3.0 * SSQRT3;
                    break;
            }

            return factor;
        }
        /// <summary>
        /// Stores the same vector group value under both stored ids 150 and 131. An empty string is
        /// passed when the groups disagree.
        /// </summary>
        private void SetVectorGroupPage3(string groupValue, WizardStructureObject pageObject)
        { 
          var stored = new StoredData(150, groupValue);
          pageObject.WizardObjectData.WizardStoredData.Add(stored);

          stored = new StoredData(131, groupValue);
          pageObject.WizardObjectData.WizardStoredData.Add(stored);
        }
        /// <summary>
        /// Turns a TVDStructureObject node into a page object carrying its own parameters, those of
        /// related nodes, and the column captions. Any other node type yields null.
        /// </summary>
        protected virtual WizardStructureObject CreateObjektWizardStructureData(RecursiveTreeViewData treeViewData)
        {
            if (treeViewData.iTVD.GetType() == typeof(TVDStructureObject))
            {
                var pageObject = new WizardStructureObject
                {
                    Id = treeViewData.iTVD.Id,
                    MainWizardStructureObjectId = treeViewData.iTVD.Id,
                    ObjectID = treeViewData.iTVD.ObjectID,
                    Name = treeViewData.iTVD.Name,
                    ParentId = treeViewData.iTVD.ParentID
                };
                // Parameters are read only when the node's element holds the parameters value.
                if (treeViewData.iTVD.Element.Element(MStructure.Parameters.StringValue) != null)
                {
                    var coll = ParameterHelper.getParameterCollection(new SelectedObject {TvData = treeViewData.iTVD, ShownObjectDefinition = InterLayer.InterLayer.IntLayer.StructureObjects.GetById(treeViewData.iTVD.ObjectID)}, false);
                    addPropertiesToStoredDataCollection(pageObject.WizardObjectData.WizardStoredData, coll);
                    var parent = treeViewData.Parent;
                    // Walks up to the nearest ancestor with ObjectID 1, or to the root when there
                    // is none.
                    while (parent != null && parent.iTVD.ObjectID != 1)
                    {
                        parent = parent.Parent;
                    }
                    // For an ObjectID 2 node with such an ancestor, the ancestor's parameters are
                    // added too, and the ancestor becomes the main structure object.
                    if (parent != null && pageObject.ObjectID == 2)
                    {
                        coll = ParameterHelper.getParameterCollection(new SelectedObject
                        {
                            TvData = parent.iTVD, ShownObjectDefinition = InterLayer.InterLayer.IntLayer.StructureObjects.GetById(parent.iTVD.ObjectID)}, false);
                        addPropertiesToStoredDataCollection(pageObject.WizardObjectData.WizardStoredData, coll);
                        pageObject.MainWizardStructureObjectId = parent.Id;
                    }

                    // A parameter collection is built for every child, but only children with
                    // ObjectID 2 add theirs to the stored data.
                    foreach (var child in treeViewData.Children)
                    {
                        coll = ParameterHelper.getParameterCollection(new SelectedObject { TvData = child.iTVD, ShownObjectDefinition = InterLayer.InterLayer.IntLayer.StructureObjects.GetById(child.iTVD.ObjectID)}, false);
                        if (child.iTVD.ObjectID == 2) addPropertiesToStoredDataCollection(pageObject.WizardObjectData.WizardStoredData, coll);
                    }
                }

                // Visible children are assigned before the result lookup, the same order
                // FillStructureCollection uses before its own lookup.
                treeViewData.iTVD.Children = treeViewData.TvdVisibleChildren;
                AddResultsToStoredDataCollection(pageObject, treeViewData);

                return pageObject;
            }
            return null;
        }
#endregion

  }
}
