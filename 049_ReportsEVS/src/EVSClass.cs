/*
 * Builds the wizard data for an EVSE report from a tree of structure objects, single tests, visual
 * inspections and test sequences. CreateWizardData starts at the focused tree node and climbs to
 * the enclosing EVSE node. It then calls FillStructureCollection, which walks that subtree
 * recursively, writing appliance properties through fillTables and one row per test through
 * fillTableWithMeasurment into the DataSet held in applDataSets. A running group number is
 * threaded through the walk: fillTableWithMeasurment returns it, and recursive
 * FillStructureCollection calls hand it back through the childGroupValue field, so groups are
 * numbered in tree order. createDataSet must run before the walk, because every fill method writes
 * into its Appliances and Measurements tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.Common.Statuses;
using InterLayer.CommonUIElements.Controls;
using InterLayer.Core;
using InterLayer.DBParameters.DataSets.StructureObjects;
using InterLayer.Measurements.DataSets.Inspections;
using InterLayer.Wizard.WizardParameters;
using InterLayer.LanguageSupport;
using Manager.AppUtility;
using Manager.Database;
using Manager.Database.DataSets;
using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;
using Manager.Database.ParameterSets;
using Reports.Components;
using ResourceDealer.Properties;
using WData;
using WData.Exceptions;
using WData.Interfaces;

namespace Reports.EVS
{
    /// <summary>
    /// Abstract report plugin that gathers everything for one EVSE node. The three virtual hooks at
    /// the end throw NotSupportedException, so a derived class that calls them must override them.
    /// </summary>
    public abstract class EVSClass : ReportPlugin
    {

        #region Konstanten

        /// <summary>
        /// ObjectID values of structure object types, compared against ITreeViewData.ObjectID
        /// throughout the class. EVSE is the only one that ends the upward searches in
        /// CreateWizardData and fillTableWithMeasurment.
        /// </summary>
        public const int LEVEL_1 = 113;
        public const int LEVEL_2 = 115;
        public const int LEVEL_3 = 117;
        public const int EVSE = 118;
        public const int EVSE_AC = 152;
        public const int EVSE_CCS = 153;
        public const int EVSE_CHADEMO = 154;

        /// <summary>
        /// Child structure types whose parameters and tests are collected inside the loop of
        /// FillStructureCollection. EVSE itself is left out because it is handled at the top of
        /// that method, so no node is processed twice when the recursion descends into it.
        /// </summary>
        private readonly int[] objectIds = new int[]
                                           {
                                               LEVEL_1, LEVEL_2,
                                               LEVEL_3, EVSE_AC,
                                               EVSE_CCS, EVSE_CHADEMO
                                           };

        /// <summary>
        /// ObjectIDs at which CreateWizardData refuses to search upwards for an EVSE and throws
        /// instead.
        /// </summary>
        private readonly int[] parentIds = new int[]
                                           {
                                               0,
                                               1,
                                               2,
                                               9,
                                               10
                                           };

        /// <summary>
        /// The EVSE family. A focused node of one of these types is used as the report root without
        /// any climbing, and the upward search stops at the first ancestor of one of these types.
        /// </summary>
        private readonly HashSet<int> evseSoIds = new HashSet<int>()
                                                  {
                                                      EVSE, EVSE_AC,
                                                      EVSE_CCS, EVSE_CHADEMO
                                                  };

        protected EVSClass() : base()
        {
        }

        #endregion

        #region Datenstruktur

        /// <summary>
        /// Result object being built by CreateWizardData; it is also passed to the exceptions
        /// thrown there.
        /// </summary>
        protected WizardData wizard;

        /// <summary>
        /// Per-report DataSet with Appliances and Measurements tables. It is replaced on each
        /// CreateWizardData call and filled by every fill method.
        /// </summary>
        private WizardApplianceCollection? applDataSets;

        /// <summary>
        /// Carries the group number out of a recursive FillStructureCollection call, since that
        /// method returns void. The caller stores its value here before recursing and reads it back
        /// afterwards.
        /// </summary>
        private int childGroupValue;

        /// <summary>
        /// Resolves the focused node to its EVSE root and records whether a single test, an
        /// inspection or a test sequence was focused, so that only that item is reported. It then
        /// fills the tables, prunes appliances that have no tests and stores instrument and title
        /// data on one page object.
        /// </summary>
        public override WizardData CreateWizardData(RecursiveTreeViewdataCollection recursiveColl,
                                                    IEnumerable<ITreeViewData> focusedTVD, string certName)
        {
            this.wizard = new WizardData() { ReportFilter = recursiveColl.ReportFilter, RecursiveTVDColl = recursiveColl };

            // "-1" means no filter; fillTableWithMeasurment then reports every item of that kind.
            var measID = "-1";
            var autotstID = "-1";
            var visinpID = "-1";

            try
            {
                // Only the first focused node is used, and an empty sequence throws from First().
                var recData = recursiveColl.FindById(focusedTVD.First().Id);
                // A node of an EVSE-family type skips the whole block and becomes the report root
                // as it is.
                if (recData.iTVD is TVDStructureObject &&
                    !this.evseSoIds.Contains(recData.iTVD.ObjectID))
                {
                    // falls Kind eine TD -> Mess-ID = Kind,  Parent = Ebene
                    if (recData.iTVD is TVDMeasurement)
                    {
                        // A focused single test remembers its id and moves up one level. If that
                        // level is a test sequence, its id is kept too, and the search continues
                        // from the sequence's parent.
                        measID = recData.Id;
                        recData = recData.Parent;
                        if (recData.iTVD is TVDAutotest)
                        {
                            autotstID = recData.Id;
                            recData = recData.Parent;
                        }
                    }
                    else if (recData.iTVD is TVDInspection)
                    {
                        // Same handling for a focused visual inspection, whose id goes into
                        // visinpID instead of measID.
                        visinpID = recData.Id;
                        recData = recData.Parent;
                        if (recData.iTVD is TVDAutotest)
                        {
                            autotstID = recData.Id;
                            recData = recData.Parent;
                        }
                    }
                    else if (recData.iTVD is TVDAutotest)
                    {
                        autotstID = recData.Id;
                        recData = recData.Parent;
                    }

                    // Example: a focused test under a port node climbs port, then EVSE, and stops.
                    // Reaching ObjectID 0 before any EVSE type, or starting from one of parentIds,
                    // throws ZeroIdReference.
                    if (!this.parentIds.Contains(recData.iTVD.ObjectID))
                    {
                        while (!this.evseSoIds.Contains(recData.iTVD.ObjectID))
                        {
                            recData = recData.Parent;
                            if (recData.iTVD.ObjectID == 0)
                            {
                                throw new WizardDataException(WizardDataErrorType.ZeroIdReference, EVSE, this.wizard);
                            }
                        }
                    } else
                    {
                        throw new WizardDataException(WizardDataErrorType.ZeroIdReference, EVSE, this.wizard);
                    }
                }

                this.FocusedData = recData;
                // The id of the resolved root is recorded as a certificate creator.
                this.wizard.Header.CertificateCreatorId.Add(this.FocusedData.iTVD.Id);

                // The tables must exist before FillStructureCollection, whose helpers write into
                // them.
                this.applDataSets = this.createDataSet();
                var pageObject = new WizardPATObject();

                this.FillStructureCollection(recData, pageObject, measID, autotstID, visinpID, true, 0);

                // The root needs an Appliances row even if no property was written for it, because
                // the next loop points every Measurements row at it. The relation from
                // createDataSet links Measurements.applianceid to that key.
                if (!this.applDataSets!.Tables["Appliances"]!.Rows.Contains(recData.Id))
                {
                    this.applDataSets.Tables["Appliances"]!.Rows.Add(recData.Id);
                }

                // All test rows are reassigned to the root, so the report lists every test under
                // the one EVSE appliance, whatever subnode they came from.
                for (var i = 0; i < this.applDataSets!.Tables["Measurements"]!.Rows.Count; i++)
                {
                    this.applDataSets.Tables["Measurements"]!.Rows[i].SetField("applianceid", recData.Id);
                }

                // Removes appliance rows that no test row refers to; after the loop above,
                // normally only the root row is left. Rows added and not yet accepted leave the
                // collection on Delete(), so the index is stepped back to avoid skipping the next
                // row.
                for (var i = 0; i < this.applDataSets.Tables["Appliances"]!.Rows.Count; i++)
                {
                    var row = this.applDataSets.Tables["Appliances"]!.Rows![i];
                    if (this.applDataSets.Tables["Measurements"]!.AsEnumerable()
                            .FirstOrDefault(x => x.Field<string>("applianceid") == row["applianceid"].ToString()) == null)
                    {
                        row.Delete();
                        i--;
                    }
                }

                // Instruments gathered during the walk, reduced to distinct (name, serial) pairs
                // of the physical ones. Tuple equality is by value, so Distinct() removes repeats.
                var list = new List<Tuple<string, string>>();
                foreach (var item in pageObject.Instruments)
                {
                    if (!item.IsVirtual)
                    {
                        list.Add(new Tuple<string, string>(item.MIName, item.Serial));
                    }
                }
                list = list.Distinct().ToList();

                // Only the first two distinct instruments are stored: the first in wizard
                // parameters 30 and 31, the second in 32 and 33. Any further ones are ignored.
                if (list.Count > 0)
                {
                    WizardDataHelper.addStoredData(this.CertificateDefinition!.WizardParameters!.GetById(30), pageObject, list[0].Item1);
                    WizardDataHelper.addStoredData(this.CertificateDefinition!.WizardParameters!.GetById(31), pageObject, list[0].Item2);
                }

                if (list.Count > 1)
                {
                    WizardDataHelper.addStoredData(this.CertificateDefinition!.WizardParameters!.GetById(32), pageObject, list[1].Item1);
                    WizardDataHelper.addStoredData(this.CertificateDefinition!.WizardParameters!.GetById(33), pageObject, list[1].Item2);
                }

                // The report title is looked up under the key "Report_" + certificate name +
                // "_Title" in the report culture. Literal backslash-n sequences in it become real
                // line breaks before the title is stored in wizard parameter 76.
                WizardDataHelper.addStoredData(this.CertificateDefinition!.WizardParameters!.GetById(76), pageObject,
                        Strings.ResourceManager.GetString
                            ("Report_" + this.CertificateDefinition!.Name + "_Title",
                             this.MlReport!.CultureInfo)?.Replace("\\n", Environment.NewLine)!);


                // The page object is linked to the wizard in both directions and takes the root
                // node's id.
                this.wizard.WizardStructureObjectList.Add(pageObject);
                pageObject.WizardData = this.wizard;
                pageObject.Id = recData?.Id;
                this.FocusedData = recData!;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return this.wizard;
        }

        /// <summary>
        /// Recursive walk over recData's subtree. It writes parameters and tests of the EVSE node
        /// at the top and of each child in objectIds, then descends into every structure-object
        /// child. groupValue is the group number reached so far; the updated value leaves through
        /// childGroupValue.
        /// </summary>
        protected virtual void FillStructureCollection(RecursiveTreeViewData recData, WizardPATObject pageObject,
                                                       string measID, string autotstID, string visinpID, bool isFirst,
                                                       int groupValue)
        {
            ITreeViewData? tvdChild = null;
            // Local copy of the counter, advanced by each fillTableWithMeasurment call and by each
            // recursion.
            var _groupValue = groupValue;
            try
            {
                tvdChild = recData.iTVD;
                // Restricts the node's children to those visible in the report before its
                // parameters are read.
                tvdChild.Children = recData.TvdVisibleChildren;
                // Only an EVSE node that has visible children gets its parameters, its calculated
                // wizard properties and its direct tests written here.
                if (tvdChild is TVDStructureObject && tvdChild.ObjectID == EVSE &&
                    tvdChild.Children.Count != 0)
                {
                    var paramCol = ParameterHelper.getParameterCollection(new SelectedObject()
                                                                          {
                                                                              TvData = tvdChild,
                                                                              ShownObjectDefinition = InterLayer.InterLayer.IntLayer.StructureObjects!.GetById(tvdChild.ObjectID)!
                                                                          }, false);
                    this.addPropertiesToStoredDataCollection(pageObject.WizardObjectData.WizardStoredData, paramCol);

                    this.fillTables(this.applDataSets!, paramCol, tvdChild, tvdChild.Id);

                    // Wizard parameters whose value data type id is 24 are the calculated ones
                    // handled by addWizardCalculatedProperties, written only for the EVSE node.
                    var wizParsAppliData = this.CertificateDefinition!.WizardParameters
                                               .Where(x => x.ValueDataType.Id == 24);

                    this.addWizardCalculatedProperties(wizParsAppliData , tvdChild, tvdChild);

                    _groupValue = this.fillTableWithMeasurment(pageObject, recData, tvdChild, _groupValue, measID,
                                                              autotstID, visinpID, true);
                }

                pageObject.MainWizardStructureObjectId = recData.iTVD.Id;

                // Children hidden from the report are skipped entirely, including their subtrees.
                foreach (var itvdChild in recData.Children.Where(x => x.VisibleInReport))
                {
                    tvdChild = itvdChild.iTVD;
                    tvdChild.Children = itvdChild.TvdVisibleChildren;
                    var parentiTVDChild = itvdChild.Parent.iTVD;

                    // A child of one of the objectIds types with visible children gets its
                    // parameters in its own appliance row and its direct tests added. That row is
                    // deleted later in CreateWizardData once its tests are moved to the root.
                    if (tvdChild is TVDStructureObject && this.objectIds.Contains(tvdChild.ObjectID) &&
                        tvdChild.Children.Count != 0)
                    {
                        var paramCol = ParameterHelper.getParameterCollection(new SelectedObject()
                                                                              {
                                                                                  TvData = tvdChild,
                                                                                  ShownObjectDefinition = InterLayer.InterLayer.IntLayer.StructureObjects!.GetById(tvdChild.ObjectID)!
                                                                              }, false);
                        this.addPropertiesToStoredDataCollection(pageObject.WizardObjectData.WizardStoredData, paramCol);

                        this.fillTables(this.applDataSets!, paramCol, tvdChild, tvdChild.Id);

                        _groupValue = this.fillTableWithMeasurment(pageObject, itvdChild, tvdChild, _groupValue, measID, autotstID,
                                                                  visinpID, true);
                    }
                    // Every structure-object child is descended into, whether or not it was
                    // processed above, so deeper nested structures are reached too. The counter
                    // goes in as an argument and comes back through childGroupValue.
                    if (tvdChild is TVDStructureObject)
                    {
                        this.childGroupValue = _groupValue;
                        this.FillStructureCollection(itvdChild, pageObject, measID, autotstID, visinpID, false, _groupValue);
                        _groupValue = this.childGroupValue;
                    }
                }

                // Publishes the final counter for the caller, and attaches the shared DataSet to
                // the page object at every level.
                this.childGroupValue = _groupValue;
                (pageObject.WizardObjectData as WizardObjectDataClassPAT)!.ApplianceList = this.applDataSets;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds one Measurements row per visible inspection or single test directly under
        /// recursiveData, honouring the id filters. It recurses into test sequences, and returns
        /// the group number after the last row. isFirst is true only for the top-level call, where
        /// a focused test sequence blocks direct tests and inspections so that they are reached
        /// only through that sequence.
        /// </summary>
        private int fillTableWithMeasurment(WizardPATObject srtucturePatObject, RecursiveTreeViewData recursiveData,
                                            ITreeViewData applianceObject, int groupValue, string measID,
                                            string autotestID, string visualID, bool isFirst)
        {
            DataRow? dataRow = null;

            // Measurement sign
            var mSign = InterLayer.InterLayer.IntLayer.MeasurementParameters!.GetById(1)!
                            .GetCaption(this.MlReport?.Language, false);

            var iTVD = recursiveData.iTVD;
            var ret = recursiveData;
            // prior ("Vis" or "Mes") and lastGroupName hold the kind and path of the previous row
            // at this level, used to decide when a new group starts.
            var prior = "";
            var lastGroupName = "";
            var application = "";

            foreach (var itvdChild in recursiveData.Children.Where(x => x.VisibleInReport))
            {
                var sbResults = new StringBuilder();
                var sbLimits = new StringBuilder();
                var sbParameters = new StringBuilder();
                var sbStatus = new StringBuilder();

                var groupName = "";
                var pathName = "";
                var iTVDM = itvdChild.iTVD;
                var testnames = "";
                var machinenames = "";

                // Appends a new line and the localized "User" label with the trimmed user name, or
                // nothing when the node has no user name.
                application = string.IsNullOrEmpty(iTVDM.GetUserData()?.Name)
                               ? ""
                               : "\r\n" + Resources.ResourceManager.GetString("User", this.MlReport?.CultureInfo ?? CultureInfo.CurrentCulture) + ": " +
                                 iTVDM.GetUserData()!.Name!.Trim();

                // wenn visuelle Inspection
                if (iTVDM is TVDInspection && measID == "-1" && !(autotestID != "-1" & isFirst))
                {
                    // With no inspection filter every inspection is taken; otherwise only the
                    // focused one.
                    if (visualID == "-1" || iTVDM.Id == visualID)
                    {
                        var instList = srtucturePatObject.Instruments;
                        // Adds only instruments whose GuId is not yet in the page object's list,
                        // so each instrument appears once.
                        var instAProd = from i in iTVDM.GetInstrumentInfo()
                                        where instList.All(l => l.GuId != i.GuId)
                                        select i;
                        srtucturePatObject.Instruments.AddRange(instAProd);

                        // The appliance row for applianceObject was created by fillTables just
                        // before this call, which the relation to Appliances expects.
                        dataRow = this.applDataSets!.Tables["Measurements"]!.Rows.Add(iTVDM.Id, applianceObject.Id);

                        var treeVisNodeData = iTVDM;
                        if (iTVDM is TVDCustomInspection)
                        {
                            var ciObj = new CustomInspectionBaseObject(iTVDM);
                            testnames = iTVDM.Name ?? "";
                            machinenames = "(" + mSign + ":" +
                                           DatasourceHelper.ValueToCaption(ciObj.TestDate) + ")";

                            // Custom inspections put one name line per item, indented by eight
                            // spaces per LevelIndent level, and one status line per item. This
                            // keeps the Results and Status columns line for line.
                            foreach (var item in ciObj.Values)
                            {
                                var tabstr = "";
                                for (var i = 0; i < (item as CIDRowObject)!.Definition.LevelIndent; i++)
                                {
                                    tabstr = tabstr + "        ";
                                }

                                sbParameters.AppendLine(tabstr + (item as CIDRowObject)!.Name);
                                sbStatus.AppendLine((item as CIDRowObject)!.Value.GetCaption(this.MlReport?.Language));
                            }
                        }
                        else
                        {
                            var iLayObj = new InspectionInterlayerObject(InterLayer.InterLayer.IntLayer.Inspections!.FirstOrDefault(f => f.Id == treeVisNodeData.ObjectID)!, treeVisNodeData);
                            testnames = InterLayer.InterLayer.IntLayer.Inspections!.GetById(iTVDM.ObjectID)!
                                            .GetCaption(this.MlReport?.Language, false);
                            machinenames = "(" + mSign + ":" +
                                           DatasourceHelper.ValueToCaption(iLayObj.TestDate) + ")";
                            iLayObj.LoadFromXML();

                            // Standard inspections use six spaces per indent level. An item
                            // without a value still adds an empty status line so the two columns
                            // stay aligned.
                            foreach (var item in iLayObj.Values)
                            {
                                var tabstr = "";
                                for (var i = 0; i < (item as InspectionInterlayerObject)!.LevelIndent; i++)
                                {
                                    tabstr = tabstr + "      ";
                                }

                                sbParameters.AppendLine(tabstr + (item as InspectionInterlayerObject)?.GetCaption(this.MlReport?.Language));

                                if ((item as InspectionInterlayerObject)?.Value != null)
                                {
                                    sbStatus.AppendLine((item as InspectionInterlayerObject)?.Value.GetCaption(this.MlReport?.Language));

                                }
                                else
                                {
                                    sbStatus.AppendLine("");
                                }
                            }
                        }

                        // Builds the path from recursiveData up to the EVSE node. Example: node
                        // "Port1" under EVSE "Station" gives "Port1", then "Station/Port1". A node
                        // that is not a structure object, such as a test sequence, starts empty,
                        // so the next name replaces the path instead of being prefixed.
                        ret = recursiveData;
                        if (ret.iTVD is TVDStructureObject)
                        {
                            pathName = ret.iTVD.Name;
                        }

                        while (ret.iTVD.ObjectID != EVSE)
                        {
                            ret = ret.Parent;
                            if (ret.iTVD is TVDStructureObject && pathName != "")
                            {
                                pathName = ret.iTVD.Name + "/" + pathName;
                            } else
                            {
                                pathName = ret.iTVD.Name;
                            }
                        }

                        // A new group starts when the previous row was a single test or the path
                        // changed. Consecutive inspections under the same path share one group.
                        if (prior == "Mes")
                        {
                            groupValue = groupValue + 1;
                        } else if (lastGroupName != pathName)
                        {
                            groupValue = groupValue + 1;
                        }

                        lastGroupName = pathName;
                        prior = "Vis";

                        this.fillWizardRowData("mid", dataRow, iTVDM.Id);
                        this.fillWizardRowData("ObjectID", dataRow, iTVDM.ObjectID);
                        this.fillWizardRowData("Name", dataRow, testnames + "  " + machinenames + "  " + pathName + application);

                        this.fillWizardRowData("Results", dataRow, sbParameters.ToString());
                        this.fillWizardRowData("StatusAll", dataRow, itvdChild.iTVD.Status == (GeneralStatus) TestStatus.NotDone
                                || itvdChild.iTVD.Status == GeneralStatus.New
                                                                              ? ""
                                                                              : itvdChild.iTVD.Status.Caption);
                        this.fillWizardRowData("Status", dataRow, sbStatus.ToString());
                        this.fillWizardRowData("Comment", dataRow, iTVDM.Comment);
                        // Zero-pads the group number to three digits: 7 gives "007", 42 gives
                        // "042", 123 stays "123". The string sort order then matches the number
                        // order.
                        groupName = "";
                        if (groupValue < 10)
                        {
                            groupName = "00";
                        } else if (groupValue < 100)
                        {
                            groupName = "0";
                        }

                        // Inside a test sequence the group caption also carries the sequence name.
                        // "?_%" separates the sort prefix from the caption.
                        if (iTVD is TVDAutotest)
                        {
                            this.fillWizardRowData("GroupName", dataRow,
                                    groupName + groupValue + "?_%" + iTVD.Name + "  -  " +
                                    Resources.ResourceManager.GetString("VisualInspections",
                                                                       this.MlReport?.CultureInfo));
                        }
                        else
                        {
                            this.fillWizardRowData("GroupName", dataRow,
                                    groupName + groupValue + "?_%" + Resources.ResourceManager.GetString("VisualInspections",
                                                                                                        this.MlReport?.CultureInfo));
                        }
                        
                        this.fillWizardRowData("RowType", dataRow, TableRowType.Title.ToString());
                    }
                }
                else
                    // wenn Einzeltest 
                if (iTVDM is TVDMeasurement && visualID == "-1" && !(autotestID != "-1" & isFirst))
                {
                    // falls etwas mit ausgewert werden soll 
                    if (measID == "-1" || iTVDM.Id == measID)
                    {
                        var instList = srtucturePatObject.Instruments;
                        var instAProd = from i in iTVDM.GetInstrumentInfo()
                                        where instList.All(l => l.GuId != i.GuId)
                                        select i;
                        srtucturePatObject.Instruments.AddRange(instAProd);

                        //falls die Table measurements noch nicht den Messungsknoten enthällt - soll wegen dem Fehler doppelter GuiDs
                        if (!this.applDataSets!.Tables["Measurements"]!.AsEnumerable()
                                               .Any(x => x.Field<string>("mid") == iTVDM.Id)
                        )
                        {
                            dataRow = this.applDataSets.Tables["Measurements"]!.Rows.Add(iTVDM.Id, applianceObject.Id);

                            //sammelt Parameter + Results + Status
                            var vsc = new ObjectFunctionViewData(iTVDM.ObjectID, Constants.CurrentRegion, this.MlReport?.Language);
                            // The test's XML is loaded into view values. Only visible results,
                            // parameters and limits are read.
                            vsc.LoadXMLData(iTVDM.Element);

                            foreach (var item in vsc.Values.Where(x =>
                                                                      x.Visible &
                                                                      (x is MvvResult || x is MvvParameter ||
                                                                             x is MvvLimit)))
                            {
                                switch (item.CategoryIndex)
                                {
                                    case DataHelper.CategoryIndex.Results:
                                    case DataHelper.CategoryIndex.SubResults:
                                        // Example: a result with three non-empty limits writes one
                                        // result and one status line, three limit lines, then two
                                        // blank result and status lines. All three columns end up
                                        // three lines long.
                                        if (item.Value != null && item.Value as string != "")
                                        {
                                            sbResults.AppendLine(
                                                    item.GetCaption(this.MlReport?.Language) + ":    " +
                                                    item.Value);
                                            // Status stays empty for items still New or NotDone.
                                            sbStatus.AppendLine(
                                                    item.Status == GeneralStatus.New || item.Status == (GeneralStatus) TestStatus.NotDone
                                                            ? ""
                                                            : item.Status.GetCaption(this.MlReport?.Language,
                                                             false));


                                            // The filter only drops empty strings. A limit with a
                                            // null value still passes and adds a blank limit line.
                                            foreach (var y in ((MvvResult) item).Limits.Where(x => x.Value as string != ""))
                                            {
                                                if (y.Value != null)
                                                {
                                                    // The limit's own caption is shown only when the
                                                    // result has more than one limit, to tell them
                                                    // apart.
                                                    if (((MvvResult) item).Limits.Count > 1)
                                                    {
                                                        sbLimits.AppendLine(item.GetCaption(this.MlReport
                                                                                                  ?.Language) + " (" +
                                                                            y.GetCaption(this.MlReport?.Language) +
                                                                            "):    " + y.Value);
                                                    }
                                                    else
                                                    {
                                                        sbLimits.AppendLine(item.GetCaption(this.MlReport?.Language) +
                                                                            ":    " + y.Value);
                                                    }
                                                }
                                                else
                                                {
                                                    sbLimits.AppendLine("");
                                                }
                                            }

                                            if (!((MvvResult) item).Limits.Where(x => x.Value as string != "").Any())
                                            {
                                                sbLimits.AppendLine("");
                                            }

                                            for (var i = 1;
                                                 i <= ((MvvResult) item).Limits.Where(x => x.Value as string != "").Count() - 1;
                                                 i++)
                                            {
                                                sbResults.AppendLine();
                                                sbStatus.AppendLine();
                                            }
                                        }
                                        else
                                        {
                                            // A result without a value still lists its caption and
                                            // each limit that has a value.
                                            foreach (var y in ((MvvResult) item).Limits)
                                            {
                                                if (y.Value != null && y.Value as string != "")
                                                {
                                                    sbResults.AppendLine(item.GetCaption(this.MlReport?.Language) +
                                                                            ":");
                                                    sbLimits.AppendLine(item.GetCaption(this.MlReport?.Language) +
                                                                        ":    " + y.Value);
                                                }
                                            }
                                        }

                                        break;
                                    case DataHelper.CategoryIndex.Parameters:
                                        // Parameters with a value are followed by their chain of
                                        // child parameters.
                                        if (item.Value != null && item.Value as string != "")
                                        {
                                            sbParameters.AppendLine(item.GetCaption(this.MlReport?.Language) + ":    " +
                                                                 item.Value);
                                            GetChildValue(item, sbParameters);
                                        }

                                        break;
                                }
                            }

                            ret = recursiveData;
                            if (ret.iTVD is TVDStructureObject)
                            {
                                pathName = ret.iTVD.Name;
                            }

                            while (ret.iTVD.ObjectID != EVSE)
                            {
                                ret = ret.Parent;
                                if (ret.iTVD is TVDStructureObject && pathName != "")
                                {
                                    pathName = ret.iTVD.Name + "/" + pathName;
                                }
                                else
                                {
                                    pathName = ret.iTVD.Name;
                                }
                            }

                            // Mirrors the inspection branch: a switch from inspections or a new
                            // path starts a new group.
                            if (prior == "Vis")
                            {
                                groupValue = groupValue + 1;
                            } else if (lastGroupName != pathName)
                            {
                                groupValue = groupValue + 1;
                            }

                            lastGroupName = pathName;
                            prior = "Mes";

                            this.fillWizardRowData("mid", dataRow, iTVDM.Id);
                            this.fillWizardRowData("ObjectID", dataRow, iTVDM.ObjectID);
                            // Row name: measurement caption, the path built above and the optional
                            // user suffix.
                            this.fillWizardRowData("Name", dataRow,
                                    InterLayer.InterLayer.IntLayer.Measurements!.GetById(iTVDM.ObjectID)!.Caption + "     " + pathName + application);

                            this.fillWizardRowData("Results", dataRow, sbResults.ToString());
                            this.fillWizardRowData("Limits", dataRow, sbLimits.ToString());
                            this.fillWizardRowData("StatusAll", dataRow, itvdChild.iTVD.Status == (GeneralStatus) TestStatus.NotDone
                                    || itvdChild.iTVD.Status == GeneralStatus.New
                                                                             ? ""
                                                                             : itvdChild.iTVD.Status.Caption);
                            this.fillWizardRowData("Status", dataRow, sbStatus.ToString());
                            this.fillWizardRowData("Parameters", dataRow, sbParameters.ToString());
                            this.fillWizardRowData("Comment", dataRow, iTVDM.Comment);
                            groupName = "";
                            if (groupValue < 10)
                            {
                                groupName = "00";
                            } else if (groupValue < 100)
                            {
                                groupName = "0";
                            }

                            if (iTVD is TVDAutotest)
                            {
                                this.fillWizardRowData("GroupName", dataRow,
                                        groupName + groupValue + "?_%" + iTVD.Name + "  -  " +
                                        Resources.ResourceManager.GetString("Singletests",
                                                                           this.MlReport?.CultureInfo ??
                                                                           CultureInfo.CurrentCulture));
                            }
                            else
                            {
                                this.fillWizardRowData("GroupName", dataRow,
                                        groupName + groupValue + "?_%" + Resources.ResourceManager.GetString("Singletests",
                                                                                                            this.MlReport
                                                                                                              ?.CultureInfo ??
                                                                                                            CultureInfo.
                                                                                                                CurrentCulture));
                            }


                            this.fillWizardRowData("RowType", dataRow, TableRowType.Measurement.ToString());
                        }
                    }
                }
                else
                    // MessAblaeuf
                if (iTVDM is TVDAutotest)
                {
                    // A test sequence is entered only when no sequence was focused, or when it is
                    // the focused one.
                    if (autotestID == "-1" || iTVDM.Id == autotestID)
                    {
                        // The counter is raised before and after the sequence's contents. Its
                        // tests therefore form their own groups, separate from the rows before and
                        // after it at this level.
                        groupValue = groupValue + 1;
                        // The sequence is recursed into with isFirst false, so its direct tests
                        // and inspections are reported. Its name then appears in their group
                        // captions because iTVD is the sequence there.
                        groupValue = this.fillTableWithMeasurment(srtucturePatObject, itvdChild, applianceObject, groupValue,
                                                                 measID, autotestID, visualID, false);
                        groupValue = groupValue + 1;
                    }
                }
            }

            return groupValue;
        }

        /// <summary>
        /// Appends the item's child parameter as "caption: value" and recurses until
        /// GetChildViewValue returns null, so a whole chain of nested parameters is written in
        /// order.
        /// </summary>
        private static void GetChildValue(IMeasurementViewValue item, StringBuilder parameters)
        {
            if (item.GetChildViewValue() is object ch)
            {
                parameters.AppendLine((item.GetChildViewValue() as MvvParameter)!.Caption + ":    " + (item.GetChildViewValue() as MvvParameter)!.Value);
                GetChildValue(ch as MvvParameter, parameters);
            }
        }

        /// <summary>
        /// Aktivieren von wizardberechneten Parametern 
        /// </summary>
        private void addWizardCalculatedProperties(IEnumerable<WizardParameter> listWizardCalcPars, ITreeViewData treeViewDataParent,
                                                   ITreeViewData treeViewData)
        {
            // Each value caption of each wizard parameter names a calculated property. Captions
            // other than BaseObject_Name and Root_Caption are ignored.
            foreach (var wPar in listWizardCalcPars)
            {
                foreach (var item in wPar.Values)
                {
                    switch (item.Caption)
                    {
                        case "BaseObject_Name":
                            // Writes the uppercased caption of the parent's structure object
                            // definition, followed by a colon, into the row of treeViewData.
                            this.addWizardCalculatedPropertyToTable(this.applDataSets!, wPar,
                                    InterLayer.InterLayer.IntLayer.StructureObjects.GetById(treeViewDataParent.ObjectID).GetCaption(this.MlReport?.Language, false).ToUpper() + ":",
                                    treeViewData.Id, true);
                            break;
                        case "Root_Caption":
                            // The root caption is written only when the parent node has ObjectID
                            // 0.
                            if (treeViewDataParent.ObjectID == 0)
                            {
                                this.addWizardCalculatedPropertyToTable(this.applDataSets!, wPar, treeViewDataParent.Name, treeViewData.Id, true);
                            }

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Finds or creates the Appliances row keyed by rowKeyString, which relies on the primary
        /// key set in createDataSet. An empty property creates the row but writes nothing.
        /// </summary>
        private void addWizardCalculatedPropertyToTable(DataSet appsDataset, WizardParameter wParam, string property,
                                                        string rowKeyString, bool overwrite)
        {
            DataRow? rowAppl = null;

            if (!appsDataset.Tables["Appliances"]!.Rows.Contains(rowKeyString))
            {
                rowAppl = appsDataset.Tables["Appliances"]!.Rows.Add(rowKeyString);
            }
            else
            {
                rowAppl = appsDataset.Tables["Appliances"]!.Rows.Find(rowKeyString);
            }
            if (property != "")
            {
                this.fillWizardRowData(wParam, rowAppl, property, overwrite);
            }
        }

        /// <summary>
        /// Copies a node's parameter values into its appliance row, found or created by id. Only
        /// parameters referenced by the certificate's wizard parameters are written.
        /// </summary>
        private void fillTables(DataSet appsDataset, PropertyParameterCollection coll, ITreeViewData treeViewData, string rowKeyString)
        {
            DataRow? rowAppl = null;

            if (!appsDataset.Tables["Appliances"]!.Rows.Contains(rowKeyString))
            {
                rowAppl = appsDataset.Tables["Appliances"]!.Rows.Add(rowKeyString);
            }
            else
            {
                rowAppl = appsDataset.Tables["Appliances"]!.Rows.Find(rowKeyString);
            }

            var tvdMask = new TreeViewDataMask(treeViewData);

            List<ReferenceWizardData>? list = null;

            foreach (var item in coll)
            {
                // Wizard parameters referencing this parameter definition; a parameter without
                // references is skipped.
                list = this.CertificateDefinition!.WizardParameters.GetWizardTParameterReferenceById(item.ParameterDefinition.Id);

                if (list is null || list.Count == 0)
                {
                    continue;
                }

                foreach (var x in list)
                {
                    // A reference bound to a database attribute is written only when the
                    // parameter's value, looked up by name among the definition's value nodes,
                    // matches that reference's attribute id. The caption is then written to every
                    // reference with that id.
                    if (x.DataBaseAttributeId.HasValue && item.Value is not null)
                    {
                        var simplNode = item.ParameterDefinition!.Values.GetByName(item.Value!.ToString()!);
                        if (simplNode != null)
                        {
                            foreach (var listForEach in list.Where(f => f.DataBaseAttributeId == simplNode?.Id))
                            {
                                if (listForEach != null)
                                {
                                    this.fillWizardRowData(listForEach.WizardParameter, rowAppl, item.ValueCaption, true);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A reference without an attribute id always receives the value caption.
                        this.fillWizardRowData(x.WizardParameter, rowAppl, item.ValueCaption, true);
                    }
                }
            }
        }

        /// <summary>
        /// Creates the two-table DataSet used by the whole report.
        /// </summary>
        private WizardApplianceCollection createDataSet()
        {
            var appsDataset = new WizardApplianceCollection();

            var dtAppliances = new DataTable("Appliances");
            appsDataset.Tables.Add(dtAppliances);
            // The primary key on applianceid is what makes Rows.Contains and Rows.Find by id work
            // in the fill methods.
            dtAppliances.Columns.Add("applianceid", typeof(string));

            dtAppliances.PrimaryKey = new[] { dtAppliances.Columns["applianceid"]! };

            var dtMeasurements = new DataTable("Measurements");
            appsDataset.Tables.Add(dtMeasurements);
            // Column order matters: Rows.Add(testId, applianceId) in fillTableWithMeasurment
            // relies on mid being first and applianceid second.
            dtMeasurements.Columns.Add("mid", typeof(string));
            dtMeasurements.Columns.Add("applianceid", typeof(string));
            // Relates each test row to its appliance row through applianceid. This is why an
            // appliance row is always created before the test rows that point at it.
            appsDataset.Relations.Add("SingleAutoVisualCollection",
                    appsDataset.Tables["Appliances"]!.Columns["applianceid"],
                    appsDataset.Tables["Measurements"]!.Columns["applianceid"]);

            return appsDataset;
        }

        /// <summary>
        /// Hook for derived classes; the base implementation throws NotSupportedException.
        /// </summary>
        protected virtual void addResultsToStoredDataCollection(WizardPATObject objekt, RecursiveTreeViewData data)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Hook for derived classes; the base implementation throws NotSupportedException.
        /// </summary>
        protected virtual void fillStructureObjectWithResults(DataRow row, RecursiveTreeViewData viewdata)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Hook for derived classes; the base implementation throws NotSupportedException.
        /// </summary>
        protected virtual void addResultsToTable(DataRow dataRow, ITreeViewData meas)
        {
            throw new NotSupportedException();
        }
        #endregion

        
    }
}
