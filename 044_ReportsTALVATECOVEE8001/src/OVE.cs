/*
 * Builds the pages and table data for one certificate report and derives its summary values from
 * measurement tree data. The constructor binds the class to a certificate definition, and every
 * later `IntLayer.WizardParameters(CertificateDefinition).GetById` lookup goes through that
 * definition. `GetWizardPageAndData` picks page types per wizard object.
 * `createObjektWizardStructureData` and `addResultsToStoredDataCollection` attach stored values to
 * structure objects. `fillWizardRowDataWithAddParam` and `fillStructureObjectWithResults` write
 * into the same `DataRow`, adding columns named by parameter id on demand. Some columns read
 * values left there earlier, so what a cell ends up holding depends on which of those methods has
 * already run on the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.ComponentModel;
using WObject = WData.WizardStructureObject;
using WPar = InterLayer.Wizard.WizardParameters.WizardParameter;
using WData;
using WData.Interfaces;
using ResourceDealer.Properties;
using InterLayer.InterLayer;
using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;
using Reports.Interfaces;
using Reports.Helper;
using Manager.Util;
using InterLayer.BaseClasses;
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.Core;
using InterLayer.Wizard.WizardParameters;
using InterLayer.Certificates;
using Manager.Database.Rules;
using System.Drawing;
using Manager.AppUtility;
using Manager.Util.Exceptions;
using ResourceDealer;
using Manager.Util.IO;

namespace Reports.TALVATEC.OVE_E_8001 {
    /// <summary>
    /// Report class that only overrides base hooks; the base class drives the calls, and this class
    /// supplies the certificate-specific ids, page types and column layout.
    /// </summary>
    public class OVE : TALVATECClass {

        /// <summary>
        /// Sets identity and capability flags once per instance; nothing else in the class changes
        /// these properties afterwards.
        /// </summary>
        public OVE() {
            // Looks the definition up by name with `false` as the second argument; all wizard
            // parameter ids used below are resolved against this definition, so a different
            // definition changes every column this class fills.
            this.CertificateDefinition = IntLayer.Certificates.GetByName("OVE-E-8001-ZVEH", false);
            // Passes the runtime type rather than a fixed type, so a class deriving from this one
            // gets the name for its own type.
            this.CertificateName = MAssembly.GetAssemblyName(this.GetType());
            this.CertificateCaption = " ÖVE E 8101 - DEU";
            this.CertificateGroup = Resources.CertificateGroup;
            this.IsPreprintedReady = false;
            this.IsAddLogoReady = true;
            this.IsFixedLogoReady = true;
            this.EditControlBackColor = Color.Transparent;
            this.IsTextPositionConsider = true;
            this.IsMultiLanguageSupported = true;
        }

        /// <summary>
        /// Returns a fresh list on every call. ObjectID 1 yields one `OVE_1` page. ObjectID 2
        /// yields `OVE_2` only when the object has wizard tables, always `OVE_3`, and `OVE_4` only
        /// for the last structure object. Any other ObjectID returns an empty list. Example: for
        /// three ID-2 objects that all have tables, the first two get two pages each and the last
        /// gets three.
        /// </summary>
        public override BindingList<Helper.ReportPageInfo> GetWizardPageAndData(IWizardObject wizardObject, ReportInfoHolder reportInfoHolder) {
            BindingList<Helper.ReportPageInfo> pages = new BindingList<Helper.ReportPageInfo>();
            // The switch has no default branch, so unknown object ids produce no pages rather than
            // an error.
            switch (wizardObject.ObjectID) {
                case 1:
                    pages.Add(new Helper.ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(OVE_1)));
                    break;
                case 2:
                    // The cast to `WObject` is needed because the helpers take the concrete type,
                    // and it would throw for an ID-2 object of another type.
                    createPage2((WObject)wizardObject, reportInfoHolder, pages);
                    // Page 3 is added after page 2, so the list order matches the order in which
                    // the pages are displayed.
                    createPage3((WObject)wizardObject, reportInfoHolder, pages);
                    // Compares against the last entry of the structure list, so the closing page
                    // is appended once, after the pages of the final object, and ends up at the
                    // very end of the report.
                    if (wizardObject.Equals(reportInfoHolder.WizardData.WizardStructureObjectList.Last()))
                        pages.Add(new Helper.ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(OVE_4)));
                    break;
            }

            return pages;
        }

        /// <summary>
        /// Skips page 2 when the object has no wizard tables, so objects without measurement tables
        /// show no empty table page.
        /// </summary>
        private void createPage2(WObject wizardObject, ReportInfoHolder reportInfoHolder, BindingList<Helper.ReportPageInfo> pages) {
            if (wizardObject.WizardObjectData.WizardTables.Count > 0)
                pages.Add(new Helper.ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(OVE_2)));
        }

        /// <summary>
        /// Adds page 3 unconditionally; unlike page 2, it does not depend on the object's tables.
        /// </summary>
        private void createPage3(WObject wizardObject, ReportInfoHolder reportInfoHolder, BindingList<Helper.ReportPageInfo> pages) {
            pages.Add(new Helper.ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(OVE_3)));
        }

        /// <summary>
        /// Writes one parameter value into the row under a column named by the parameter id,
        /// creating the column first, because the `DataRow` string indexer throws
        /// `ArgumentException` for an unknown column name.
        /// </summary>
        protected override void fillWizardRowDataWithAddParam(ReferenceWizardData refWizardParameter, DataRow row, object propertyValue, ITreeViewData treeViewData) {
            if (!row.Table.Columns.Contains(refWizardParameter.WizardParameter.Id.ToString()))
                row.Table.Columns.Add(refWizardParameter.WizardParameter.Id.ToString());

            // Ids 210 and 215 also maintain the combined column 174; every other id is stored as
            // is.
            switch (refWizardParameter.WizardParameter.Id) {
                case 210:
                case 215: {
                        // Column 174 holds "value of 215/value of 210" and is rebuilt each time
                        // either part arrives. The result is correct whichever of the two is
                        // written first.
                        var columnname = "174";
                        // The own value is written before the combined text is built, so the read
                        // below already sees the new value.
                        row[refWizardParameter.WizardParameter.Id.ToString()] = DataConverter.ConvertStoredValue(refWizardParameter.WizardParameter, propertyValue);
                        // "--" stands in for a part that has no column yet, holds DBNull, or is
                        // not a string; the `as string` cast turns all of these into null.
                        string rpeVd = "--";
                        string rpeWd = "--";
                        if (row.Table.Columns.Contains("215"))
                            rpeVd = (row["215"] as string) ?? "--";
                        if (row.Table.Columns.Contains("210"))
                            rpeWd = (row["210"] as string) ?? "--";

                        // Column 174 may not exist yet when the first of the two ids arrives, so
                        // it is added here before the assignment.
                        if (!row.Table.Columns.Contains(columnname))
                            row.Table.Columns.Add(columnname);

                        // Example: 215 arrives as "0.5" while 210 is absent, giving "0.5/--"; when
                        // 210 later arrives as "0.3", the cell becomes "0.5/0.3".
                        row[columnname] = $"{rpeVd}/{rpeWd}";
                    }
                    break;
                default:
                    // Ordinary parameters are converted through the parameter's stored-value
                    // conversion and written without touching any other column.
                    row[refWizardParameter.WizardParameter.Id.ToString()] = DataConverter.ConvertStoredValue(refWizardParameter.WizardParameter, propertyValue);
                    break;

            }
        }

        /// <summary>
        /// Adds stored status entries to a structure object, depending on the ObjectID of the tree
        /// node. IDs 15 to 29 each store a status for result 21 under their own result id. ID 30
        /// stores one compared status under parameter 83. ID 2 and all other ids add nothing.
        /// </summary>
        protected override void addResultsToStoredDataCollection(IWizardObject objekt, RecursiveTreeViewData data) {
            StoredData storedData = null;
            var rowDataList = new List<RowDataValueObject>();
            var resultId = 0;
            // `data.iTVD.ObjectID` selects the case, so the same wizard object can receive
            // different entries for different child nodes.
            switch (data.iTVD.ObjectID) {
                case 2:
                    rowDataList.Clear();
                    break;

                // Cases 15 to 29 share one pattern, and resultId is always ObjectID plus 69: 15
                // gives 84, 22 gives 91, 29 gives 98.
                case 15:
                    rowDataList.Clear();
                    resultId = 84;
                    // The values gathered are those for first id 7 with result 21 from this node,
                    // filtered through the object's instruments; they are then passed to
                    // `AddPFStatusToWizardObject` together with the result id.
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataList, resultId);
                    break;
                case 16:
                    rowDataList.Clear();
                    resultId = 85;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataList, resultId);
                    break;
                case 17:
                    rowDataList.Clear();
                    resultId = 86;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataList, resultId);
                    break;
                case 18:
                    rowDataList.Clear();
                    resultId = 87;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataList, resultId);
                    break;
                case 19:
                    rowDataList.Clear();
                    resultId = 88;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataList, resultId);
                    break;
                case 20:
                    rowDataList.Clear();
                    resultId = 89;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataList, resultId);
                    break;
                case 21:
                    rowDataList.Clear();
                    resultId = 90;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataList, resultId);
                    break;
                case 22:
                    rowDataList.Clear();
                    resultId = 91;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataList, resultId);
                    break;
                case 23:
                    rowDataList.Clear();
                    resultId = 92;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataList, resultId);
                    break;
                case 24:
                    rowDataList.Clear();
                    resultId = 93;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataList, resultId);
                    break;
                case 25:
                    rowDataList.Clear();
                    resultId = 94;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataList, resultId);
                    break;
                case 26:
                    rowDataList.Clear();
                    resultId = 95;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataList, resultId);
                    break;
                case 27:
                    rowDataList.Clear();
                    resultId = 96;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataList, resultId);
                    break;
                case 28:
                    rowDataList.Clear();
                    resultId = 97;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataList, resultId);
                    break;
                case 29:
                    rowDataList.Clear();
                    resultId = 98;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataList, resultId);
                    // ObjectID 29 additionally stores the node's display name under parameter 99,
                    // besides its status under 98.
                    objekt.WizardObjectData.WizardStoredData.Add(new StoredData(99, data.iTVD.Name));
                    break;
                // Gathers several result kinds from this node (results 205, 43, 42 and 261 for the
                // listed first ids) into one list so that a single status covers them all.
                case 30:
                    rowDataList.Clear();
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 15, null, 205, objekt.Instruments));
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 16, null, 205, objekt.Instruments));
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 65, null, 205, objekt.Instruments));
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 20, null, 43, objekt.Instruments));
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 21, null, 42, objekt.Instruments));
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 22, null, 43, objekt.Instruments));
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 110, null, 261, objekt.Instruments));
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 111, null, 261, objekt.Instruments));
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 112, null, 261, objekt.Instruments));
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 183, null, 261, objekt.Instruments));
                    // When no value was found, no entry for parameter 83 is added at all, rather
                    // than an empty one.
                    if (rowDataList.Count > 0) {
                        // Parameter 83 supplies both the id and the conversion used for the stored
                        // status value.
                        var statusIdWp = CertificateDefinition.WizardParameters.GetById(83);
                        // `CompareResults` with `BelowLimitStatusRule` selects one row from the
                        // list; only that row's `ResultValue` is converted and stored.
                        var statusIdValue = DataConverter.ConvertStoredValue(statusIdWp, WizardDataHelper.CompareResults(rowDataList, new BelowLimitStatusRule()).ResultValue);
                        storedData = new StoredData(statusIdWp.Id, statusIdValue);
                        objekt.WizardObjectData.WizardStoredData.Add(storedData);
                    }
                    break;
            }
        }

        /// <summary>
        /// Method to fill the values for the certificates.
        /// </summary>
        /// <param name="table"> primary table for the measurements </param>
        /// <param name="row"> current active row in the primary table </param>
        /// <param name="viewdata"> recursivetreeviewdata which is needed for wizardstructure </param>
        /// <param name="listInstr"> Is a list with all configured instruments</param>
        /// <param name="count"> counts how many rows there are in total (important to check for random leakage)</param>
        protected override void fillStructureObjectWithResults(WizardTable table, DataRow row, RecursiveTreeViewData viewdata, Instruments listInstr, ref int count) {
            // Fills one summary row from the measurements below `viewdata`. Each block collects
            // `RowDataValueObject`s for a set of node/parameter/result ids, writes a combined
            // result into the column of one certificate parameter (166 to 179, then 161), and
            // mirrors the values into `allMeasObject`. When the show-all setting is on,
            // `allMeasObject` then drives extra per-measurement rows appended to `table`.
            InterLayer.Wizard.WizardParameters.WizardParameter wizardParameterId = null;
            InterLayer.Wizard.WizardParameters.WizardParameter wp = null;
            // The three lists are reused across blocks and cleared before each one, so a block
            // never sees entries from the block before it.
            var listRDVO = new List<RowDataValueObject>();
            var listRDVOVd = new List<RowDataValueObject>();
            var listRDVOWd = new List<RowDataValueObject>();

            // Collects cell values per measurement id and index; they are read only in the
            // show-all block at the end, which turns each index into its own table row.
            var allMeasObject = new ShowAllMeasurementObject();

            // The summary row is marked with source type 1, while the per-measurement copies added
            // at the end get source type 2.
            MTable.SetRowSourceType(row, 1, ApplicationSettings.ApplicationSettingsPoco.ProReportShowAllMeasurementInReports);

            //RPE
            listRDVO.Clear();
            // For the first id-7 entries and the next four, the second argument is 152. The second
            // and third arguments line up with the `ParameterId` and `ResultId` that the later
            // filters test.
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 7, 152, 21, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 94, 152, 253, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 111, 152, 253, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 112, 152, 253, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 166, 152, 21, listInstr));
            // These two entries have no parameter id, so their name/value pair is typically null
            // and they fall into the filter for column 166 below.
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 320, null, 253, listInstr)); //Scan head period which is selected as recommendet test period
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 319, null, 253, listInstr)); //Scan head period which is selected as recommendet test period


            wizardParameterId = IntLayer.WizardParameters(CertificateDefinition).GetById(166);
            // Column 166 takes entries whose pair value is "Rpe" or missing, and column 167 takes
            // those whose pair value is "Local". An entry with any other pair value reaches
            // neither column.
            Reports.ReportUtils.AddWorstResult(row, wizardParameterId, listRDVO.Where(x => x.ParameterNameValuePair?.Value == "Rpe" || x.ParameterNameValuePair?.Value == null));
            allMeasObject.AddResultValues(wizardParameterId, listRDVO.Where(x => x.ParameterNameValuePair?.Value == "Rpe" || x.ParameterNameValuePair?.Value == null));
            wizardParameterId = IntLayer.WizardParameters(CertificateDefinition).GetById(167);
            Reports.ReportUtils.AddWorstResult(row, wizardParameterId, listRDVO.Where(x => x.ParameterNameValuePair?.Value == "Local"));
            allMeasObject.AddResultValues(wizardParameterId, listRDVO.Where(x => x.ParameterNameValuePair?.Value == "Local"));

            //Continiuty
            listRDVO.Clear();
            // Continuity values are result 9 of id 4 plus results 11, 12 and 13 of id 171; all of
            // them go unfiltered into column 168.
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 4, null, 9, listInstr));  //Kontinuitätsstrom
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 11, listInstr));  //Messzeit
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 12, listInstr));  //Messzeit
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 13, listInstr));  //Messzeit
            wizardParameterId = IntLayer.WizardParameters(CertificateDefinition).GetById(168);
            Reports.ReportUtils.AddWorstResult(row, wizardParameterId, listRDVO);
            allMeasObject.AddResultValues(wizardParameterId, listRDVO);

            //Local Voltage & Local Voltage Zm
            listRDVOVd.Clear();
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 15, 108, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 16, 108, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 65, 108, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 18, 108, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 17, 108, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 35, 108, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, 108, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 111, 108, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 112, 108, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 113, 108, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, 108, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 316, 108, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 315, 108, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 318, 108, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 319, 108, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 320, 108, null, listInstr));

            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 15, 28, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 16, 28, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 65, 28, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 18, 28, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 17, 28, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 35, 28, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, 28, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 111, 28, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 112, 28, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 113, 28, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, 28, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 316, 28, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 315, 28, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 318, 28, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 319, 28, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 320, 28, null, listInstr));

            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 15, 29, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 16, 29, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 65, 29, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 18, 29, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 17, 29, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 35, 29, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, 29, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 111, 29, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 112, 29, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 113, 29, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, 29, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 316, 29, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 315, 29, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 318, 29, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 319, 29, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 320, 29, null, listInstr));

            // Column 169 is filled only while it is empty, so a value already written, for example
            // by `fillWizardRowDataWithAddParam`, is kept. In that case `allMeasObject` also gets
            // nothing for 169.
            wizardParameterId = IntLayer.WizardParameters(CertificateDefinition).GetById(169);
            if (!row.Table.Columns.Contains(wizardParameterId.Id.ToString()))
                row.Table.Columns.Add(wizardParameterId.Id.ToString());
            if (string.IsNullOrEmpty(row[wizardParameterId.Id.ToString()].ToString())) {
                // The filter drops entries whose pair value is the empty string; entries with a
                // null pair pass, because `null != ""` is true.
                Reports.ReportUtils.AddRowParameterValue(row, wizardParameterId, listRDVOVd.Where(x => (int?)x.ParameterId == 108 && x.ParameterNameValuePair?.Value != ""));
                allMeasObject.AddParameterValues(wizardParameterId, listRDVOVd.Where(x => (int?)x.ParameterId == 108 && x.ParameterNameValuePair?.Value != ""));
            }

            wizardParameterId = IntLayer.WizardParameters(CertificateDefinition).GetById(170);
            if (!row.Table.Columns.Contains(wizardParameterId.Id.ToString()))
                row.Table.Columns.Add(wizardParameterId.Id.ToString());
            if (string.IsNullOrEmpty(row[wizardParameterId.Id.ToString()].ToString())) {
                // Same rule as column 169 but for parameter 28: fill only an empty cell, and skip
                // empty-string pair values.
                Reports.ReportUtils.AddRowParameterValue(row, wizardParameterId, listRDVOVd.Where(x => (int?)x.ParameterId == 28 && x.ParameterNameValuePair?.Value != ""));
                allMeasObject.AddParameterValues(wizardParameterId, listRDVOVd.Where(x => (int?)x.ParameterId == 28 && x.ParameterNameValuePair?.Value != ""));
            }
            wizardParameterId = IntLayer.WizardParameters(CertificateDefinition).GetById(171);
            if (!row.Table.Columns.Contains(wizardParameterId.Id.ToString()))
                row.Table.Columns.Add(wizardParameterId.Id.ToString());
            if (string.IsNullOrEmpty(row[wizardParameterId.Id.ToString()].ToString())) {
                // Same rule again for parameter 29 into column 171.
                Reports.ReportUtils.AddRowParameterValue(row, wizardParameterId, listRDVOVd.Where(x => (int?)x.ParameterId == 29 && x.ParameterNameValuePair?.Value != ""));
                allMeasObject.AddParameterValues(wizardParameterId, listRDVOVd.Where(x => (int?)x.ParameterId == 29 && x.ParameterNameValuePair?.Value != ""));
            }
            
            // Local function that reads `wizardParameterId` and `row` at call time, not at
            // definition time; both call sites run after `wizardParameterId` has been set to 173.
            // It converts the result into parameter 208's unit and prefix without the unit and
            // appends it to the current text of that column. Example: column "A" and converted "B"
            // give "A / B"; an empty column and an empty conversion give "-- / -- / --".
            string GetZ1Ik(RowDataValueObject rowDataValueObject) {
                var strZ1Ik = new StoredValue(rowDataValueObject.ResultValue).ConvertToNewPrefix(IntLayer.WizardParameters(CertificateDefinition).GetById(208).UnitAndPrefix).ToStringWithoutUnit();
                // Ensures the column exists, because the read on the next line would otherwise
                // throw.
                if (!row.Table.Columns.Contains(wizardParameterId.Id.ToString())) {
                    row.Table.Columns.Add(wizardParameterId.Id.ToString());
                }
                string strVd = !string.IsNullOrEmpty(row[wizardParameterId.Id.ToString()].ToString()) ? row[wizardParameterId.Id.ToString()].ToString() : "-- / --";
                return strVd + " / " + (string.IsNullOrEmpty(strZ1Ik)
                           ? "--"
                           : strZ1Ik);
            }

            // Collects results 34 or 271 together with their companion results 205 or 261 for each
            // id; this extra value is what `AddWorstResultWithAdditionResult` uses.
            listRDVO.Clear();
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 15, null, 34, 205, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 16, null, 34, 205, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 65, null, 34, 205, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, null, 271, 261, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 111, null, 271, 261, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 112, null, 271, 261, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, null, 271, 261, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 316, null, 34, 205, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 315, null, 271, 261, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 318, null, 271, 261, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 319, null, 271, 261, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 320, null, 271, 261, listInstr));
            wizardParameterId = IntLayer.WizardParameters(CertificateDefinition).GetById(172);
            // Column 172 gets the worst entry together with its companion values under parameters
            // 216 and 207, joined by "/"; `allMeasObject` receives the same three parameters per
            // measurement.
            Reports.ReportUtils.AddWorstResultWithAdditionResult(row, wizardParameterId, listRDVO, IntLayer.WizardParameters(CertificateDefinition).GetById(216), IntLayer.WizardParameters(CertificateDefinition).GetById(207), "/");
            allMeasObject.AddResultValues(wizardParameterId, IntLayer.WizardParameters(CertificateDefinition).GetById(216), IntLayer.WizardParameters(CertificateDefinition).GetById(207), listRDVO);

            // Same scheme for column 173 with results 34 or 270 and companions 205 or 269.
            // Parameters 217 and 208 are used, with separator " /".
            listRDVOWd.Clear();
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 17, null, 34, 205, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 37, null, 34, 205, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 18, null, 34, 205, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, null, 270, 269, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 111, null, 270, 269, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 112, null, 270, 269, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 113, null, 270, 269, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, null, 270, 269, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 167, null, 34, 205, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 315, null, 270, 269, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 318, null, 270, 269, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 319, null, 270, 269, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 320, null, 270, 269, listInstr));
            wizardParameterId = IntLayer.WizardParameters(CertificateDefinition).GetById(173);
            Reports.ReportUtils.AddWorstResultWithAdditionResult(row, wizardParameterId, listRDVOWd, IntLayer.WizardParameters(CertificateDefinition).GetById(217), IntLayer.WizardParameters(CertificateDefinition).GetById(208), " /");
            allMeasObject.AddResultValues(wizardParameterId, IntLayer.WizardParameters(CertificateDefinition).GetById(217), IntLayer.WizardParameters(CertificateDefinition).GetById(208), listRDVOWd);
            //Z1 und Ik

            listRDVO.Clear();
            // Result 41 per id is appended to the text that column 173 already holds, through
            // `GetZ1Ik`.
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 18, null, 41, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, null, 41, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 111, null, 41, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 112, null, 41, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 113, null, 41, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, null, 41, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 315, null, 41, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 318, null, 41, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 319, null, 41, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 320, null, 41, listInstr));
            // The row value is built from the single entry that `CompareResults` selects under
            // `BelowLimitStatusRule`; the per-measurement cells below use every entry.
            var compareResult = WizardDataHelper.CompareResults(listRDVO, new Manager.Database.Rules.BelowLimitStatusRule());
            // Re-points the shared variable to 173, so `GetZ1Ik` reads and extends column 173.
            wizardParameterId = IntLayer.WizardParameters(CertificateDefinition).GetById(173);
            // Must run before the row is written on the next line. Each call reads the column 173
            // text produced above, and writing the row first would repeat the prefix in every
            // per-measurement value.
            foreach (var item in listRDVO) {
                allMeasObject.AddValue(wizardParameterId, item.treeViewData.Id, GetZ1Ik(item));
            }
            // Overwrites column 173 with its previous text plus the selected result, so the cell
            // ends up with both parts.
            row[wizardParameterId.Id.ToString()] = GetZ1Ik(compareResult);


            //new place for TT measurement in certificate DIN
            listRDVOVd.Clear();
            // Collects parameter 20 for one set of ids and parameter 506 for another, and the
            // filters below accept either id.
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 11, 20, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, 20, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 13, 20, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, 20, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, 20, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, 20, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 311, 506, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 312, 506, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 313, 506, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, 506, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 318, 506, null, listInstr));
            listRDVOVd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 316, 506, null, listInstr));

            wizardParameterId = IntLayer.WizardParameters(CertificateDefinition).GetById(174);
            // Unlike the columns for 169 to 171, `allMeasObject` receives the values for 174
            // unconditionally, before the row cell is touched.
            allMeasObject.AddParameterValues(wizardParameterId, listRDVOVd.Where(x => ((int?)x.ParameterId == 20 || (int?)x.ParameterId == 506) && x.ParameterNameValuePair?.Value != ""));


            if (!row.Table.Columns.Contains(wizardParameterId.Id.ToString()))
                row.Table.Columns.Add(wizardParameterId.Id.ToString());
            // The text of column 215 is prefixed to column 174 with "/". When column 215 is
            // missing or empty, the prefix is "--/", matching the placeholder used in
            // `fillWizardRowDataWithAddParam`.
            wp = IntLayer.WizardParameters(CertificateDefinition).GetById(215);
            if (row.Table.Columns.Contains(wp.Id.ToString()) && !string.IsNullOrEmpty(row[wp.Id.ToString()].ToString())) {
                Reports.ReportUtils.AddRowParameterValueWithAddText(row, wizardParameterId, listRDVOVd.Where(x => ((int?)x.ParameterId == 20 || (int?)x.ParameterId == 506) && x.ParameterNameValuePair?.Value != ""), row[wp.Id.ToString()].ToString() + "/");
            } else {
                Reports.ReportUtils.AddRowParameterValueWithAddText(row, wizardParameterId, listRDVOVd.Where(x => ((int?)x.ParameterId == 20 || (int?)x.ParameterId == 506) && x.ParameterNameValuePair?.Value != ""), "--/");
            }


            listRDVOWd.Clear();
            // Mirrors the block for column 174 with parameters 15 and 509.
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 11, 15, null, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, 15, null, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 13, 15, null, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, 15, null, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, 15, null, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, 15, null, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 311, 509, null, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 312, 509, null, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 313, 509, null, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, 509, null, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 318, 509, null, listInstr));
            listRDVOWd.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 316, 509, null, listInstr));
            wizardParameterId = IntLayer.WizardParameters(CertificateDefinition).GetById(175);
            if (!row.Table.Columns.Contains(wizardParameterId.Id.ToString()))
                row.Table.Columns.Add(wizardParameterId.Id.ToString());
            // The row is filled only while column 175 is empty, but `allMeasObject` below always
            // receives the values, so the per-measurement rows still get them.
            if (string.IsNullOrEmpty(row[wizardParameterId.Id.ToString()].ToString())) {
                Reports.ReportUtils.AddRowParameterValue(row, wizardParameterId, listRDVOWd.Where(x => ((int?)x.ParameterId == 15 || (int?)x.ParameterId == 509) && x.ParameterNameValuePair?.Value != ""));
            }
            allMeasObject.AddParameterValues(wizardParameterId, listRDVOWd.Where(x => ((int?)x.ParameterId == 15 || (int?)x.ParameterId == 509) && x.ParameterNameValuePair?.Value != ""));

            // Column 176 takes the worst of many result ids from ids 13, 14, 313 and 314, with no
            // extra filter.
            wizardParameterId = IntLayer.WizardParameters(CertificateDefinition).GetById(176);
            listRDVO.Clear();
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 13, null, 31, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 13, null, 124, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 13, null, 125, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 124, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 125, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 313, null, 31, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 313, null, 124, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 313, null, 125, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 124, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 125, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 854, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 855, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 856, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 857, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 373, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 374, listInstr));
            allMeasObject.AddResultValues(wizardParameterId, listRDVO);
            Reports.ReportUtils.AddWorstResult(row, wizardParameterId, listRDVO);
            // Clears the list so that the next block starts empty.
            listRDVO.Clear();

            // Column 177 mixes two kinds of entries. Entries with result 116 or 117 pass directly;
            // entries with other results pass only when their pair value is "1".
            wizardParameterId = IntLayer.WizardParameters(CertificateDefinition).GetById(177);
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, 19, 28, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, 19, 358, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, 19, 359, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 116, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 117, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 312, 19, 28, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 312, 19, 358, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 312, 19, 359, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 116, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 117, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 848, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 849, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 844, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 845, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 512, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 513, listInstr));
            // The worst-result filter keeps entries with an empty `ResultValue`, while the loop
            // below leaves them out.
            Reports.ReportUtils.AddWorstResult(row, wizardParameterId, listRDVO.Where(x => (int?)x.ResultId == 116 || (int?)x.ResultId == 117 || x.ParameterNameValuePair?.Value == "1"));
            // Groups matching values by measurement and numbers them from 1 within each
            // measurement. Each index later becomes its own row. Example: a measurement with three
            // non-empty matches gets indices 1, 2 and 3, so three rows.
            foreach (var item in listRDVO.Where(x => !string.IsNullOrEmpty(x.ResultValue) && ((int?)x.ResultId == 116 || (int?)x.ResultId == 117 || x.ParameterNameValuePair?.Value == "1")).GroupBy(y => y.treeViewData.Id)) {
                int index = 1;
                foreach (var item2 in item) {
                    allMeasObject.AddValue(wizardParameterId, item2.treeViewData.Id, item2.ResultValue, index);
                    index++;
                }
            }

            // Column 178 uses the same scheme as 177, with results 120 and 121 or pair value "5".
            wizardParameterId = IntLayer.WizardParameters(CertificateDefinition).GetById(178);
            listRDVO.Clear();
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, 19, 28, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, 19, 358, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, 19, 359, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 120, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 121, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 312, 19, 28, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 312, 19, 358, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 312, 19, 359, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 120, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 121, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 862, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 863, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 846, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 847, listInstr));
            Reports.ReportUtils.AddWorstResult(row, wizardParameterId, listRDVO.Where(x => (int?)x.ResultId == 120 || (int?)x.ResultId == 121 || x.ParameterNameValuePair?.Value == "5"));
            foreach (var item in listRDVO.Where(x => !string.IsNullOrEmpty(x.ResultValue) && ((int?)x.ResultId == 120 || (int?)x.ResultId == 121 || x.ParameterNameValuePair?.Value == "5")).GroupBy(y => y.treeViewData.Id)) {
                int index = 1;
                foreach (var item2 in item) {
                    // The index advances only for non-empty values, so the numbering per
                    // measurement has no gaps.
                    if (!string.IsNullOrEmpty(item2.ResultValue)) {
                        allMeasObject.AddValue(wizardParameterId, item2.treeViewData.Id, item2.ResultValue, index);
                        index++;
                    }
                }
            }

            // Column 179 takes the worst value of result 114 across the listed ids.
            wizardParameterId = IntLayer.WizardParameters(CertificateDefinition).GetById(179);
            listRDVO.Clear();
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 11, null, 114, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, null, 114, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 13, null, 114, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 114, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, null, 114, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, null, 114, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 311, null, 114, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 312, null, 114, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 313, null, 114, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 114, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 318, null, 114, listInstr));
            listRDVO.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 316, null, 114, listInstr));
            allMeasObject.AddResultValues(wizardParameterId, listRDVO);
            Reports.ReportUtils.AddWorstResult(row, wizardParameterId, listRDVO);

            // Column 161 holds a running row number taken from the caller's counter.
            wizardParameterId = IntLayer.WizardParameters(CertificateDefinition).GetById(161);
            if (!row.Table.Columns.Contains(wizardParameterId.Id.ToString()))
                row.Table.Columns.Add(wizardParameterId.Id.ToString());
            // The pre-increment also updates the caller's `count` through `ref`. Starting from 0,
            // the first row gets 1, the next 2, and so on.
            row[wizardParameterId.Id.ToString()] = DataConverter.ConvertStoredValue(wizardParameterId, ++count);

            // The per-measurement rows are built only when the show-all setting is on; otherwise
            // `allMeasObject` is filled but never read.
            if (ApplicationSettings.ApplicationSettingsPoco.ProReportShowAllMeasurementInReports) {
                // The exception is thrown only on this path, so a node without children raises no
                // error when the setting is off.
                if (viewdata.Children == null)
                    throw new ArgumentNullException("Childreen");

                DataRow copyRow = null;
                // Takes visible measurement nodes directly below `viewdata`, plus visible
                // measurement nodes one level inside visible autotest nodes. Deeper levels are not
                // searched.
                var tvdEletricalMeasurements = viewdata.Children.Where(x => x.VisibleInReport && x.iTVD is Manager.Database.TVDMeasurement).ToList();
                //tvd messungen welche in einem TVDAutotest sind
                tvdEletricalMeasurements.AddRange(viewdata.Children.Where(x => x.VisibleInReport && x.iTVD is Manager.Database.TVDAutotest).SelectMany(x => x.Children.Where(y => y.VisibleInReport && y.iTVD is Manager.Database.TVDMeasurement)));
                int counter = 0;
                // `counter` restarts for each measurement, so the first row of every measurement
                // starts blank instead of copying the last row of the previous measurement.
                foreach (var itemMeas in tvdEletricalMeasurements) {
                    counter = 0;
                    // Each distinct index of a measurement becomes one new row, filled with the
                    // cells stored under that index.
                    foreach (var item in allMeasObject.TableCellData.Where(x => x.Mid == itemMeas.Id).GroupBy(y => y.Index).ToList()) {
                        copyRow = table.Table.NewRow();
                        // The second and later rows for a measurement copy the last row in the
                        // table, which is the row just added for the same measurement. Cells
                        // missing at this index therefore keep the earlier values. Column 0 is
                        // then set to the row count before the add; with 5 rows present, it
                        // becomes 5.
                        if (counter > 0) {
                            copyRow.ItemArray = table.Table.Rows[table.Table.Rows.Count - 1].ItemArray;
                            copyRow[0] = table.Table.Rows.Count;
                        }

                        // The row is added to the table before its cells are written, so it
                        // appears even when the group sets no columns.
                        table.Table.Rows.Add(copyRow);
                        MTable.SetRowSourceType(copyRow, 2, ApplicationSettings.ApplicationSettingsPoco
                            .ProReportShowAllMeasurementInReports);
                        foreach (var item2 in item) {
                            // Adds the column when missing, so the assignment below cannot fail on
                            // a new column id.
                            if (!row.Table.Columns.Contains(item2.Columnid.ToString()))
                                row.Table.Columns.Add(item2.Columnid.ToString());
                            copyRow[item2.Columnid.ToString()] = item2.Value;
                        }

                        counter++;
                    }
                }
            }
        }
        /// <summary>
        /// Overide Method to createWizardStructureObjects. This OverideMethod is necessary, because of the wiring conditions. The same step can be twice in structrue but the stored data have to been different.
        /// </summary>
        /// <param name="recursiveData"></param>
        /// <returns></returns>
        protected override WObject createObjektWizardStructureData(RecursiveTreeViewData recursiveData) {
            // The base class builds the object first, and only its stored data is adjusted here.
            // For ObjectID 2, the value stored under parameter 116 becomes "parent name \ node
            // name", updating the first existing entry or adding one. Example: parent "A", node
            // "1" gives "A \ 1". Without a parent, the `?.` yields null and the text starts with "
            // \ ".
            var obj = base.createObjektWizardStructureData(recursiveData);
            // Other object ids return the base object unchanged.
            switch (recursiveData.iTVD.ObjectID) {
                case 2:
                    //wiringcondition should be A\1 etc. and not only 1
                    var storedData = obj.WizardObjectData.WizardStoredData.FirstOrDefault(x => x.WizardParameterId == 116);
                    // `FirstOrDefault` means only the first entry with id 116 is updated when
                    // several exist; when none exists, a new entry is added, so the object always
                    // ends up with one.
                    if (storedData != null)
                        storedData.Value = $"{recursiveData.Parent?.iTVD.Name} \\ {recursiveData.iTVD.Name}";
                    else
                        obj.WizardObjectData.WizardStoredData.Add(new StoredData(116, $"{recursiveData.Parent?.iTVD.Name} \\ {recursiveData.iTVD.Name}"));
                    break;
            }

            return obj;
        }
    }
}
