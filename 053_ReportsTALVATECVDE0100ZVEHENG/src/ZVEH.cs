/*
 * Builds the pages and table data for one certificate edition by overriding hooks of its base
 * class, which drives the data collection and calls these overrides. The constructor binds the
 * class to a shared certificate definition, and every parameter id looked up later is resolved
 * against that definition. GetWizardPageAndData picks page types for each wizard object and adds
 * two closing pages after the last object. addResultsToStoredDataCollection stores pass/fail and
 * compared values on a wizard object according to the tree node's ObjectID.
 * fillWizardRowDataWithAddParam and fillStructureObjectWithResults write one circuit row, adding
 * columns named after parameter ids as needed. When the show-all setting is on,
 * fillStructureObjectWithResults also gathers per-measurement cells and turns them into extra rows
 * of the page table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Reports.Helper;

namespace Reports.TALVATEC.VDE_0100_ZVEH_ENG
{
    /// <summary>
    /// English edition of the ZVEH certificate. It reuses the shared "VDE_0100-ZVEH" definition and
    /// inherits the data collection from TALVATECClass, overriding only the page selection, the stored
    /// pass/fail statuses and the per-circuit table columns.
    /// </summary>
    public class ZVEH : TALVATECClass
    {
        /// <summary>
        /// Sets the definition, name, caption, group, display flags and culture that the base class
        /// and the page types read when the certificate is listed and rendered.
        /// </summary>
        public ZVEH()
        {
            // Looks the definition up by the name it shares with other editions. Every GetById
            // call in this class therefore resolves parameter ids against the same parameter set.
            CertificateDefinition = InterLayer.InterLayer.IntLayer.Certificates.GetByName("VDE_0100-ZVEH", false);
            // Takes the certificate name from the assembly of the runtime type, so a class derived
            // from this one reports its own assembly.
            CertificateName = Manager.Util.MAssembly.GetAssemblyName(GetType());
            // The caption keeps its leading space as written.
            CertificateCaption = " VDE 0100 (ZVEH) - ENG";
            CertificateGroup = ResourceDealer.Properties.Resources.CertificateGroup;

            // Capability flags read by the report framework: no preprinted form, and both an added
            // logo and a fixed logo are offered.
            IsPreprintedReady = false;
            IsAddLogoReady = true;
            IsFixedLogoReady = true;

            // A transparent edit control background lets the page layout show through the edit
            // controls. The two flags after it switch on text position handling and multi-language
            // support.
            EditControlBackColor = System.Drawing.Color.Transparent;
            IsTextPositionConsider = true;
            IsMultiLanguageSupported = true;

            // Fixes the certificate to the "en-GB" culture, regardless of the culture the
            // application runs under.
            CertificateCulture = new System.Globalization.CultureInfo("en-GB");
        }
        /// <summary>
        /// Returns the pages for one wizard object, chosen by its ObjectID. Object 1 gets ZVEH_1.
        /// Object 2 gets ZVEH_2 if it has tables, and always ZVEH_3. Object 13 gets only the
        /// conditional ZVEH_2. Any other ID gets no page of its own. Whatever the ID, the last
        /// object in the wizard's structure list also gets ZVEH_4 and ZVEH_5 at the end. For
        /// example, a last object with ID 2 and one table yields ZVEH_2, ZVEH_3, ZVEH_4 and ZVEH_5
        /// in that order.
        /// </summary>
        public override BindingList<ReportPageInfo> GetWizardPageAndData(WData.Interfaces.IWizardObject wizardObject, ReportInfoHolder reportInfoHolder)
        {
            // A fresh list on every call, so the pages of one object never mix with those of
            // another.
            BindingList<ReportPageInfo> pages = new BindingList<ReportPageInfo>();
            switch (wizardObject.ObjectID)
            {
                case 1:
                    pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(ZVEH_1)));
                    break;
                // The casts require that objects with ID 2 or 13 really are WizardStructureObject
                // instances; any other type throws InvalidCastException here.
                case 2:
                    createPage2((WData.WizardStructureObject)wizardObject, reportInfoHolder, pages);
                    createPage3((WData.WizardStructureObject)wizardObject, reportInfoHolder, pages);
                    break;
                // ID 13 shares the table page with ID 2 but gets no ZVEH_3.
                case 13:
                    createPage2((WData.WizardStructureObject)wizardObject, reportInfoHolder, pages);
                    break;
            }
            // Last() throws on an empty sequence, so the wizard data must hold at least one
            // structure object. The closing pages are decided by matching the last entry, not by
            // ObjectID, so they are added after whatever pages the switch produced.
            if (wizardObject.Equals(reportInfoHolder.WizardData.WizardStructureObjectList.Last()))
            {
                pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(ZVEH_4)));
                createPage5((WData.WizardStructureObject)wizardObject, reportInfoHolder, pages);
            }
            return pages;
        }

        /// <summary>
        /// Adds the table page only when the object has at least one wizard table, so an object
        /// with no circuits gets no empty table page.
        /// </summary>
        private void createPage2(WData.WizardStructureObject wizardObject, ReportInfoHolder reportInfoHolder, BindingList<ReportPageInfo> pages)
        {
            if (wizardObject.WizardObjectData.WizardTables.Count > 0)
                pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(ZVEH_2)));
        }

        /// <summary>
        /// Adds the page unconditionally; for ID 2 it is added after the optional table page.
        /// </summary>
        private void createPage3(WData.WizardStructureObject wizardObject, ReportInfoHolder reportInfoHolder, BindingList<ReportPageInfo> pages)
        {
            pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(ZVEH_3)));
        }

        /// <summary>
        /// Adds the final page, which comes after ZVEH_4 for the last object.
        /// </summary>
        private void createPage5(WData.WizardStructureObject wizardObject, ReportInfoHolder reportInfoHolder, BindingList<ReportPageInfo> pages) 
        {
            pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(ZVEH_5)));
        }

        /// <summary>
        /// Writes one parameter value into the circuit row. Parameters 210 and 215 also rebuild the
        /// cell of column "174" as the value of column 215, a slash, then the value of column 210.
        /// A missing or unfilled side shows as "--". For example, if 215 arrives first as "16 A",
        /// column 174 reads "16 A/--". When 210 later arrives as "230 V", it is rewritten to "16
        /// A/230 V". The order in which the two arrive therefore does not change the final text.
        /// </summary>
        protected override void fillWizardRowDataWithAddParam(InterLayer.Wizard.WizardParameters.ReferenceWizardData refWizardParameter, 
            System.Data.DataRow row, object propertyValue, Manager.Database.Interfaces.ITreeViewData treeViewData)
        {
            // The DataRow indexer throws when the named column does not exist, so the column named
            // after the parameter id is created on first use.
            if (!row.Table.Columns.Contains(refWizardParameter.WizardParameter.Id.ToString()))
                row.Table.Columns.Add(refWizardParameter.WizardParameter.Id.ToString());
            switch (refWizardParameter.WizardParameter.Id)
            {
                case 210:
                case 215:
                    // The name voltageCurrentHypethicError holds the id of the combined column,
                    // used as a column name.
                    string voltageCurrentHypethicError = "174";
                    // The converted value is stored before the two reads below, so the parameter
                    // being processed is already included in the combined text.
                    row[refWizardParameter.WizardParameter.Id.ToString()] = WData.DataConverter.ConvertStoredValue(refWizardParameter.WizardParameter, propertyValue);
                    string valueI = "--";
                    string valueU = "--";
                    // A cell that was never written holds DBNull, which the "as string" cast turns
                    // into null, so it falls back to "--" just like a missing column.
                    if (row.Table.Columns.Contains("215"))
                        valueI = (row["215"] as string) ?? "--";
                    if (row.Table.Columns.Contains("210"))
                        valueU = (row["210"] as string) ?? "--";
                    // The combined column is created on demand, like the parameter columns.
                    if (!row.Table.Columns.Contains(voltageCurrentHypethicError))
                        row.Table.Columns.Add(voltageCurrentHypethicError);
                    row[voltageCurrentHypethicError] = valueI + "/" + valueU;
                    break;
                default:
                    // Every other parameter is converted by its wizard parameter definition and
                    // stored under its own id.
                    row[refWizardParameter.WizardParameter.Id.ToString()] = WData.DataConverter.ConvertStoredValue(refWizardParameter.WizardParameter, propertyValue);
                    break;
            }
        }
        /// <summary>
        /// Stores result values on a wizard object, depending on the kind of tree node being
        /// visited. Node kinds 15 to 29 each select the values with the same (7, null, 21)
        /// arguments and store a pass/fail status under their own result id, which is the node kind
        /// minus 69 (15 gives 84, 20 gives 89, 29 gives 98). Node 29 also stores its own name under
        /// parameter 99. Node 30 compares a wider selection and stores one value under parameter
        /// 83. Node 2 and any other kind store nothing.
        /// </summary>
        protected override void addResultsToStoredDataCollection(WData.Interfaces.IWizardObject objekt, Manager.Database.GUIDataHelper.RecursiveTreeViewData data)
        {
            // Passed into AddPFStatusToWizardObject as null and reassigned from its return value.
            WData.StoredData storedData = null;
            List<WData.RowDataValueObject> rowDataValueObjectList = new List<WData.RowDataValueObject>();
            int pfResultId = 0;
            // The switch looks at the visited node's ObjectID (data.iTVD), not at the wizard
            // object that receives the stored data.
            switch (data.iTVD.ObjectID)
            {
                // Node kind 2 adds nothing to the stored data.
                case 2:
                    rowDataValueObjectList.Clear();
                    break;
                // Worked case: a node of kind 15 stores its pass/fail status under id 84.
                case 15:
                    rowDataValueObjectList.Clear();
                    pfResultId = 84;
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = Reports.ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataValueObjectList, pfResultId);
                    break;
                case 16:
                    rowDataValueObjectList.Clear();
                    pfResultId = 85;
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = Reports.ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataValueObjectList, pfResultId);
                    break;
                case 17:
                    rowDataValueObjectList.Clear();
                    pfResultId = 86;
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = Reports.ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataValueObjectList, pfResultId);
                    break;
                case 18:
                    rowDataValueObjectList.Clear();
                    pfResultId = 87;
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = Reports.ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataValueObjectList, pfResultId);
                    break;
                case 19:
                    rowDataValueObjectList.Clear();
                    pfResultId = 88;
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = Reports.ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataValueObjectList, pfResultId);
                    break;
                case 20:
                    rowDataValueObjectList.Clear();
                    pfResultId = 89;
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = Reports.ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataValueObjectList, pfResultId);
                    break;
                case 21:
                    rowDataValueObjectList.Clear();
                    pfResultId = 90;
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = Reports.ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataValueObjectList, pfResultId);
                    break;
                case 22:
                    rowDataValueObjectList.Clear();
                    pfResultId = 91;
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = Reports.ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataValueObjectList, pfResultId);
                    break;
                case 23:
                    rowDataValueObjectList.Clear();
                    pfResultId = 92;
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = Reports.ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataValueObjectList, pfResultId);
                    break;
                case 24:
                    rowDataValueObjectList.Clear();
                    pfResultId = 93;
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = Reports.ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataValueObjectList, pfResultId);
                    break;
                case 25:
                    rowDataValueObjectList.Clear();
                    pfResultId = 94;
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = Reports.ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataValueObjectList, pfResultId);
                    break;
                case 26:
                    rowDataValueObjectList.Clear();
                    pfResultId = 95;
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = Reports.ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataValueObjectList, pfResultId);
                    break;
                case 27:
                    rowDataValueObjectList.Clear();
                    pfResultId = 96;
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = Reports.ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataValueObjectList, pfResultId);
                    break;
                case 28:
                    rowDataValueObjectList.Clear();
                    pfResultId = 97;
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    storedData = Reports.ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataValueObjectList, pfResultId);
                    break;
                case 29:
                    rowDataValueObjectList.Clear();
                    pfResultId = 98;
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
                    // The last kind of this run (29) maps to 98; the same pattern applies to every
                    // case from 15 up to here.
                    storedData = Reports.ReportUtils.AddPFStatusToWizardObject(objekt, storedData, rowDataValueObjectList, pfResultId);

                    // Besides the status, the node name is stored as plain text under parameter
                    // 99, once for each kind-29 node visited.
                    objekt.WizardObjectData.WizardStoredData.Add(new WData.StoredData(99, data.iTVD.Name));
                    break;
                // Node kind 30 gathers values from ten node kinds with result ids 205, 43, 42 and
                // 261 into one list and reduces them to a single result.
                case 30:
                    rowDataValueObjectList.Clear();
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 15, null, 205, objekt.Instruments));
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 16, null, 205, objekt.Instruments));
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 65, null, 205, objekt.Instruments));
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 20, null, 43, objekt.Instruments));
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 21, null, 42, objekt.Instruments));
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 22, null, 43, objekt.Instruments));
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 110, null, 261, objekt.Instruments));
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 111, null, 261, objekt.Instruments));
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 112, null, 261, objekt.Instruments));
                    rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 183, null, 261, objekt.Instruments));

                    // With nothing selected, parameter 83 is left unstored instead of being stored
                    // as empty.
                    if (rowDataValueObjectList.Count > 0)
                    {
                        // The parameter is read from CertificateDefinition.WizardParameters here,
                        // while fillStructureObjectWithResults goes through
                        // IntLayer.WizardParameters(CertificateDefinition). Both start from the
                        // same definition.
                        InterLayer.Wizard.WizardParameters.WizardParameter wizardParamerter = base.CertificateDefinition.WizardParameters.GetById(83);

                        // CompareResults applies BelowLimitStatusRule across the whole list and
                        // returns one RowDataValueObject. Its ResultValue is then converted with
                        // parameter 83's settings before being stored.
                        string value = WData.DataConverter.ConvertStoredValue(wizardParamerter,
                            WData.WizardDataHelper.CompareResults(rowDataValueObjectList, new Manager.Database.Rules.BelowLimitStatusRule()).ResultValue);
                        // The new entry is appended, so visiting several kind-30 nodes adds one
                        // entry for each.
                        storedData = new WData.StoredData(wizardParamerter.Id, value);
                        objekt.WizardObjectData.WizardStoredData.Add(storedData);
                    }
                    break;
                // Unlisted node kinds leave the stored data unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// Fills one circuit row, one column after another. Each block loads a parameter id into
        /// Wid, collects values from the circuit's measurements with GetRowDataValueObject, writes
        /// a summary into the row, and records per-measurement cells in AllList. Later blocks reuse
        /// and clear the same three lists, so each block must finish with a list before the next
        /// one clears it. Only the final section, which runs when the show-all setting is on, turns
        /// AllList into extra rows of the page table.
        /// </summary>
        protected override void fillStructureObjectWithResults(WData.WizardTable table, System.Data.DataRow row, Manager.Database.GUIDataHelper.RecursiveTreeViewData viewdata, 
            Manager.Database.Instruments listInstr, ref int count)
        {
            // Wid is reassigned for every column; the local function further down reads it at the
            // time it is called.
            InterLayer.Wizard.WizardParameters.WizardParameter Wid = null;
            InterLayer.Wizard.WizardParameters.WizardParameter textParameter = null;
            bool shouldAddParameterValue = false;
            // rowDataValueObjectList and rowDataValueObjectList3 hold result values for
            // worst-result columns; rowDataValueObjectList2 holds parameter values for text
            // columns.
            List<WData.RowDataValueObject> rowDataValueObjectList = new List<WData.RowDataValueObject>();
            List<WData.RowDataValueObject> rowDataValueObjectList2 = new List<WData.RowDataValueObject>();
            List<WData.RowDataValueObject> rowDataValueObjectList3 = new List<WData.RowDataValueObject>();
            // AllList keys each cell by measurement id (Mid), column id and an index. The final
            // section builds one extra row per distinct index for each measurement.
            WData.ShowAllMeasurementObject AllList = new WData.ShowAllMeasurementObject();
            // Marks the circuit row itself with source type 1; the rows added in the show-all
            // section get type 2.
            Manager.Util.MTable.SetRowSourceType(row, 1, Manager.AppUtility.ApplicationSettings.ApplicationSettingsPoco.ProReportShowAllMeasurementInReports);

            // Columns 166 and 167 share one selection, split by the measurement's parameter name
            // value.
            rowDataValueObjectList.Clear();
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 7, 152, 21, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 94, 152, 253, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 111, 152, 253, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 112, 152, 253, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 166, 152, 21, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 320, null, 253, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 319, null, 253, listInstr));

            Wid = InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(166);
            // Column 166 takes entries whose value is "Rpe" or null. Because of the ?. operator,
            // an entry with no ParameterNameValuePair also yields null and lands here. Entries
            // with any other value, apart from "Local", appear in neither column.
            Reports.ReportUtils.AddWorstResult(row, Wid, rowDataValueObjectList.Where(x => (x.ParameterNameValuePair?.Value == "Rpe" || x.ParameterNameValuePair?.Value == null)));
            AllList.AddResultValues(Wid, rowDataValueObjectList.Where(x => (x.ParameterNameValuePair?.Value == "Rpe" || x.ParameterNameValuePair?.Value == null)));

            // Column 167 receives only the entries tagged "Local".
            Wid = InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(167);
            Reports.ReportUtils.AddWorstResult(row, Wid, rowDataValueObjectList.Where(x => x.ParameterNameValuePair?.Value == "Local"));
            AllList.AddResultValues(Wid, rowDataValueObjectList.Where(x => x.ParameterNameValuePair?.Value == "Local"));

            // Column 168: results 9, 11, 12 and 13 from node kinds 4 and 171, summarised as a
            // worst result and recorded per measurement.
            rowDataValueObjectList.Clear();
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 4, null, 9, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 11, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 12, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 13, listInstr));
            Wid = InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(168);
            Reports.ReportUtils.AddWorstResult(row, Wid, rowDataValueObjectList);
            AllList.AddResultValues(Wid, rowDataValueObjectList);

            // Parameter values for columns 169, 170 and 171: the same node kinds are read for
            // parameters 108, 28 and 29. Only the 108 set also includes node kinds 167 and 168.
            // The blocks below filter this one list by ParameterId.
            rowDataValueObjectList2.Clear();
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 15, 108, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 16, 108, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 65, 108, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 18, 108, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 17, 108, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 35, 108, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 110, 108, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 111, 108, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 112, 108, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 113, 108, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 183, 108, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 167, 108, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 168, 108, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 316, 108, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 315, 108, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 318, 108, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 319, 108, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 320, 108, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 15, 28, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 16, 28, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 65, 28, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 18, 28, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 17, 28, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 35, 28, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 110, 28, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 111, 28, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 112, 28, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 113, 28, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 183, 28, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 316, 28, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 315, 28, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 318, 28, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 319, 28, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 320, 28, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 15, 29, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 16, 29, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 65, 29, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 18, 29, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 17, 29, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 35, 29, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 110, 29, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 111, 29, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 112, 29, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 113, 29, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 183, 29, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 316, 29, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 315, 29, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 318, 29, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 319, 29, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 320, 29, null, listInstr));

            Wid = InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(169);
            // The column is created before the read below, because reading a missing column
            // throws.
            if (!row.Table.Columns.Contains(Wid.Id.ToString()))
                row.Table.Columns.Add(Wid.Id.ToString());
            // A new or unwritten cell holds DBNull, whose ToString is empty, so the column counts
            // as empty. If the cell already holds a value, neither the row nor AllList is touched
            // for this column.
            if (String.IsNullOrEmpty(row[Wid.Id.ToString()].ToString()))
            {
                // The filter "!= \"\"" drops only entries whose value is exactly empty. Entries
                // with a null pair pass, because null is not equal to "".
                Reports.ReportUtils.AddRowParameterValue(row, Wid, rowDataValueObjectList2.Where(x => x.ParameterId == 108 && x.ParameterNameValuePair?.Value != ""));
                AllList.AddParameterValues(Wid, rowDataValueObjectList2.Where(x => x.ParameterId == 108 && x.ParameterNameValuePair?.Value != ""));
            }

            // Column 170 follows the same fill-if-empty rule, using parameter 28 entries.
            Wid = InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(170);
            if (!row.Table.Columns.Contains(Wid.Id.ToString()))
                row.Table.Columns.Add(Wid.Id.ToString());
            if (String.IsNullOrEmpty(row[Wid.Id.ToString()].ToString()))
            {
                Reports.ReportUtils.AddRowParameterValue(row, Wid, rowDataValueObjectList2.Where(x => x.ParameterId == 28 && x.ParameterNameValuePair?.Value != ""));
                AllList.AddParameterValues(Wid, rowDataValueObjectList2.Where(x => x.ParameterId == 28 && x.ParameterNameValuePair?.Value != ""));
            }

            // Column 171 follows the same fill-if-empty rule, using parameter 29 entries.
            Wid = InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(171);
            if (!row.Table.Columns.Contains(Wid.Id.ToString()))
                row.Table.Columns.Add(Wid.Id.ToString());
            if (String.IsNullOrEmpty(row[Wid.Id.ToString()].ToString()))
            {
                Reports.ReportUtils.AddRowParameterValue(row, Wid, rowDataValueObjectList2.Where(x => x.ParameterId == 29 && x.ParameterNameValuePair?.Value != ""));
                AllList.AddParameterValues(Wid, rowDataValueObjectList2.Where(x => x.ParameterId == 29 && x.ParameterNameValuePair?.Value != ""));
            }

            // Column 172: this overload takes two result ids per node kind. The pair (34, 205) is
            // used for some kinds and (271, 261) for the others.
            rowDataValueObjectList.Clear();
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 15, null, 34, 205, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 16, null, 34, 205, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 65, null, 34, 205, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 168, null, 34, 205, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 110, null, 271, 261, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 111, null, 271, 261, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 112, null, 271, 261, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 183, null, 271, 261, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 316, null, 34, 205, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 315, null, 271, 261, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 318, null, 271, 261, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 319, null, 271, 261, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 320, null, 271, 261, listInstr));
            Wid = InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(172);
            // The worst result is written together with the values of parameters 216 and 207,
            // joined by "/".
            Reports.ReportUtils.AddWorstResultWithAdditionResult(row, Wid
                              , rowDataValueObjectList
                              , InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(216)
                              , InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(207)
                              , "/");

            // AllList gets the same two extra parameters, so the per-measurement cells match the
            // row's summary.
            AllList.AddResultValues(Wid, InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(216),
                              InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(207),
                              rowDataValueObjectList);

            // Column 173 uses its own list, with pairs (34, 205) and (270, 269), and the extra
            // parameters 217 and 208.
            rowDataValueObjectList3.Clear();
            rowDataValueObjectList3.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 17, null, 34, 205, listInstr));
            rowDataValueObjectList3.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 37, null, 34, 205, listInstr));
            rowDataValueObjectList3.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 18, null, 34, 205, listInstr));
            rowDataValueObjectList3.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 110, null, 270, 269, listInstr));
            rowDataValueObjectList3.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 111, null, 270, 269, listInstr));
            rowDataValueObjectList3.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 112, null, 270, 269, listInstr));
            rowDataValueObjectList3.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 113, null, 270, 269, listInstr));
            rowDataValueObjectList3.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 183, null, 270, 269, listInstr));
            rowDataValueObjectList3.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 167, null, 34, 205, listInstr));
            rowDataValueObjectList3.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 315, null, 270, 269, listInstr));
            rowDataValueObjectList3.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 318, null, 270, 269, listInstr));
            rowDataValueObjectList3.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 319, null, 270, 269, listInstr));
            rowDataValueObjectList3.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 320, null, 270, 269, listInstr));
            Wid = InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(173);
            // The separator here is " /", with a leading space, unlike the "/" used for column
            // 172.
            Reports.ReportUtils.AddWorstResultWithAdditionResult(row, Wid,
                              rowDataValueObjectList3,
                              InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(217),
                              InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(208)
                              , " /");
            AllList.AddResultValues(Wid, InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(217), 
                InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(208), rowDataValueObjectList3);

            // Second pass on column 173: result 41 from ten node kinds is compared with
            // BelowLimitStatusRule. The outcome is appended after the text already written for the
            // row and for each measurement.
            rowDataValueObjectList.Clear();
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 18, null, 41, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 110, null, 41, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 111, null, 41, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 112, null, 41, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 113, null, 41, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 183, null, 41, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 315, null, 41, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 318, null, 41, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 319, null, 41, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 320, null, 41, listInstr));
            WData.RowDataValueObject rowDataValueObject = WData.WizardDataHelper.CompareResults(rowDataValueObjectList, new Manager.Database.Rules.BelowLimitStatusRule());
            // Loads 173 again so that the local function and the append step target the same
            // column as the block above.
            Wid = InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(173);

            // Builds one measurement's cell for column 173. It takes the cell already in AllList
            // for that measurement and column, or "-- / --" if there is none, then adds " / " and
            // the measurement's result converted to parameter 208's unit prefix without the unit,
            // or "--". With no earlier cell and an empty converted value, the result is "-- / -- /
            // --".
            string getComparisonCellValue(WData.RowDataValueObject measurement, WData.ShowAllMeasurementObject measurements)
            {
                string fromprefix = new Manager.Util.StoredValue(measurement.ResultValue).ConvertToNewPrefix(InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(208).UnitAndPrefix).ToStringWithoutUnit();
                string measurementValue = null;
                // Without treeViewData there is no measurement id to match, so the placeholder
                // text is used.
                if (measurement.treeViewData != null)
                    measurementValue = measurements.TableCellData.FirstOrDefault(i => (i.Mid == measurement.treeViewData.Id) && (i.Columnid == Wid.Id))?.Value;
                // Ensures the column exists in the circuit row's table as a side effect, since the
                // caller writes that column next.
                if (!row.Table.Columns.Contains(Wid.Id.ToString()))
                    row.Table.Columns.Add(Wid.Id.ToString());
                return (String.IsNullOrEmpty(measurementValue) ? "-- / --" : measurementValue)
                    + " / " + (String.IsNullOrEmpty(fromprefix) ? "--" : fromprefix);
            }

            // Records the combined cell for each collected entry that is linked to a measurement;
            // unlinked entries are skipped.
            foreach (var rowDataValueObject2 in rowDataValueObjectList)
            {
                if (rowDataValueObject2.treeViewData != null)
                {
                    AllList.AddValue(Wid, rowDataValueObject2.treeViewData.Id, getComparisonCellValue(rowDataValueObject2, AllList));
                }
            }
            // The row cell is extended only when CompareResults found a result and AllList holds
            // at least one cell in any column.
            if (rowDataValueObject != null && AllList.TableCellData.Count > 0)
            {
                if (!row.Table.Columns.Contains(Wid.Id.ToString()))
                    row.Table.Columns.Add(Wid.Id.ToString());
                // This is the text the earlier AddWorstResultWithAdditionResult call wrote, or
                // empty if it wrote nothing.
                string phaseValue = row[Wid.Id.ToString()].ToString();
                string prefixValue = new Manager.Util.StoredValue(rowDataValueObject.ResultValue).ConvertToNewPrefix(InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(208).UnitAndPrefix).ToStringWithoutUnit();
                // For example, an empty cell with a converted value of "30" becomes "-- / -- /
                // 30"; a cell that already holds text keeps it and gets " / 30" appended.
                row[Wid.Id.ToString()] = (String.IsNullOrEmpty(phaseValue) ? "-- / --" : phaseValue) + " / "
                                             + (String.IsNullOrEmpty(prefixValue) ? "--" : prefixValue);
            }

            // Column 174: parameter 20 from node kinds 11–14, 110 and 183, and parameter 506 from
            // node kinds 311–314, 318 and 316.
            rowDataValueObjectList2.Clear();
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 11, 20, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 12, 20, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 13, 20, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 14, 20, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 110, 20, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 183, 20, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 311, 506, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 312, 506, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 313, 506, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, 506, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 318, 506, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 316, 506, null, listInstr));
            Wid = InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(174);
            // A single flag decides all or nothing: if any entry has a non-empty value, every
            // entry is passed on; otherwise none are. The lambdas below read the variable when
            // they are enumerated, so the callees must consume them before the flag is reassigned
            // for column 175.
            shouldAddParameterValue = rowDataValueObjectList2.Any(x => (x.ParameterId == 20 || x.ParameterId == 506) && x.ParameterNameValuePair?.Value != "");
            // Unlike columns 169–171, AllList receives these values whether or not the row cell is
            // already filled.
            AllList.AddParameterValues(Wid, rowDataValueObjectList2.Where(x => shouldAddParameterValue));
            if (!row.Table.Columns.Contains(Wid.Id.ToString()))
                row.Table.Columns.Add(Wid.Id.ToString());
            // The row text is prefixed with the column 215 value written by
            // fillWizardRowDataWithAddParam plus "/", for example "16 A/". If that column is
            // missing or empty, the prefix is "--/".
            textParameter = InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(215);
            if (row.Table.Columns.Contains(textParameter.Id.ToString()) && !String.IsNullOrEmpty(row[textParameter.Id.ToString()].ToString()))
                Reports.ReportUtils.AddRowParameterValueWithAddText(row, Wid, rowDataValueObjectList2.Where(x => shouldAddParameterValue), row[textParameter.Id.ToString()].ToString() + "/");
            else
                Reports.ReportUtils.AddRowParameterValueWithAddText(row, Wid, rowDataValueObjectList2.Where(x => shouldAddParameterValue), "--/");

            // Column 175: parameter 15 from node kinds 11–14, 16, 110 and 183, and parameter 509
            // from node kinds 311–314, 318 and 316.
            rowDataValueObjectList2.Clear();
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 11, 15, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 12, 15, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 13, 15, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 14, 15, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 16, 15, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 110, 15, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 183, 15, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 311, 509, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 312, 509, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 313, 509, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, 509, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 318, 509, null, listInstr));
            rowDataValueObjectList2.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 316, 509, null, listInstr));
            Wid = InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(175);
            // Recomputes the shared flag for this column, which replaces the value used by the
            // column 174 lambdas.
            shouldAddParameterValue = rowDataValueObjectList2.Any(x => (x.ParameterId == 15 || x.ParameterId == 509) && x.ParameterNameValuePair?.Value != "");
            if (!row.Table.Columns.Contains(Wid.Id.ToString()))
                row.Table.Columns.Add(Wid.Id.ToString());
            // The row is filled only if the cell is empty, but AllList is updated unconditionally
            // on the next line.
            if (String.IsNullOrEmpty(row[Wid.Id.ToString()].ToString()))
                Reports.ReportUtils.AddRowParameterValue(row, Wid, rowDataValueObjectList2.Where(x => shouldAddParameterValue));
            AllList.AddParameterValues(Wid, rowDataValueObjectList2.Where(x => shouldAddParameterValue));

            // Column 176: results 31, 124 and 125 from node kinds 13 and 313 go to AllList as a
            // block first. Node kinds 14 and 314 add further results that count only toward the
            // row's worst result and the indexed cells below.
            Wid = InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(176);
            rowDataValueObjectList.Clear();
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 13, null, 31, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 13, null, 124, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 13, null, 125, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 313, null, 31, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 313, null, 124, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 313, null, 125, listInstr));
            AllList.AddResultValues(Wid, rowDataValueObjectList);

            // Appended without clearing, so the row summary below considers all selected results,
            // including 373, 374 and 854 to 857.
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 124, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 125, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 373, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 374, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 124, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 125, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 854, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 855, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 856, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 857, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 373, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 374, listInstr));
            // Only non-empty results 124 and 125 are grouped by measurement and numbered 1, 2, …
            // within each measurement. For example, a measurement with 124 = "0.3" and 125 = "0.4"
            // gets cells with index 1 and 2, which later become two separate rows. Every entry
            // reaching the grouping must carry treeViewData, because its Id is the grouping key.
            foreach (var grouping in rowDataValueObjectList.Where(x => !String.IsNullOrEmpty(x.ResultValue) && (x.ResultId == 124 || x.ResultId == 125)).GroupBy(y => y.treeViewData.Id))
            {
                int temp2 = 1;
                foreach (var groupedValue in grouping)
                {
                    AllList.AddValue(Wid, groupedValue.treeViewData.Id, groupedValue.ResultValue, temp2++);
                }
            }
            Reports.ReportUtils.AddWorstResult(row, Wid, rowDataValueObjectList);
            // Cleared here because the column 177 block adds to this list without clearing it
            // first.
            rowDataValueObjectList.Clear();

            // Column 177: results 28, 358 and 359 read with parameter 19, plus results from node
            // kinds 14 and 314.
            Wid = InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(177);
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 12, 19, 28, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 12, 19, 358, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 12, 19, 359, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 116, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 117, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 312, 19, 28, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 312, 19, 358, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 312, 19, 359, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 116, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 117, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 848, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 849, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 844, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 845, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 512, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 513, listInstr));
            // Entries count if their result id is 116 or 117, or if their parameter name value is
            // "1". The same filter, restricted to non-empty values, drives the indexed cells
            // below.
            Reports.ReportUtils.AddWorstResult(row, Wid, rowDataValueObjectList.Where(x => x.ResultId == 116 || x.ResultId == 117 || x.ParameterNameValuePair?.Value == "1"));
            foreach (var grouping in rowDataValueObjectList.Where(x => !String.IsNullOrEmpty(x.ResultValue) && (x.ResultId == 116 || x.ResultId == 117 || x.ParameterNameValuePair?.Value == "1")).GroupBy(y => y.treeViewData.Id))
            {
                int temp2 = 1;
                foreach (var groupedValue in grouping)
                {
                    // The index restarts at 1 for each measurement, so the k-th qualifying value
                    // of every measurement lands in the same extra row.
                    AllList.AddValue(Wid, groupedValue.treeViewData.Id, groupedValue.ResultValue, temp2);
                    temp2++;
                }
            }

            // Column 178 repeats the column 177 pattern with results 120 and 121 and the parameter
            // name value "5".
            Wid = InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(178);
            rowDataValueObjectList.Clear();
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 12, 19, 28, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 12, 19, 358, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 12, 19, 359, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 120, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 121, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 312, 19, 28, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 312, 19, 358, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 312, 19, 359, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 120, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 121, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 862, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 863, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 846, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 847, listInstr));
            Reports.ReportUtils.AddWorstResult(row, Wid, rowDataValueObjectList.Where(x => x.ResultId == 120 || x.ResultId == 121 || x.ParameterNameValuePair?.Value == "5"));
            foreach (var grouping in rowDataValueObjectList.Where(x => !String.IsNullOrEmpty(x.ResultValue) && (x.ResultId == 120 || x.ResultId == 121 || x.ParameterNameValuePair?.Value == "5")).GroupBy(y => y.treeViewData.Id))
            {
                // The index is raised only when a value is actually added, keeping the numbers
                // consecutive for each measurement.
                int temp2 = 1;
                foreach (var groupedValue in grouping)
                {
                    if (!String.IsNullOrEmpty(groupedValue.ResultValue))
                    {
                        AllList.AddValue(Wid, groupedValue.treeViewData.Id, groupedValue.ResultValue, temp2);
                        temp2++;
                    }
                }
            }

            // Column 179: result 114 from thirteen node kinds, recorded per measurement and as the
            // row's worst result.
            Wid = InterLayer.InterLayer.IntLayer.WizardParameters(base.CertificateDefinition).GetById(179);
            rowDataValueObjectList.Clear();
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 11, null, 114, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 12, null, 114, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 13, null, 114, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 114, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 16, null, 114, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 110, null, 114, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 183, null, 114, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 311, null, 114, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 312, null, 114, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 313, null, 114, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 114, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 318, null, 114, listInstr));
            rowDataValueObjectList.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 316, null, 114, listInstr));
            AllList.AddResultValues(Wid, rowDataValueObjectList);
            Reports.ReportUtils.AddWorstResult(row, Wid, rowDataValueObjectList);

            // Runs only when the show-all setting is on; otherwise AllList is discarded and only
            // the circuit row is kept.
            if (Manager.AppUtility.ApplicationSettings.ApplicationSettingsPoco.ProReportShowAllMeasurementInReports)
            {
                DataRow rowData = null;
                // The expansion needs the circuit's child nodes. A null Children collection is
                // rejected with ArgumentNullException.
                if (viewdata.Children == null)
                    throw new ArgumentNullException("Childreen");
                // Measurements directly under the circuit come first, then measurements one level
                // down inside visible autotest children. Hidden nodes at either level are left
                // out.
                List<Manager.Database.GUIDataHelper.RecursiveTreeViewData> iterator = viewdata.Children.Where(x => x.VisibleInReport && x.iTVD is Manager.Database.TVDMeasurement).ToList();
                iterator.AddRange(viewdata.Children.Where(x => x.VisibleInReport && x.iTVD is Manager.Database.TVDAutotest).SelectMany(x => x.Children).Where(x => x.VisibleInReport && x.iTVD is Manager.Database.TVDMeasurement));
                int index = 0;
                foreach (Manager.Database.GUIDataHelper.RecursiveTreeViewData itemMeas in iterator)
                { 
                    // The index restarts for each measurement, so only that measurement's first
                    // group starts from a blank row.
                    index = 0;
                    // Each distinct Index among a measurement's cells yields one new table row.
                    // For example, cells with indexes 1 and 2 produce two rows, each holding only
                    // the cells of its own index on top of what was copied.
                    foreach (var groups in AllList.TableCellData.Where(x => x.Mid == itemMeas.Id).GroupBy(y => y.Index).ToList())
                    {
                        // new row
                        rowData = table.Table.NewRow();
                        // Rows after the first copy all values of the table's last row, so values
                        // set in the earlier group carry over. Column 0 is then overwritten with
                        // the row count before the add; for example, with 5 rows already present
                        // the new row's column 0 is set to 5.
                        if (index > 0)
                        {
                            rowData.ItemArray = table.Table.Rows[table.Table.Rows.Count - 1].ItemArray;
                            rowData[0] = table.Table.Rows.Count;
                        }
                        // The row is added to the page table before its cells are filled.
                        table.Table.Rows.Add(rowData);
                        // Source type 2 marks the row as one created by the show-all expansion.
                        Manager.Util.MTable.SetRowSourceType(rowData, 2, Manager.AppUtility.ApplicationSettings.ApplicationSettingsPoco.ProReportShowAllMeasurementInReports);

                        foreach (WData.TableMeasurementObject item in groups)
                        {
                            // Creates the column in the table of the circuit row passed in, then
                            // writes into the new row under the same column-id name.
                            if (!row.Table.Columns.Contains(item.Columnid.ToString()))
                                row.Table.Columns.Add(item.Columnid.ToString());

                            rowData[item.Columnid.ToString()] = item.Value;
                        }
                        // Counts the groups done for this measurement, which turns on the copy
                        // step for the next group.
                        index++;

                    }
                }
            }
        }

        /// <summary>
        /// Lets the base class build the structure object. For node kind 2 it then sets stored
        /// parameter 116 to the parent's name, " \\ ", and the node's name. For example, parent
        /// "Board A" and node "Circuit 3" give "Board A \\ Circuit 3". With no parent, the ?.
        /// operator yields null, which concatenates as empty text, so the value starts with " \\ ".
        /// </summary>
        protected override WData.WizardStructureObject createObjektWizardStructureData(Manager.Database.GUIDataHelper.RecursiveTreeViewData recursiveData)
        {
            WData.WizardStructureObject result = base.createObjektWizardStructureData(recursiveData);
            if (recursiveData.iTVD.ObjectID == 2)
            {
                // Only the first entry with id 116 is updated; if the base class added none, a new
                // entry is appended instead.
                WData.StoredData valueToChange = result.WizardObjectData.WizardStoredData.FirstOrDefault(x => (x.WizardParameterId == 116));
                if (valueToChange != null)
                    valueToChange.Value = (recursiveData.Parent?.iTVD.Name + " \\ " +  recursiveData.iTVD.Name);
                else
                {
                    result.WizardObjectData.WizardStoredData.Add(new WData.StoredData(116, recursiveData.Parent?.iTVD.Name + " \\ " + recursiveData.iTVD.Name));
                }
                    
            }
            // For every node kind other than 2, the base class result is returned unchanged.
            return result;
        }

    }
}
