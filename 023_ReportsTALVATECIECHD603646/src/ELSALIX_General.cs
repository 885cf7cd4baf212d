/*
 * Builds the report for the IEC/HD 60364-6 certificate definition. It chooses which page classes
 * the wizard shows for each structure object, copies wizard parameter values into report table
 * rows, derives pass/fail stored data from measurement results, and fills each structure row with
 * selected results and parameter texts. The methods are overrides of TALVATECClass and share the
 * CertificateDefinition set in the constructor, through which every wizard parameter is looked up
 * by numeric id. Row cells are keyed by the parameter id as a string, and a missing column is
 * added before it is written. The parameter pass and the structure-row pass both write column 174,
 * and the structure pass also reads column 215, which the parameter pass fills.
 */
#region Using directives

using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.ComponentModel;


using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;
using Manager.Database.Rules;
using Manager.AppUtility;
using Manager.Util;

using Reports.Helper;
using Reports;
using WData;
using WData.Interfaces;

using InterLayer.InterLayer;
using InterLayer.Wizard.WizardParameters;
#endregion

namespace Reports.TALVATEC.IEC_HD_60364_6
{
    /// <summary>
    /// Report definition whose overrides map wizard structure objects to the page classes
    /// ELSALIX_General_1 to ELSALIX_General_4 and fill the report data tables and stored data for
    /// the measurement tree.
    /// </summary>
    public class ELSALIX_General
       : TALVATECClass
    {
        /// <summary>
        /// Sets the report's identity and display flags. The certificate definition fetched here is
        /// a precondition for every other method, since each one looks parameters up through it by
        /// id.
        /// </summary>
        public ELSALIX_General()
            : base()
        {

            // Every later GetById call for parameters such as 83, 161 or 166 to 217 resolves
            // against this definition, so these ids must exist in it.
            CertificateDefinition = IntLayer.Certificates.GetByName("IEC-HD_60364-6", false);

              // The name is taken from the assembly of the runtime type returned by GetType, not
              // from a literal.
              CertificateName = MAssembly.GetAssemblyName(this.GetType());
            CertificateCaption = " IEC/HD 60364-6 - ENG";
            CertificateGroup = ResourceDealer.Properties.Resources.CertificateGroup;
            // Display options read by the base class. Only IsMultiLanguageSupported sits apart
            // from the others, and together they describe this report to its host.
            IsPreprintedReady = false;
            IsAddLogoReady = true;
            EditControlBackColor = Color.Transparent;
            IsTextPositionConsider = true;

            IsMultiLanguageSupported = true;

        }

        /// <summary>
        /// Returns the pages to show for one wizard structure object, chosen by its ObjectID. Any
        /// id other than 1 or 2 returns an empty list, so that object contributes no pages. Each
        /// ReportPageInfo receives this report, the object and the shared ReportInfoHolder, and
        /// only the page type differs between entries.
        /// </summary>
        public override BindingList<ReportPageInfo> GetWizardPageAndData(IWizardObject wizardStructureObject, ReportInfoHolder reportInfoHolder)
        {
            // A new list is built on every call, so page lists of different objects never share
            // entries.
            BindingList<ReportPageInfo> wizardPageEntryList = new BindingList<ReportPageInfo>();

            switch (wizardStructureObject.ObjectID)
            {
                //Cover sheet
                case 1:
                    wizardPageEntryList.Add(new ReportPageInfo(this, wizardStructureObject, reportInfoHolder, typeof(ELSALIX_General_1)));
                    break;
                // Every id-2 object gets pages 2 and 3 in this order, which is the order they
                // appear in the returned list.
                case 2: //Object data
                    wizardPageEntryList.Add(new ReportPageInfo(this, wizardStructureObject, reportInfoHolder, typeof(ELSALIX_General_2)));
                    wizardPageEntryList.Add(new ReportPageInfo(this, wizardStructureObject, reportInfoHolder, typeof(ELSALIX_General_3)));
                    // Page 4 is appended only for the object that equals the last entry of the
                    // wizard's structure list. With three id-2 objects, the returned list sizes
                    // are 2, 2 and 3. If the last entry is not an id-2 object, page 4 is never
                    // added. The match uses Equals, so it follows whatever equality IWizardObject
                    // defines.
                    if (wizardStructureObject.Equals(reportInfoHolder.WizardData.WizardStructureObjectList.Last()))
                    {
                        wizardPageEntryList.Add(new ReportPageInfo(this, wizardStructureObject, reportInfoHolder, typeof(ELSALIX_General_4)));
                    }
                    break;
            }
            
            return wizardPageEntryList;
        }

        /// <summary>
        /// Writes one wizard parameter's value into a report row, in the column named after the
        /// parameter's id. Parameters 210 and 215 also rebuild the combined text in column 174 from
        /// both cells, so the combination stays current whichever of them arrives last.
        /// </summary>
        protected override void fillWizardRowDataWithAddParam(ReferenceWizardData refWizardParameter, DataRow row, object propertyValue, ITreeViewData treeViewData)
        {


            #region check for column and add if it's not already there
            // DataColumnCollection.Add with only a name creates a string column, so every column
            // added here holds text. The branch below relies on this when it reads cells back with
            // as string.
            DataColumnCollection columns = row.Table.Columns;
            if (!columns.Contains(refWizardParameter.WizardParameter.Id.ToString()))
                row.Table.Columns.Add(refWizardParameter.WizardParameter.Id.ToString());
            #endregion


            // Only 210 and 215 get special handling. Every other id goes to the default branch and
            // touches only its own column.
            switch (refWizardParameter.WizardParameter.Id)
            {

                // Both ids share one branch. Each first stores its own value, then rebuilds column
                // 174 as the 215 text, a slash and the 210 text.
                case 210:
                case 215:
                    string paramId = "174";

                    // The incoming value must be stored before the read-back below, so the freshly
                    // written cell is already part of the pair.
                    row[refWizardParameter.WizardParameter.Id.ToString()] = DataConverter.ConvertStoredValue(refWizardParameter.WizardParameter, propertyValue);

                    //Add pn/pmeas

                    string pn = "--";
                    string pmeas = "--";

                    // A column that does not exist yet, or a DBNull cell (which as string turns
                    // into null), leaves the placeholder "--". For example, if 215 holds "X" and
                    // 210 was never written, 174 becomes "X/--". When 210 later arrives as "Y",
                    // 174 becomes "X/Y".
                    if (row.Table.Columns.Contains("215"))
                    {
                        pn = row["215"] as string ?? "--";
                    }
                    if (row.Table.Columns.Contains("210"))
                    {
                        pmeas = row["210"] as string ?? "--";

                    }

                    // Column 174 is created if needed and then fully overwritten, so it holds only
                    // the latest pair rather than accumulating text.
                    if (!row.Table.Columns.Contains(paramId))
                        row.Table.Columns.Add(paramId);
                    row[paramId] = pn + "/" + pmeas;

                    break;


                // Every other parameter is stored in its converted text form, with no extra
                // columns touched.
                default:
                    row[refWizardParameter.WizardParameter.Id.ToString()] = DataConverter.ConvertStoredValue(refWizardParameter.WizardParameter, propertyValue);
                    break;
            }

        }

        /// <summary>
        /// Adds pass/fail stored data to a wizard object for a tree node, chosen by the node's
        /// ObjectID. Ids 15 to 29 each pass results 7 and 166 (with result id 21) to
        /// ReportUtils.AddPFStatusToWizardObject, together with their own status parameter. Id 30
        /// compares a wider set of results itself and stores the outcome under parameter 83. Id 2
        /// and any unlisted id add nothing.
        /// </summary>
        protected override void addResultsToStoredDataCollection(IWizardObject objekt, RecursiveTreeViewData data)
        {
            // Starts as null and is passed into AddPFStatusToWizardObject, whose return value
            // replaces it.
            StoredData wizardStoredData = null;
            var listExportRowDataValueObjects = new List<RowDataValueObject>();
            List<RowDataValueObject> tmpExportList = new List<RowDataValueObject>();
            List<RowDataValueObject> tmpVisualBaseForAdd = new List<RowDataValueObject>();
            // Status parameter id for cases 15 to 29. Each case sets it to its ObjectID plus 69:
            // 15 gives 84, 22 gives 91 and 29 gives 98. Case 30 leaves it at 0.
            int additionalResult = 0;

            // The switch runs on the tree node's ObjectID, not on the wizard object's id used by
            // GetWizardPageAndData.
            switch (data.iTVD.ObjectID)
            {
                // Object 2 only clears the list, so it adds no stored data.
                case 2:
                    listExportRowDataValueObjects.Clear();

                    break;
                case 15: //isolation, <=1kV

                    listExportRowDataValueObjects.Clear();
                    additionalResult = 84;
                    // Results 7 and 166 are gathered in this order, and the helper receives both
                    // together. Adding or removing a result id here changes what the status is
                    // derived from.
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments)); //Base
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 166, null, 21, objekt.Instruments)); //Result Isolation R

                    // Cases 15 to 29 all have this same three-step form: clear, gather 7 and 166,
                    // add the status. They differ only in the status id.
                    wizardStoredData = ReportUtils.AddPFStatusToWizardObject(objekt, wizardStoredData, listExportRowDataValueObjects, additionalResult);
                    break;

                case 16: //continuity, <=1kV
                    listExportRowDataValueObjects.Clear();
                    additionalResult = 85;
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments)); //Base
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 166, null, 21, objekt.Instruments)); //Result R

                    wizardStoredData = ReportUtils.AddPFStatusToWizardObject(objekt, wizardStoredData, listExportRowDataValueObjects, additionalResult);
                    break;

                case 17: // isolation, >=1kV
                    listExportRowDataValueObjects.Clear();
                    additionalResult = 86;
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments)); //Base
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 166, null, 21, objekt.Instruments)); //Result Isolation R

                    wizardStoredData = ReportUtils.AddPFStatusToWizardObject(objekt, wizardStoredData, listExportRowDataValueObjects, additionalResult);
                    break;

                case 18: // earth resisto, >=1kV
                    listExportRowDataValueObjects.Clear();
                    additionalResult = 87;
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments)); //Base
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 166, null, 21, objekt.Instruments)); //Result

                    wizardStoredData = ReportUtils.AddPFStatusToWizardObject(objekt, wizardStoredData, listExportRowDataValueObjects, additionalResult);
                    break;

                case 19: //continuity, IT
                    listExportRowDataValueObjects.Clear();
                    additionalResult = 88;
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments)); //Base
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 166, null, 21, objekt.Instruments)); //Result R

                    wizardStoredData = ReportUtils.AddPFStatusToWizardObject(objekt, wizardStoredData, listExportRowDataValueObjects, additionalResult);
                    break;

                case 20: //loop (N-PE) impedance and PSC
                    listExportRowDataValueObjects.Clear();
                    additionalResult = 89;
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments)); //Base
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 166, null, 21, objekt.Instruments)); //Result R

                    wizardStoredData = ReportUtils.AddPFStatusToWizardObject(objekt, wizardStoredData, listExportRowDataValueObjects, additionalResult);
                    break;

                case 21: //RCD, General
                    listExportRowDataValueObjects.Clear();
                    additionalResult = 90;
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments)); //Base
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 166, null, 21, objekt.Instruments)); //Result Isolation R

                    wizardStoredData = ReportUtils.AddPFStatusToWizardObject(objekt, wizardStoredData, listExportRowDataValueObjects, additionalResult);
                    break;

                case 22: //RCD, ramp
                    listExportRowDataValueObjects.Clear();
                    additionalResult = 91;
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments)); //Base
                    // Although the trailing notes change from here on, the gathered results are
                    // the same as in the cases above, and only the status id differs.
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 166, null, 21, objekt.Instruments)); //Limit

                    wizardStoredData = ReportUtils.AddPFStatusToWizardObject(objekt, wizardStoredData, listExportRowDataValueObjects, additionalResult);
                    break;

                case 23: //RCD, step
                    listExportRowDataValueObjects.Clear();
                    additionalResult = 92;
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments)); //Base
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 166, null, 21, objekt.Instruments)); //Limit

                    wizardStoredData = ReportUtils.AddPFStatusToWizardObject(objekt, wizardStoredData, listExportRowDataValueObjects, additionalResult);
                    break;
                case 24: //RCD, selective
                    listExportRowDataValueObjects.Clear();
                    additionalResult = 93;
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments)); //Base
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 166, null, 21, objekt.Instruments)); //Limit

                    wizardStoredData = ReportUtils.AddPFStatusToWizardObject(objekt, wizardStoredData, listExportRowDataValueObjects, additionalResult);
                    break;

                case 25: //RCD, Auto
                    listExportRowDataValueObjects.Clear();
                    additionalResult = 94;
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments)); //Base
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 166, null, 21, objekt.Instruments)); //Limit

                    wizardStoredData = ReportUtils.AddPFStatusToWizardObject(objekt, wizardStoredData, listExportRowDataValueObjects, additionalResult);
                    break;

                case 26: //Specific tests, isolation test
                    listExportRowDataValueObjects.Clear();
                    additionalResult = 95;
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments)); //Base
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 166, null, 21, objekt.Instruments)); //Limit

                    wizardStoredData = ReportUtils.AddPFStatusToWizardObject(objekt, wizardStoredData, listExportRowDataValueObjects, additionalResult);
                    break;

                case 27: //Sus curr test, sus curr test
                    listExportRowDataValueObjects.Clear();
                    additionalResult = 96;
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments)); //Base
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 166, null, 21, objekt.Instruments)); //Limit

                    wizardStoredData = ReportUtils.AddPFStatusToWizardObject(objekt, wizardStoredData, listExportRowDataValueObjects, additionalResult);
                    break;

                case 28: // multiple earthings system
                    listExportRowDataValueObjects.Clear();
                    additionalResult = 97;
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments)); //Base
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 166, null, 21, objekt.Instruments)); //Limit

                    wizardStoredData = ReportUtils.AddPFStatusToWizardObject(objekt, wizardStoredData, listExportRowDataValueObjects, additionalResult);
                    break;
                case 29: // sim touch
                    listExportRowDataValueObjects.Clear();
                    additionalResult = 98;
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments)); //Base
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 166, null, 21, objekt.Instruments)); //Limit

                    wizardStoredData = ReportUtils.AddPFStatusToWizardObject(objekt, wizardStoredData, listExportRowDataValueObjects, additionalResult);
                    break;

                // Object 30 does not use the shared status helper. It gathers eleven results, each
                // under its own result id (205, 43, 42 or 261), and derives a single pass/fail
                // value itself.
                case 30:
                    listExportRowDataValueObjects.Clear();
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 15, null, 205, objekt.Instruments)); //EtzSim
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 16, null, 205, objekt.Instruments)); //Rpe
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 65, null, 205, objekt.Instruments)); //ZL
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 20, null, 43, objekt.Instruments)); //RISO
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 21, null, 42, objekt.Instruments)); //Rb
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 22, null, 43, objekt.Instruments)); //Rc
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 168, null, 205, objekt.Instruments)); //Ik
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 110, null, 261, objekt.Instruments)); //RCD IDn x1
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 111, null, 261, objekt.Instruments)); //RCD IDn x0.5
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 112, null, 261, objekt.Instruments)); //RCD IDn x5
                    listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(data, 183, null, 261, objekt.Instruments)); //RCD RA

                    // With no matching results nothing is stored, so the object gets no parameter
                    // 83 entry at all rather than an empty one.
                    if (listExportRowDataValueObjects.Count > 0)
                    {
                        // Parameter 83 is read from CertificateDefinition.WizardParameters
                        // directly. Its definition controls how the chosen result is converted to
                        // stored text.
                        WizardParameter wp = CertificateDefinition.WizardParameters.GetById(83);
                        // CompareResults with BelowLimitStatusRule returns one entry from the
                        // list. Only its ResultValue is kept, converted to the text form of
                        // parameter 83.
                        string pfResult = DataConverter.ConvertStoredValue(wp, WizardDataHelper.CompareResults(listExportRowDataValueObjects, new BelowLimitStatusRule()).ResultValue);
                        wizardStoredData = new StoredData(wp.Id, pfResult);
                        // The entry is appended without checking for an existing parameter 83
                        // entry, so repeated calls for the same object append again.
                        objekt.WizardObjectData.WizardStoredData.Add(wizardStoredData);
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills one structure row of the summary table from the measurement tree under viewdata,
        /// then, if the show-all setting is on, appends one detail row per shown measurement and
        /// index. Results are gathered with WizardDataHelper.GetRowDataValueObject and written
        /// through ReportUtils helpers into columns named by parameter id. The same values are also
        /// recorded in showAllMeasurementObject for the detail rows. count is incremented once per
        /// call.
        /// </summary>
        protected override void fillStructureObjectWithResults(WizardTable table, DataRow row, RecursiveTreeViewData viewdata, Instruments listInstr, ref int count)
        {
            // Reassigned to each target parameter in turn. It is also captured by
            // StoreConvertedValue, which uses whatever value it holds at the moment of the call.
            WizardParameter Wid = null;
            WizardParameter RCDold_Typ_Wp = null;
            var listExportRowDataValueObjects = new List<RowDataValueObject>();
            // A second list is used for column 173, so its entries do not mix with the column 172
            // entries gathered just before.
            var listExportRowDataValueObjects2 = new List<RowDataValueObject>();
            var listParameterRowDataValueObjects = new List<RowDataValueObject>();
            // Collects every value written to the summary row, tagged by parameter and measurement
            // node. The final block turns these into detail rows.
            var showAllMeasurementObject = new ShowAllMeasurementObject();

            // Builds the text for column Wid by appending one converted result to what the cell
            // already holds. The result is converted to the unit prefix of parameter 208 and
            // written without a unit. An empty conversion becomes "--". Example: a cell holding "A
            // / B" and a result converting to "0.3" gives "A / B / 0.3". An empty cell gives "-- /
            // -- / 0.3". The cell is only read here, never written.
            string StoreConvertedValue(RowDataValueObject rowDataValueObject)
            {
                string convertedValue = new StoredValue(rowDataValueObject.ResultValue)
                    .ConvertToNewPrefix(IntLayer.WizardParameters(CertificateDefinition).GetById(208).UnitAndPrefix)
                    .ToStringWithoutUnit();

                // Wid must be set before the call, because the column is taken from it. A missing
                // column is added so the read below cannot fail.
                if (!row.Table.Columns.Contains(Wid.Id.ToString()))
                {
                    row.Table.Columns.Add(Wid.Id.ToString());
                }

                // An unset cell holds DBNull, whose ToString is empty, so it falls back to the
                // two-placeholder form.
                object existingValue = !string.IsNullOrEmpty(row[Wid.Id.ToString()].ToString())
                    ? row[Wid.Id.ToString()]
                    : "-- / --";

                return existingValue?.ToString() + " / " + (string.IsNullOrEmpty(convertedValue) ? "--" : convertedValue);
            }

            // Marks this as a summary row (source type 1), as opposed to the detail rows marked 2
            // at the end. The show-all setting is passed along.
            MTable.SetRowSourceType(row, 1, ApplicationSettings.ApplicationSettingsPoco.ProReportShowAllMeasurementInReports);

            listExportRowDataValueObjects.Clear();
            // Results filtered to parameter 152, plus results 320 and 319 with no parameter
            // filter. The name attached to each entry decides below whether it counts for column
            // 166 or 167.
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 7, 152, 21, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 94, 152, 253, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 111, 152, 253, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 112, 152, 253, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 166, 152, 21, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 320, null, 253, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 319, null, 253, listInstr));

            Wid = IntLayer.WizardParameters(CertificateDefinition).GetById(166);
            // Entries named "Rpe", or with no name-value pair or a null value, go to 166. Unnamed
            // results therefore land here rather than being dropped.
            ReportUtils.AddWorstResult(row, Wid, listExportRowDataValueObjects.Where(x => x.ParameterNameValuePair?.Value == "Rpe" || x.ParameterNameValuePair?.Value == null));
            showAllMeasurementObject.AddResultValues(Wid, listExportRowDataValueObjects.Where(x => x.ParameterNameValuePair?.Value == "Rpe" || x.ParameterNameValuePair?.Value == null));

            Wid = IntLayer.WizardParameters(CertificateDefinition).GetById(167);
            // Only entries named "Local" feed 167. An entry with any other name reaches neither
            // 166 nor 167.
            ReportUtils.AddWorstResult(row, Wid, listExportRowDataValueObjects.Where(x => x.ParameterNameValuePair?.Value == "Local"));
            showAllMeasurementObject.AddResultValues(Wid, listExportRowDataValueObjects.Where(x => x.ParameterNameValuePair?.Value == "Local"));

            // The list is reused after Clear. The Where sequences above read it lazily, so they
            // must already have been consumed by the helpers before this point.
            listExportRowDataValueObjects.Clear();
            // The 4/9 pair and id 171 with results 11, 12 and 13 feed column 168 with no name
            // filter.
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 4, null, 9, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 11, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 12, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 13, listInstr));

            Wid = IntLayer.WizardParameters(CertificateDefinition).GetById(168);
            ReportUtils.AddWorstResult(row, Wid, listExportRowDataValueObjects);
            showAllMeasurementObject.AddResultValues(Wid, listExportRowDataValueObjects);

            // Parameter texts for the same set of ids are gathered three times, under parameters
            // 108, 28 and 29. Each block later feeds its own column: 169, 170 and 171.
            listParameterRowDataValueObjects.Clear();
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 15, 108, null, listInstr)); //EtzSim
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 16, 108, null, listInstr)); //Rpe
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 65, 108, null, listInstr)); //ZL
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 18, 108, null, listInstr));
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 17, 108, null, listInstr));
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 35, 108, null, listInstr));
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, 108, null, listInstr)); //RCD IDn x1
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 111, 108, null, listInstr)); //RCD IDn x0.5
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 112, 108, null, listInstr)); //RCD IDn x5
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 113, 108, null, listInstr)); //RCD Auto
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, 108, null, listInstr)); //RCD RA
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 167, 108, null, listInstr)); //ZS
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 168, 108, null, listInstr)); //Ik
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 316, 108, null, listInstr));
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 315, 108, null, listInstr)); //RCD U50 NO
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 318, 108, null, listInstr)); //RCD U50 Ut
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 319, 108, null, listInstr)); //RCD U50 F
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 320, 108, null, listInstr)); //RCD U50s

            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 15, 28, null, listInstr)); //Etzsim
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 16, 28, null, listInstr)); //Rpe
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 65, 28, null, listInstr)); //ZL
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 18, 28, null, listInstr));
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 17, 28, null, listInstr));
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 35, 28, null, listInstr));
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, 28, null, listInstr)); //RCD IDn x1
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 111, 28, null, listInstr)); //RCD IDn x0.5
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 112, 28, null, listInstr)); //RCD IDn x5
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 113, 28, null, listInstr)); //RCD Auto
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, 28, null, listInstr)); //RCD RA
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 167, 28, null, listInstr)); //ZS
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 168, 28, null, listInstr)); //Ik
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 316, 28, null, listInstr));
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 315, 28, null, listInstr)); //RCD U50 NO
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 318, 28, null, listInstr)); //RCD U50 Ut
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 319, 28, null, listInstr)); //RCD U50 F
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 320, 28, null, listInstr)); //RCD U50s

            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 15, 29, null, listInstr)); //Etzsim
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 16, 29, null, listInstr)); //Rpe
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 65, 29, null, listInstr)); //ZL
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 18, 29, null, listInstr));
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 17, 29, null, listInstr));
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 35, 29, null, listInstr));
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, 29, null, listInstr)); //RCD IDn x1
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 111, 29, null, listInstr)); //RCD IDn x0.5
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 112, 29, null, listInstr)); //RCD IDn x5
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 113, 29, null, listInstr)); //RCD Auto
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, 29, null, listInstr)); //RCD RA
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 167, 29, null, listInstr)); //ZS
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 168, 29, null, listInstr)); //Ik
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 316, 29, null, listInstr));
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 315, 29, null, listInstr)); //RCD U50 NO
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 318, 29, null, listInstr)); //RCD U50 Ut
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 319, 29, null, listInstr)); //RCD U50 F
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 320, 29, null, listInstr)); //RCD U50s

            // A missing column is added first, because the emptiness check below indexes the cell
            // by name.
            Wid = IntLayer.WizardParameters(CertificateDefinition).GetById(169);
            if (!row.Table.Columns.Contains(Wid.Id.ToString()))
            {
                row.Table.Columns.Add(Wid.Id.ToString());
            }
            // Column 169 is filled only while still empty, so a value already in the cell, such as
            // one written by the parameter pass, takes precedence. showAllMeasurementObject is fed
            // only in that case too.
            if (string.IsNullOrEmpty((row[Wid.Id.ToString()]).ToString()))
            {
                // Keeps entries of parameter 108 whose pair value is not the empty string. This
                // includes entries with no pair at all, because the null-conditional gives null,
                // which is not "". The non-short-circuit & evaluates both sides.
                ReportUtils.AddRowParameterValue(row, Wid, listParameterRowDataValueObjects.Where(x => x.ParameterId.GetValueOrDefault() == 108 & x.ParameterNameValuePair?.Value != ""));
                showAllMeasurementObject.AddParameterValues(Wid, listParameterRowDataValueObjects.Where(x => x.ParameterId.GetValueOrDefault() == 108 & x.ParameterNameValuePair?.Value != ""));
            }

            Wid = IntLayer.WizardParameters(CertificateDefinition).GetById(170);
            if (!row.Table.Columns.Contains(Wid.Id.ToString()))
            {
                row.Table.Columns.Add(Wid.Id.ToString());
            }
            // Same rule as 169, using the parameter 28 entries for column 170.
            if (string.IsNullOrEmpty((row[Wid.Id.ToString()]).ToString()))
            {
                ReportUtils.AddRowParameterValue(row, Wid, listParameterRowDataValueObjects.Where(x => x.ParameterId.GetValueOrDefault() == 28 & x.ParameterNameValuePair?.Value != ""));
                showAllMeasurementObject.AddParameterValues(Wid, listParameterRowDataValueObjects.Where(x => x.ParameterId.GetValueOrDefault() == 28 & x.ParameterNameValuePair?.Value != ""));
            }

            Wid = IntLayer.WizardParameters(CertificateDefinition).GetById(171);
            if (!row.Table.Columns.Contains(Wid.Id.ToString()))
            {
                row.Table.Columns.Add(Wid.Id.ToString());
            }
            // Same rule as 169, using the parameter 29 entries for column 171.
            if (string.IsNullOrEmpty((row[Wid.Id.ToString()]).ToString()))
            {
                ReportUtils.AddRowParameterValue(row, Wid, listParameterRowDataValueObjects.Where(x => x.ParameterId.GetValueOrDefault() == 29 & x.ParameterNameValuePair?.Value != ""));
                showAllMeasurementObject.AddParameterValues(Wid, listParameterRowDataValueObjects.Where(x => x.ParameterId.GetValueOrDefault() == 29 & x.ParameterNameValuePair?.Value != ""));
            }

            //add worst result
            listExportRowDataValueObjects.Clear();
            // This overload takes two result ids per call, pairing 34 with 205 and 271 with 261.
            // Both ids of each pair travel with the entry to AddWorstResultWithAdditionResult.
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 15, null, 34, 205, listInstr));   //Etz Sim
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 16, null, 34, 205, listInstr));   //Rpe
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 65, null, 34, 205, listInstr));   //ZL
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, null, 271, 261, listInstr));  //RCD IDn x1
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 111, null, 271, 261, listInstr));  //RCD IDn x0.5
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 112, null, 271, 261, listInstr));  //RCD IDn x5
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, null, 271, 261, listInstr));  //RCD RA
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 168, null, 34, 205, listInstr));  //Ik
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 316, null, 34, 205, listInstr));  //New Rpe
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 315, null, 271, 261, listInstr)); //RCD U50 NO
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 318, null, 271, 261, listInstr)); //RCD U50 Ut
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 319, null, 271, 261, listInstr)); //RCD U50 F
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 320, null, 271, 261, listInstr)); //RCD U50s

            Wid = IntLayer.WizardParameters(CertificateDefinition).GetById(172);
            // Column 172 gets the entry chosen from this list together with its additional value.
            // They are formatted through parameters 216 and 207 and separated by "/" without
            // spaces, while column 173 below uses " / " with spaces.
            ReportUtils.AddWorstResultWithAdditionResult(row, Wid, listExportRowDataValueObjects,
                IntLayer.WizardParameters(CertificateDefinition).GetById(216), IntLayer.WizardParameters(CertificateDefinition).GetById(207), "/");

            // Detail values for 172 use the same pair of parameters, so detail rows format them
            // the same way as the summary cell.
            showAllMeasurementObject.AddResultValues(Wid, IntLayer.WizardParameters(CertificateDefinition).GetById(216), IntLayer.WizardParameters(CertificateDefinition).GetById(207), listExportRowDataValueObjects);

            //add worst result 2
            listExportRowDataValueObjects2.Clear();
            listExportRowDataValueObjects2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 17, null, 34, 205, listInstr));  //Riso
            listExportRowDataValueObjects2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 37, null, 34, 205, listInstr));  //RCD IDN
            listExportRowDataValueObjects2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 18, null, 34, 205, listInstr));  //RA
            listExportRowDataValueObjects2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, null, 270, 269, listInstr));  //RCD IDn x1
            listExportRowDataValueObjects2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 111, null, 270, 269, listInstr));  //RCD IDn x0.5
            listExportRowDataValueObjects2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 112, null, 270, 269, listInstr));  //RCD IDn x5
            listExportRowDataValueObjects2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 113, null, 270, 269, listInstr));  //RCD Auto
            listExportRowDataValueObjects2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, null, 270, 269, listInstr));  //RCD RA
            listExportRowDataValueObjects2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 167, null, 34, 205, listInstr));  //ZS
            listExportRowDataValueObjects2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 315, null, 270, 269, listInstr)); //RCD U50 NO
            listExportRowDataValueObjects2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 318, null, 270, 269, listInstr)); //RCD U50 Ut
            listExportRowDataValueObjects2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 319, null, 270, 269, listInstr)); //RCD U50 F
            listExportRowDataValueObjects2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 320, null, 270, 269, listInstr)); //RCD U50s


            Wid = IntLayer.WizardParameters(CertificateDefinition).GetById(173);

            // Column 173 is written here first. The next block appends a further part to this text
            // through StoreConvertedValue, so this step must come before it.
            ReportUtils.AddWorstResultWithAdditionResult(row, Wid, listExportRowDataValueObjects2,
                IntLayer.WizardParameters(CertificateDefinition).GetById(217), IntLayer.WizardParameters(CertificateDefinition).GetById(208), " / ");
            // Recorded for the detail rows before the cell is extended, so these detail values do
            // not include the appended part.
            showAllMeasurementObject.AddResultValues(Wid, IntLayer.WizardParameters(CertificateDefinition).GetById(217), IntLayer.WizardParameters(CertificateDefinition).GetById(208), listExportRowDataValueObjects2);

            //Add -- / Etz / Psc

            listExportRowDataValueObjects.Clear();
            // Result 41 of each listed id is gathered. The entry picked below is appended to the
            // text already in column 173, converted to the prefix of parameter 208, the same
            // parameter used for 173's additional value above.
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 18, null, 41, listInstr)); //RA
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, null, 41, listInstr)); //RCD IDn x1
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 111, null, 41, listInstr)); //RCD IDn x0.5
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 112, null, 41, listInstr)); //RCD IDn x5
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 113, null, 41, listInstr)); //RCD Auto
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, null, 41, listInstr)); //RCD RA
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 315, null, 41, listInstr)); //RCD U50 NO
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 318, null, 41, listInstr)); //RCD U50 Ut
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 319, null, 41, listInstr)); //RCD U50 F
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 320, null, 41, listInstr)); //RCD U50s
            // compareRes2 is the single entry returned under BelowLimitStatusRule. It becomes the
            // row value, while every gathered entry goes to the detail rows.
            var compareRes2 = WizardDataHelper.CompareResults(listExportRowDataValueObjects, new BelowLimitStatusRule());

            // Fetched again so that StoreConvertedValue, which reads the captured Wid, works on
            // column 173.
            Wid = IntLayer.WizardParameters(CertificateDefinition).GetById(173);
            // Every call reads the same unchanged cell, because the cell is written only after the
            // loop. Each detail value is therefore the current cell text plus " / " and one value,
            // not a chain of all values.
            foreach (var el in listExportRowDataValueObjects)
            {
                showAllMeasurementObject.AddValue(Wid, el.treeViewData.Id, StoreConvertedValue(el));
            }
            // The summary cell becomes its previous text plus the selected result. Example: "R /
            // Z" and a result converting to 0.12 give "R / Z / 0.12". With no matching results,
            // the helper's result value decides what is appended.
            row[Wid.Id.ToString()] = StoreConvertedValue(compareRes2);

            //loop for rcd old
            listParameterRowDataValueObjects.Clear();
            // Parameter texts under 20, and under 506 for the 311 to 318 ids, feed column 174.
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 11, 20, null, listInstr)); //list old rcd results
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, 20, null, listInstr));
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 13, 20, null, listInstr));
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, 20, null, listInstr));
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, 20, null, listInstr));
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, 20, null, listInstr));
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 311, 506, null, listInstr));//New old IDn
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 312, 506, null, listInstr)); //New old TTrip
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 313, 506, null, listInstr)); //New old IDn
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, 506, null, listInstr)); //New old TTrip
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 318, 506, null, listInstr)); //RCD U50 Ut
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 316, 506, null, listInstr)); //New old TTrip

            Wid = IntLayer.WizardParameters(CertificateDefinition).GetById(174);

            // One flag for the whole list: true if any entry of parameter 20 or 506 has a pair
            // value other than "". The filters below test only this flag, so they pass every
            // entry, including empty ones, or none. The lambdas read the variable when they are
            // enumerated, and it is reassigned for column 175, so each filtered sequence must be
            // consumed before then.
            bool shouldAddParameterValue = listParameterRowDataValueObjects.Any(x => (x.ParameterId.GetValueOrDefault() == 20 || x.ParameterId.GetValueOrDefault() == 506) &
                                                                                   x.ParameterNameValuePair?.Value != "");
            showAllMeasurementObject.AddParameterValues(Wid, listParameterRowDataValueObjects.Where(x => shouldAddParameterValue));

            // Column 174 may not exist when the parameter pass never wrote 210 or 215, so it is
            // created here.
            if (!row.Table.Columns.Contains(Wid.Id.ToString()))
            {
                row.Table.Columns.Add(Wid.Id.ToString());
            }

            // The text is prefixed with column 215's value and "/", or with "--/" when that column
            // is missing or empty. For example, 215 holding "AC" gives "AC/" followed by the
            // parameter text. Unlike 169 to 171, this write is not skipped when the cell already
            // holds a value.
            RCDold_Typ_Wp = IntLayer.WizardParameters(CertificateDefinition).GetById(215);
            if (row.Table.Columns.Contains(RCDold_Typ_Wp.Id.ToString()) && !string.IsNullOrEmpty((row[RCDold_Typ_Wp.Id.ToString()]).ToString()))
            {
                ReportUtils.AddRowParameterValueWithAddText(row, Wid, listParameterRowDataValueObjects.Where(x => shouldAddParameterValue), (row[RCDold_Typ_Wp.Id.ToString()]).ToString() + "/");
            }
            else
            {
                ReportUtils.AddRowParameterValueWithAddText(row, Wid, listParameterRowDataValueObjects.Where(x => shouldAddParameterValue), "--/");
            }

            //blank lines for read preferences and measurement frequency

            listParameterRowDataValueObjects.Clear();

            // The same ids as the 174 block, but under parameters 15 and 509, feeding column 175.
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 11, 15, null, listInstr));   //list old rcd blank lines
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, 15, null, listInstr));
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 13, 15, null, listInstr));
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, 15, null, listInstr));
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, 15, null, listInstr));
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, 15, null, listInstr));
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 311, 509, null, listInstr));//New old IDn
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 312, 509, null, listInstr)); //New old TTrip
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 313, 509, null, listInstr)); //New old IDn
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, 509, null, listInstr)); //New old TTrip
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 318, 509, null, listInstr)); //RCD U50 Ut
            listParameterRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 316, 509, null, listInstr)); //New old TTrip


            // Computed like the 174 flag: any entry of parameter 15 or 509 with a non-empty pair
            // value lets every entry through.
            shouldAddParameterValue = listParameterRowDataValueObjects.Any(x => (x.ParameterId.GetValueOrDefault() == 15 || x.ParameterId.GetValueOrDefault() == 509) & x.ParameterNameValuePair?.Value != "");

            Wid = IntLayer.WizardParameters(CertificateDefinition).GetById(175);
            if (!row.Table.Columns.Contains(Wid.Id.ToString()))
            {
                row.Table.Columns.Add(Wid.Id.ToString());
            }
            // Only an empty cell is written, but showAllMeasurementObject below is fed regardless,
            // unlike 169 to 171.
            if (string.IsNullOrEmpty((row[Wid.Id.ToString()]).ToString()))
            {
                ReportUtils.AddRowParameterValue(row, Wid, listParameterRowDataValueObjects.Where(x => shouldAddParameterValue));
            }

            showAllMeasurementObject.AddParameterValues(Wid, listParameterRowDataValueObjects.Where(x => shouldAddParameterValue));

            //add lpe results before rcd
            Wid = IntLayer.WizardParameters(CertificateDefinition).GetById(176);
            // Column 176 takes results from ids 13, 14, 313 and 314 under several result ids each,
            // with no parameter or name filter. Wid was already set to 176 just before.
            listExportRowDataValueObjects.Clear();
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 13, null, 31, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 124, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 125, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 13, null, 124, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 13, null, 125, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 313, null, 31, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 313, null, 124, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 313, null, 125, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 373, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 374, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 124, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 125, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 854, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 855, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 856, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 857, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 373, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 374, listInstr));
            showAllMeasurementObject.AddResultValues(Wid, listExportRowDataValueObjects);
            // The summary cell receives the entry ReportUtils.AddWorstResult picks from the same
            // list that was just recorded for the detail rows.
            ReportUtils.AddWorstResult(row, Wid, listExportRowDataValueObjects);

            //rcd in " "  - add results

            listExportRowDataValueObjects.Clear();
            Wid = IntLayer.WizardParameters(CertificateDefinition).GetById(177);
            // Ids 12 and 312 are also filtered to parameter 19 here, while ids 14 and 314 are
            // taken unfiltered.
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, 19, 28, listInstr));   // no
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, 19, 358, listInstr)); // ut
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, 19, 359, listInstr)); // f 

            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 116, listInstr));  // etzIDn x1
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 117, listInstr));  //ra

            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 312, 19, 28, listInstr));   // no
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 312, 19, 358, listInstr)); // ut
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 312, 19, 359, listInstr)); // f

            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 116, listInstr));  // x1
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 117, listInstr));  // ra

            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 848, listInstr));  //rcd max t
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 849, listInstr)); //rcd max t
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 844, listInstr)); //rcd max t
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 845, listInstr)); //rcd max t
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 512, listInstr)); //rcd max t
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 513, listInstr)); //rcd max t
            // Row filter: results 116 and 117 always pass. Any other result passes only if its
            // pair value equals "1", so entries with no pair are dropped.
            ReportUtils.AddWorstResult(row, Wid, listExportRowDataValueObjects.Where(x =>
            {
                switch (x.ResultId)
                {
                    case 116:
                    case 117:
                        return true;
                    default:
                        return x.ParameterNameValuePair?.Value == "1";
                }
            }));


            // Detail values use the same rule but also skip empty results, then group by
            // measurement node so that each node numbers its values from 1. A node with passing
            // results 116, 117 and one "1" entry passes 1, 2 and 3 as counters. The final loop
            // makes one detail row per distinct index of a node.
            foreach (var list in listExportRowDataValueObjects.Where(x =>
                {
                    if (!string.IsNullOrEmpty(x.ResultValue))
                    {
                        switch (x.ResultId)
                        {
                            case 116:
                            case 117:
                                return true;
                            default:
                                return x.ParameterNameValuePair?.Value == "1";
                        }
                    }
                    return false;
                }).GroupBy(y => y.treeViewData.Id))
            {
                // Reset per node group, so numbering restarts at 1 for every measurement.
                int countr = 1;
                foreach (var item in list)
                {
                    showAllMeasurementObject.AddValue(Wid, item.treeViewData.Id, item.ResultValue, countr);

                    countr++;
                }
            }

            // Column 178 follows the 177 pattern, but results 120 and 121 always pass and the
            // others pass only when their pair value is "5".
            Wid = IntLayer.WizardParameters(CertificateDefinition).GetById(178);
            listExportRowDataValueObjects.Clear();
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, 19, 28, listInstr));   // no
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, 19, 358, listInstr)); // ut
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, 19, 359, listInstr)); // f

            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 120, listInstr));  // no
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 121, listInstr));  // ra

            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 312, 19, 28, listInstr));   // no
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 312, 19, 358, listInstr)); // ut
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 312, 19, 359, listInstr)); // f

            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 120, listInstr));  // no
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 121, listInstr));  // ra

            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 862, listInstr));  // ra
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 863, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 846, listInstr));  // ra
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 847, listInstr));
            ReportUtils.AddWorstResult(row, Wid, listExportRowDataValueObjects.Where(x =>
            {
                switch (x.ResultId)
                {
                    case 120:
                    case 121:
                        return true;
                    default:
                        // The pair value is compared as text, so only the exact string "5" passes.
                        return x.ParameterNameValuePair?.Value == "5";
                }
            }));

            foreach (var list in listExportRowDataValueObjects.Where(x =>
                {
                    if (!string.IsNullOrEmpty(x.ResultValue))
                    {
                        switch (x.ResultId)
                        {
                            case 120:
                            case 121:
                                return true;
                            default:
                                return x.ParameterNameValuePair?.Value == "5";
                        }
                    }
                    return false;
                }).GroupBy(y => y.treeViewData.Id))
            {
                // Reset per node group. It advances only when a value is actually recorded.
                int countr = 1;
                foreach (var item in list)
                {
                    if (!string.IsNullOrEmpty(item.ResultValue))
                    {
                        showAllMeasurementObject.AddValue(Wid, item.treeViewData.Id, item.ResultValue, countr);
                        countr++;
                    }

                }
            }

            Wid = IntLayer.WizardParameters(CertificateDefinition).GetById(179);
            listExportRowDataValueObjects.Clear();


            // Column 179 takes result 114 from the same ids used for column 174, with no filter.
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 11, null, 114, listInstr)); //list old rcd results
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, null, 114, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 13, null, 114, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 114, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, null, 114, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, null, 114, listInstr));
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 311, null, 114, listInstr));//New old IDn
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 312, null, 114, listInstr)); //New old TTrip
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 313, null, 114, listInstr)); //New old IDn
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 314, null, 114, listInstr)); //New old TTrip
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 318, null, 114, listInstr)); //RCD U50 Ut
            listExportRowDataValueObjects.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 316, null, 114, listInstr)); //New old TTrip
            showAllMeasurementObject.AddResultValues(Wid, listExportRowDataValueObjects);
            // As with 176, the detail values and the summary cell come from the same list.
            ReportUtils.AddWorstResult(row, Wid, listExportRowDataValueObjects);

            //Counter at last
            var counter = IntLayer.WizardParameters(CertificateDefinition).GetById(161);
            // Parameter 161 holds a running number. count is passed by ref and incremented before
            // use, so the caller's next row gets the next number. Starting from 0, the first row
            // gets 1.
            if (!row.Table.Columns.Contains(counter.Id.ToString()))
            {
                row.Table.Columns.Add(counter.Id.ToString());
            }
            // Written last, after all result columns, and every call overwrites it.
            row[counter.Id.ToString()] = DataConverter.ConvertStoredValue(counter, ++count);

            //Fill with all measurements - IF THE PROPERTY TRUE
            if (ApplicationSettings.ApplicationSettingsPoco.ProReportShowAllMeasurementInReports)
            {
                // Holds the detail row currently being built. Detail rows are appended to the
                // table after the summary row, one per distinct index of each shown measurement.
                DataRow rowForAdd = null;
                // The detail pass needs child nodes. A node without Children aborts with
                // ArgumentNullException after the summary row and counter have already been
                // written.
                if (viewdata.Children == null)
                {
                    throw new ArgumentNullException("Childreen");
                }

                // Shown measurements are the visible direct children that are TVDMeasurement,
                // followed by the visible TVDMeasurement children of visible TVDAutotest children.
                // This order becomes the order of the detail rows.
                var selectedMeasuePoint = viewdata.Children.Where(x => x.VisibleInReport && x.iTVD as TVDMeasurement != null).ToList();
                selectedMeasuePoint.AddRange(viewdata.Children.Where(x => x.VisibleInReport && x.iTVD is TVDAutotest)
                                                   .SelectMany(x => x.Children.Where(y => y.VisibleInReport && y.iTVD is TVDMeasurement)));
                int multipleResults = 0;
                foreach (var itemMeas in selectedMeasuePoint)
                {
                    // Reset for each measurement, so only the first row of each measurement starts
                    // from the table's blank row.
                    multipleResults = 0;
                    // Values recorded above are matched by measurement id and grouped by index,
                    // producing one detail row per index.
                    foreach (var item in showAllMeasurementObject.TableCellData.Where(x => x.Mid == itemMeas.Id).GroupBy(y => y.Index).ToList())
                    {
                        rowForAdd = table.Table.NewRow();
                        // Later rows copy every cell of the table's last row, which is the
                        // previous detail row of the same measurement, so cells not set for this
                        // index keep the earlier values. Column 0 is then set to the row count
                        // before this row is added: with 5 rows, the copy gets 5.
                        if (multipleResults > 0)
                        {
                            rowForAdd.ItemArray = table.Table.Rows[table.Table.Rows.Count - 1].ItemArray;
                            rowForAdd[0] = table.Table.Rows.Count;
                        }
                        
                        table.Table.Rows.Add(rowForAdd);
                        // Marked as source type 2 to tell it apart from the summary row marked 1.
                        MTable.SetRowSourceType(rowForAdd, 2, ApplicationSettings.ApplicationSettingsPoco.ProReportShowAllMeasurementInReports);

                        foreach (TableMeasurementObject item1 in item)
                        {
                            // Missing columns are added to the summary row's table before the
                            // detail row is written by column name.
                            if (!row.Table.Columns.Contains(item1.Columnid.ToString()))
                                row.Table.Columns.Add(item1.Columnid.ToString());
                            rowForAdd[item1.Columnid.ToString()] = item1.Value;
                        }
                        multipleResults++;

                    }
                }
            }
        }

        /// <summary>
        /// Builds the structure object through the base class, then, for ObjectID 2, sets stored
        /// parameter 116 to the parent node's name and this node's name joined by " \ ". Parent "P"
        /// and node "N" give "P \ N". Without a parent, the null-conditional yields null and the
        /// text becomes " \ N".
        /// </summary>
        protected override WizardStructureObject createObjektWizardStructureData(RecursiveTreeViewData recursiveData)
        {
            WizardStructureObject result = base.createObjektWizardStructureData(recursiveData);

            if (recursiveData.iTVD.ObjectID == 2)
            {
                // An existing 116 entry is updated in place, so a second entry is not added for
                // it.
                StoredData tmpData = result.WizardObjectData.WizardStoredData.FirstOrDefault(x => x.WizardParameterId == 116);
                if (tmpData != null)
                {
                    tmpData.Value = recursiveData.Parent?.iTVD.Name + " \\ " + recursiveData.iTVD.Name;
                }
                else
                {
                    // Only when the base class produced no 116 entry is a new one appended, with
                    // the same text as above.
                    result.WizardObjectData.WizardStoredData.Add(new StoredData(116, recursiveData.Parent?.iTVD.Name + " \\ " + recursiveData.iTVD.Name));
                }
            }

            return result;
        }
    }
}
