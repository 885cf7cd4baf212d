/*
 * Defines a BS7671Class certificate that decides which wizard pages to show for the definition
 * fetched by id 58 and condenses measured results into stored parameters and report row columns.
 * GetWizardPageAndData picks page types from the wizard object's ObjectID, and adds the
 * EICR_18th_5C page only when wizard tables exist. addResultsToStoredDataCollection branches on a
 * tree node's ObjectID, pools result rows through WizardDataHelper, reduces them with an above- or
 * below-limit rule and appends StoredData entries to the wizard object.
 * fillStructureObjectWithResults writes into a DataRow whose columns are named after parameter
 * ids; it adds missing columns and fills several of them only while they are still empty. Both
 * result methods look up parameters through the CertificateDefinition set in the constructor.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System;
using System.Linq;
using InterLayer.Certificates;
using InterLayer.Common;
using InterLayer.Common.Statuses;
using InterLayer.Wizard.WizardParameters;
using Manager;
using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.Database.Rules;
using Manager.Util;
using Reports.BS7671.IET.EICR_18th;
using Reports.Helper;
using Reports.Interfaces;
using Reports;
using System.Data.SqlClient;
using WData;
using WData.Interfaces;

namespace Reports.BS7671.IET.EICR_18th
{
    /// <summary>
    /// EICR (18th Edition) as wizard parametrizable certificate
    /// </summary>
    public class EICR_18th : BS7671Class
    {
        /// <summary>
        /// The constructor loads certificate definition 58 from the shared InterLayer registry and
        /// copies its caption. CertificateName is derived from this type's assembly, and the
        /// remaining assignments configure grouping, text positioning, edit colour and
        /// multi-language support for the base class.
        /// </summary>
        public EICR_18th()
        {
            // Every later WizardParameters lookup depends on this definition, and the caption on
            // the next lines dereferences it, so this assignment has to come first.
            CertificateDefinition = InterLayer.InterLayer.IntLayer.Certificates.GetById(58);
            CertificateName = MAssembly.GetAssemblyName(GetType());
            CertificateCaption = CertificateDefinition.Caption;
            CertificateGroup = "IET Reports";
            IsTextPositionConsider = true;
            EditControlBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            certificateOwnerLink = "http://electrical.theiet.org/wiring-regulations/forms/";
            IsMultiLanguageSupported = true;
        }

        /// <summary>
        /// Builds the ordered list of page descriptors for one wizard object. ObjectID 2 yields
        /// pages 1 to 4 followed by the optional 5C page, and ObjectID 11 yields only the optional
        /// 5C page. Any other ObjectID returns an empty list.
        /// </summary>
        public override BindingList<ReportPageInfo> GetWizardPageAndData(IWizardObject wizardObject, ReportInfoHolder reportInfoHolder)
        {
            // The list is created before the local function so that CreatePage5 can capture and
            // append to it.
            var pages = new BindingList<ReportPageInfo>();
            // ReSharper disable UnusedMember.Local
            #region local function create pages

            void CreatePage5()
            {
                // This local function is shared by both cases and captures pages, wizardObject and
                // reportInfoHolder. The 5C page is added only when the wizard object has at least
                // one wizard table, so an object without tables gets no fifth page.
                if (wizardObject.WizardObjectData.WizardTables.Count > 0)
                {
                    pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(EICR_18th_5C)));
                }
            }
            #endregion
            // ReSharper restore UnusedMember.Local

            switch (wizardObject.ObjectID)
            {
                case 2:
                    {
                        // The order of the Add calls sets the page order: 1, 2, 3 and 4, then 5C
                        // when it is present.
                        pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(EICR_18th_1)));
                        pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(EICR_18th_2)));
                        pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(EICR_18th_3)));
                        pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(EICR_18th_4)));
                        CreatePage5();

                        break;
                    }
                case 11:
                    {
                        // For ObjectID 11 the result is either a single 5C page or an empty list.
                        CreatePage5();
                        break;
                    }
            }

            return pages;
        }

        /// <summary>
        /// Summarises the results beneath one tree node into StoredData entries on objekt. The
        /// node's ObjectID selects the case, and ObjectIDs not listed add nothing. Each block
        /// clears rowList first, so rows from one block never reach the next comparison, and
        /// property is reused for every entry appended.
        /// </summary>
        protected override void addResultsToStoredDataCollection(WizardStructureObject objekt, RecursiveTreeViewData data)
        {
            StoredData property = null;
            var rowList = new List<RowDataValueObject>();
            var valueObjectList = new List<RowDataValueObject>();
            // The ObjectID is read from data.iTVD, not from objekt.
            int objectId = data.iTVD.ObjectID;
            switch (objectId)
            {
                case 2:
                    {
                        rowList.Clear();
                        // Five sources that share the fourth argument 34 are pooled, so a single
                        // comparison covers all of them.
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 15, null, 34));

                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 16, null, 34));
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 17, null, 34));
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 37, null, 34));
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 65, null, 34));
                        // This guard avoids calling CompareResults on an empty list. With no
                        // matching rows, parameter 340 gets no entry at all rather than an empty
                        // one.
                        if (rowList.Count > 0)
                        {
                            WizardParameter wizardParameter = CertificateDefinition.WizardParameters.GetById(340);
                            // AboveLimitStatusRule reduces the pooled rows to one ResultValue.
                            // DataConverter then converts it for parameter 340 before it is stored
                            // under that parameter's Id.
                            string storedValue = DataConverter.ConvertStoredValue(wizardParameter, WizardDataHelper.CompareResults(rowList, new AboveLimitStatusRule()).ResultValue);
                            property = new StoredData(wizardParameter.Id, storedValue);
                            objekt.WizardObjectData.WizardStoredData.Add(property);
                        }
                        // Values of two parameters, 108 and 28, are gathered from six sources into
                        // one list. The Where calls below split them by ParameterId, so the order
                        // of the AddRange calls decides the order inside each group.
                        valueObjectList.Clear();
                        valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 15, 108));
                        valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 16, 108));
                        valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 65, 108));
                        valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 18, 108));
                        valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 17, 108));
                        valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 35, 108));
                        valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 15, 28));
                        valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 16, 28));
                        valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 65, 28));
                        valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 18, 28));
                        valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 17, 28));
                        valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 35, 28));
                        // Parameter 343 receives the 108 values and parameter 344 the 28 values.
                        // AddParameterValue is called even when a filtered sequence is empty.
                        ReportUtils.AddParameterValue(objekt, 343, valueObjectList.Where(x => x.ParameterId == 108));
                        ReportUtils.AddParameterValue(objekt, 344, valueObjectList.Where(x => x.ParameterId == 28));
                        rowList.Clear();
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 15, null, 205));
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 16, null, 205));
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 65, null, 205));
                        if (rowList.Count > 0)
                        {
                            WizardParameter wizardParameter = CertificateDefinition.WizardParameters.GetById(341);
                            // Same pattern as the block above, but using BelowLimitStatusRule on
                            // three sources with fourth argument 205, stored under parameter 341.
                            string storedValue = DataConverter.ConvertStoredValue(wizardParameter, WizardDataHelper.CompareResults(rowList, new BelowLimitStatusRule()).ResultValue);
                            property = new StoredData(wizardParameter.Id, storedValue);
                            objekt.WizardObjectData.WizardStoredData.Add(property);
                        }
                        // Storege R1+R2 from table 542
                        valueObjectList.Clear();
                        // Sources 12 and 14 are requested with second argument 15, and only rows
                        // whose ParameterId is 15 are passed on to parameter 370.
                        valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 12, 15));
                        valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 14, 15));
                        ReportUtils.AddParameterValue(objekt, 370, valueObjectList.Where(x => x.ParameterId == 15));
                        // Storege R1 from table 543
                        rowList.Clear();
                        // Three requests with different fourth arguments (28, 116 and 117) are
                        // pooled into one below-limit comparison for parameter 372.
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 12, null, 28));
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 14, null, 116));
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 14, null, 117));
                        if (rowList.Count > 0)
                        {
                            WizardParameter wizardParameter = CertificateDefinition.WizardParameters.GetById(372);
                            string storedValue = DataConverter.ConvertStoredValue(wizardParameter, WizardDataHelper.CompareResults(rowList, new BelowLimitStatusRule()).ResultValue);
                            property = new StoredData(wizardParameter.Id, storedValue);
                            objekt.WizardObjectData.WizardStoredData.Add(property);
                        }
                        // Storege R2 from table 544
                        rowList.Clear();
                        // The second argument here is 20, which matches the ParameterId filter in
                        // the next statement.
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 14, 20));
                        if (rowList.Count > 0)
                        {
                            // No DataConverter step is applied here. The raw Value of the first
                            // row whose ParameterId is 20 is stored, or an empty string when there
                            // is no such row, pair or value, so parameter 517 can be recorded as
                            // empty even though rowList is non-empty.
                            property = new StoredData(CertificateDefinition.WizardParameters.GetById(517).Id, rowList.FirstOrDefault(e => e.ParameterId == 20)?.ParameterNameValuePair?.Value ?? string.Empty);
                            objekt.WizardObjectData.WizardStoredData.Add(property);
                        }
                        break;
                    }
                // Repeats the first and third pooling blocks of case 2, but stores the results
                // under parameters 215 and 214 instead of 340 and 341.
                case 11:
                    {
                        rowList.Clear();
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 15, null, 34));
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 16, null, 34));
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 17, null, 34));
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 37, null, 34));
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 65, null, 34));
                        if (rowList.Count > 0)
                        {
                            WizardParameter wizardParameter = CertificateDefinition.WizardParameters.GetById(215);
                            string storedValue = DataConverter.ConvertStoredValue(wizardParameter, WizardDataHelper.CompareResults(rowList, new AboveLimitStatusRule()).ResultValue);
                            property = new StoredData(wizardParameter.Id, storedValue);
                            objekt.WizardObjectData.WizardStoredData.Add(property);
                        }
                        rowList.Clear();
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 15, null, 205));
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 16, null, 205));
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 65, null, 205));
                        if (rowList.Count > 0)
                        {
                            WizardParameter wizardParameter = CertificateDefinition.WizardParameters.GetById(214);
                            string storedValue = DataConverter.ConvertStoredValue(wizardParameter, WizardDataHelper.CompareResults(rowList, new BelowLimitStatusRule()).ResultValue);
                            property = new StoredData(wizardParameter.Id, storedValue);
                            objekt.WizardObjectData.WizardStoredData.Add(property);
                        }
                        break;
                    }
                // Cases 3 to 8 and case 40 share one pattern. Rows from source 7 with fourth
                // argument 21 are compared with AboveLimitStatusRule, and only a Fail status adds
                // the literal text "Check" under a per-case parameter id. Any other status, or no
                // rows, stores nothing. These ids are passed directly rather than looked up in
                // CertificateDefinition.
                case 3:
                    {
                        rowList.Clear();
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21));
                        if (rowList.Count > 0 && WizardDataHelper.CompareResults(rowList, new AboveLimitStatusRule()).Status == GeneralStatus.Fail)
                        {
                            // For example, ObjectID 3 with a failing comparison adds
                            // StoredData(357, "Check"), while a passing comparison leaves the
                            // collection unchanged.
                            property = new StoredData(357, "Check");
                            objekt.WizardObjectData.WizardStoredData.Add(property);
                        }
                        break;
                    }
                case 4:
                    {
                        rowList.Clear();
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21));
                        if (rowList.Count > 0 && WizardDataHelper.CompareResults(rowList, new AboveLimitStatusRule()).Status == GeneralStatus.Fail)
                        {
                            property = new StoredData(359, "Check");
                            objekt.WizardObjectData.WizardStoredData.Add(property);
                        }
                        break;
                    }
                case 5:
                    {
                        rowList.Clear();
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21));
                        if (rowList.Count > 0 && WizardDataHelper.CompareResults(rowList, new AboveLimitStatusRule()).Status == GeneralStatus.Fail)
                        {
                            property = new StoredData(361, "Check");
                            objekt.WizardObjectData.WizardStoredData.Add(property);
                        }
                        break;
                    }
                // Case 6 writes 358 while case 5 writes 361, so the mapping from ObjectID to
                // parameter id has to be read case by case rather than inferred from order.
                case 6:
                    {
                        rowList.Clear();
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21));
                        if (rowList.Count > 0 && WizardDataHelper.CompareResults(rowList, new AboveLimitStatusRule()).Status == GeneralStatus.Fail)
                        {
                            property = new StoredData(358, "Check");
                            objekt.WizardObjectData.WizardStoredData.Add(property);
                        }
                        break;
                    }
                case 7:
                    {
                        rowList.Clear();
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21));
                        if (rowList.Count > 0 && WizardDataHelper.CompareResults(rowList, new AboveLimitStatusRule()).Status == GeneralStatus.Fail)
                        {
                            property = new StoredData(360, "Check");
                            objekt.WizardObjectData.WizardStoredData.Add(property);
                        }
                        break;
                    }
                case 8:
                    {
                        rowList.Clear();
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21));
                        if (rowList.Count > 0 && WizardDataHelper.CompareResults(rowList, new AboveLimitStatusRule()).Status == GeneralStatus.Fail)
                        {
                            property = new StoredData(362, "Check");
                            objekt.WizardObjectData.WizardStoredData.Add(property);
                        }
                        break;
                    }
                // Ten sources with fourth arguments 205, 43, 42 and 261 are pooled into one
                // below-limit comparison. Parameter 350 therefore holds the single result the rule
                // picks across all of them.
                case 38:
                    {
                        rowList.Clear();
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 15, null, 205));
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 16, null, 205));
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 65, null, 205));
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 20, null, 43));
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 21, null, 42));
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 22, null, 43));
                        // Sources 110, 111, 112 and 183 use fourth argument 261 instead of 205,
                        // matching the pooling used for parameter 243 in
                        // fillStructureObjectWithResults.
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 110, null, 261));
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 111, null, 261));
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 112, null, 261));
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 183, null, 261));
                        if (rowList.Count > 0)
                        {
                            WizardParameter wizardParameter = CertificateDefinition.WizardParameters.GetById(350);
                            string storedValue = DataConverter.ConvertStoredValue(wizardParameter, WizardDataHelper.CompareResults(rowList, new BelowLimitStatusRule()).ResultValue);
                            property = new StoredData(wizardParameter.Id, storedValue);
                            objekt.WizardObjectData.WizardStoredData.Add(property);
                        }
                        break;
                    }
                // The same Fail-only marker as cases 3 to 8, stored under parameter 353.
                case 40:
                    {
                        rowList.Clear();
                        rowList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21));
                        if (rowList.Count > 0 && WizardDataHelper.CompareResults(rowList, new AboveLimitStatusRule()).Status == GeneralStatus.Fail)
                        {
                            property = new StoredData(353, "Check");
                            objekt.WizardObjectData.WizardStoredData.Add(property);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Fills one report DataRow for a tree node; its column names are parameter ids written as
        /// strings. Each column is added to the table when it is missing, because reading a DataRow
        /// by a column name that does not exist throws. The AddWorstResult calls at the top run
        /// without any check, while the columns for parameters 228, 230, 248 and 249 are filled
        /// from wizard results only when they are empty, so values already in the row take
        /// precedence.
        /// </summary>
        protected override void fillStructureObjectWithResults(DataRow row, RecursiveTreeViewData viewdata)
        {
            WizardParameter wizardParameter = null;
            var rowList = new List<RowDataValueObject>();
            var valueObjectList = new List<RowDataValueObject>();
            // Five requests are pooled and then split into five subsets. Each filter matches
            // either a ResultId or a ParameterNameValuePair value label, so a row can join a
            // subset by either route, and a row that matches no filter is ignored.
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 7, 56, 21));
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 58, null, 97));
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 58, null, 99));
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 58, null, 101));
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 58, null, 105));
            // Parameters 235 to 239 each take the subset for one label: "r1", "rn", "r2", "R1+R2"
            // and "R2". The string comparison is case-sensitive, so "r2" and "R2" feed different
            // parameters, and parameter 239 is selected by its label alone.
            ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(235), rowList.Where(x => x.ResultId == 97 || x.ParameterNameValuePair?.Value == "r1"));
            ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(236), rowList.Where(x => x.ResultId == 99 || x.ParameterNameValuePair?.Value == "rn"));
            ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(237), rowList.Where(x => x.ResultId == 101 || x.ParameterNameValuePair?.Value == "r2"));
            ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(238), rowList.Where(x => x.ResultId == 105 || x.ParameterNameValuePair?.Value == "R1+R2"));
            ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(239), rowList.Where(x => x.ParameterNameValuePair?.Value == "R2"));
            // rowList is cleared before each new pool so that the next group does not include the
            // previous sources.
            rowList.Clear();
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 4, 11, 9));
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 12));
            // From the same pool, parameter 240 takes ResultIds 18 to 20 or the line-to-line
            // labels such as "L1/L2". Parameter 241 takes ResultId 12 or the labels ending in
            // "/PE".
            ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(240), rowList.Where(x => x.ResultId == 18 || x.ResultId == 19 || x.ResultId == 20 || x.ParameterNameValuePair?.Value == "L/L" || x.ParameterNameValuePair?.Value == "L1/L2" || x.ParameterNameValuePair?.Value == "L1/L3" || x.ParameterNameValuePair?.Value == "L2/L3"));
            ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(241), rowList.Where(x => x.ResultId == 12 || x.ParameterNameValuePair?.Value == "L/PE" || x.ParameterNameValuePair?.Value == "L1/PE" || x.ParameterNameValuePair?.Value == "L2/PE" || x.ParameterNameValuePair?.Value == "L3/PE"));
            rowList.Clear();
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 15, null, 205));
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 16, null, 205));
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 65, null, 205));
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, null, 261));
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 111, null, 261));
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 112, null, 261));
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, null, 261));
            // All seven pooled sources reach parameter 243 without filtering.
            ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(243), rowList);
            rowList.Clear();
            // The request (12, 19, 28) is repeated for the next group because the list was
            // cleared. Parameter 244 takes ResultIds 116 and 117 or the label "1", and parameter
            // 245 takes ResultIds 120 and 121 or the label "5".
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, 19, 28));
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 116));
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 117));
            ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(244), rowList.Where(x => x.ResultId == 116 || x.ResultId == 117 || x.ParameterNameValuePair?.Value == "1"));
            rowList.Clear();
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, 19, 28));
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 120));
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 121));
            ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(245), rowList.Where(x => x.ResultId == 120 || x.ResultId == 121 || x.ParameterNameValuePair?.Value == "5"));
            // Collects the ParameterId 108 and 28 values from eleven sources. The 108 values later
            // feed parameter 228 and the 28 values feed parameter 230.
            valueObjectList.Clear();
            valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 15, 108));
            valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 16, 108));
            valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 65, 108));
            valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 18, 108));
            valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 17, 108));
            valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 35, 108));
            valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, 108));
            valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 111, 108));
            valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 112, 108));
            valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 113, 108));
            valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, 108));
            valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 15, 28));
            valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 16, 28));
            valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 65, 28));
            valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 18, 28));
            valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 17, 28));
            valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 35, 28));
            valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, 28));
            valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 111, 28));
            valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 112, 28));
            valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 113, 28));
            valueObjectList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, 28));
            // If parameter 228's column already exists, its text is passed through
            // Remove_BS_FromFuse. A newly added column holds DBNull, whose ToString is empty, so
            // it falls into the fill step below.
            wizardParameter = InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(228);
            if (!row.Table.Columns.Contains(wizardParameter.Id.ToString()))
            {
                row.Table.Columns.Add(wizardParameter.Id.ToString());
            }
            else
            {
                // remove "BS"
                row[wizardParameter.Id.ToString()] = row[wizardParameter.Id.ToString()] == null ? null : ReportUtils.Remove_BS_FromFuse(row[wizardParameter.Id.ToString()].ToString());
            }

            // Fill Parameter "Fuse_Type" if empty
            if (string.IsNullOrEmpty(row[wizardParameter.Id.ToString()].ToString()))
            {
                // The non-short-circuit & evaluates both sides. Rows with a null
                // ParameterNameValuePair still pass, because null differs from "", which is why
                // the loop checks for null before editing.
                var valueObjectList1 = valueObjectList.Where(x => x.ParameterId == 108 & x.ParameterNameValuePair?.Value != "");
                foreach (RowDataValueObject rowDataObject in valueObjectList1)
                {
                    if (rowDataObject.ParameterNameValuePair != null)
                    {
                        // Name and Value are changed in place on the shared RowDataValueObject
                        // instances, so valueObjectList also holds the edited strings afterwards.
                        rowDataObject.ParameterNameValuePair.Value = ReportUtils.Remove_BS_FromFuse(rowDataObject.ParameterNameValuePair.Value);
                        rowDataObject.ParameterNameValuePair.Name = ReportUtils.Remove_BS_FromFuse(rowDataObject.ParameterNameValuePair.Name);
                    }
                }
                // The cleaned 108 values are written only when the column was still empty after
                // any existing value had been cleaned.
                ReportUtils.AddRowParameterValue(row, wizardParameter, valueObjectList1);
            }

            #region Separate Breaker and Fuse

            // Column "229" must exist before the switch below assigns to it.
            if (!row.Table.Columns.Contains("229"))
            {
                row.Table.Columns.Add("229");
            }

            // Switches on parameter 228's value in lower case. For "b", "c" or "d" the value moves
            // to column 229 and column 228 becomes "60898". For "off", 229 is cleared and 228 also
            // becomes "60898". For "custom", both columns are cleared, and any other value,
            // including empty, leaves both unchanged. Example: "C" gives 229 = "C" and 228 =
            // "60898".
            switch (row[wizardParameter.Id.ToString()].ToString().ToLower())
            {
                case "b":
                case "c":
                case "d":
                    // The copy has to come before the overwrite, otherwise column 229 would
                    // receive "60898".
                    row["229"] = row["228"];
                    row["228"] = "60898";
                    break;
                case "off":
                    row["229"] = "";
                    row["228"] = "60898";
                    break;
                case "custom":
                    row["229"] = "";
                    row["228"] = "";
                    break;
            }
            #endregion

            // Parameter 230 is filled only when its column is empty, using the ParameterId 28
            // values whose Value is not "" (rows with a null pair also pass the filter).
            wizardParameter = InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(230);
            if (!row.Table.Columns.Contains(wizardParameter.Id.ToString()))
            {
                row.Table.Columns.Add(wizardParameter.Id.ToString());
            }
            if (string.IsNullOrEmpty(row[wizardParameter.Id.ToString()].ToString()))
            {
                ReportUtils.AddRowParameterValue(row, wizardParameter, valueObjectList.Where(x => x.ParameterId == 28 & x.ParameterNameValuePair?.Value != ""));
            }

            // Column "248" is named literally here. The column and emptiness checks use the
            // literal name, while the value is written through GetById(248).
            if (!row.Table.Columns.Contains("248"))
            {
                row.Table.Columns.Add("248");
            }
            if (string.IsNullOrEmpty(row["248"].ToString()))
            {
                rowList.Clear();
                // Values requested with second argument 15 from sources 11 to 14.
                rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 11, 15));
                rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, 15));
                rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 13, 15));
                rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, 15));
                ReportUtils.AddRowParameterValue(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(248), rowList);
            }

            wizardParameter = InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(249);
            if (!row.Table.Columns.Contains(wizardParameter.Id.ToString()))
            {
                row.Table.Columns.Add(wizardParameter.Id.ToString());
            }
            if (string.IsNullOrEmpty(row[wizardParameter.Id.ToString()].ToString()))
            {
                rowList.Clear();
                // Each request passes 14 as the seventh argument, and the filter below keeps only
                // rows whose LimitId is 14 and whose LimitValue is not "".
                rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 15, null, 205, null, null, 14));
                rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 16, null, 205, null, null, 14));
                rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 17, null, 205, null, null, 14));
                rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, null, 261, null, null, 14));
                rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 167, null, 205, null, null, 14));
                rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 37, null, 205, null, null, 14));
                rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 65, null, 205, null, null, 14));
                rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 168, null, 205, null, null, 14));
                // The filtered rows from eight sources go to AddWorstLimitValue for parameter 249,
                // and only when that column is empty.
                ReportUtils.AddWorstLimitValue(row, wizardParameter, rowList.Where(x => x.LimitId == 14 & x.LimitValue != ""));
            }

            // Unlike the preceding fields, parameter 250 is written without first checking whether
            // the row already holds a value. Its input is the values requested with second
            // argument 4 from sources 4, 171 and 121.
            rowList.Clear();
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 4, 4));
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, 4));
            rowList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 121, 4));
            ReportUtils.AddRowParameterValue(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(250), rowList);
        }
    }
}
