/*
 * Defines a report type whose constructor binds it to a certificate definition looked up by name
 * and sets its layout and logo flags. GetWizardPageAndData builds the ordered page list for a
 * wizard object, choosing page types by the object's id and adding the later pages only when the
 * object holds wizard tables. addResultsToStoredDataCollection folds values from the given view
 * data into one stored value on the object. fillStructureObjectWithResults writes aggregated
 * results, pass/fail status and a row count into extra columns of a data row, choosing what to
 * compute by the row's table name.
 */
#region

using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using InterLayer.Wizard.WizardParameters;
using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.Database.Rules;
using Manager.Util;
using Reports.Helper;
using Reports.Interfaces;
using Reports.VELDEZA;
using ResourceDealer.Properties;
using WData;
using WData.Interfaces;

#endregion

namespace Reports.VELDEZA.LME
{
    /// <summary>
    /// Parameter, object and table ids are compared as literal numbers throughout, and every
    /// parameter is resolved against the certificate definition loaded in the constructor, so ids
    /// used here have to exist in that definition.
    /// </summary>
    public class LME : VELDEZAClass
    {
        public LME()
        {
            #region Document Property settings

            // Loaded once per instance; every later GetById call in this class reads from this
            // definition, so the name passed here decides which parameter ids resolve.
            CertificateDefinition = InterLayer.InterLayer.IntLayer.Certificates.GetByName(
                "LPS_MPE_EXZONE", false);
            // Derived from the runtime type, so a subclass would report its own assembly name
            // rather than this class's.
            CertificateName = MAssembly.GetAssemblyName(GetType());
            CertificateCaption = " LPS_MPE_EXZONE - ENG";
            CertificateGroup = Resources.LightningInstallationReports;
            IsPreprintedReady = false;
            IsAddLogoReady = true;
            IsFixedLogoReady = false;
            EditControlBackColor = Color.Transparent;
            IsTextPositionConsider = true;
            IsMultiLanguageSupported = true;

            #endregion
        }

        /// <summary>
        /// Returns the pages in the order they are added, which is the order the wizard receives
        /// them; the page set depends only on wizardObject.ObjectID and, for the later pages, on
        /// whether the object has any wizard tables.
        /// </summary>
        public override BindingList<ReportPageInfo> GetWizardPageAndData(IWizardObject wizardObject,
            ReportInfoHolder reportInfoHolder)
        {
            var list = new BindingList<ReportPageInfo>();
            switch (wizardObject.ObjectID)
            {
                // Object 1 always gets exactly the first two pages and no conditional ones.
                case 1:
                    list.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(LME_1)));
                    list.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(LME_2)));
                    break;
                // Ids 2, 11 and 13 share one body: pages 3 and 4 unconditionally, then 5 and 6
                // when tables exist.
                case 2:
                case 11:
                case 13:
                    list.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(LME_3)));
                    list.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(LME_4)));
                    // These casts throw InvalidCastException if the object for these ids is not a
                    // WizardStructureObject; the page helpers need it to reach
                    // WizardObjectData.WizardTables.
                    createPage5((WizardStructureObject)wizardObject, reportInfoHolder, list);
                    createPage6((WizardStructureObject)wizardObject, reportInfoHolder, list);
                    break;
                // Same as the shared case except page 7 takes the place of page 5, still ahead of
                // page 6; with no wizard tables only pages 3 and 4 are returned.
                case 14:
                    list.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(LME_3)));
                    list.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(LME_4)));
                    createPage7((WizardStructureObject)wizardObject, reportInfoHolder, list);
                    createPage6((WizardStructureObject)wizardObject, reportInfoHolder, list);
                    break;
                // Produces the same page sequence as ids 2, 11 and 13.
                case 31:
                    list.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(LME_3)));
                    list.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(LME_4)));
                    createPage5((WizardStructureObject)wizardObject, reportInfoHolder, list);
                    createPage6((WizardStructureObject)wizardObject, reportInfoHolder, list);
                    break;
            }
            // Any id not listed above falls through the switch and yields an empty list.
            return list;
        }

        /// <summary>
        /// Adds page 5 only when the object holds at least one wizard table; because page 6 uses
        /// the same test, pages 5 and 6 are either both present or both absent.
        /// </summary>
        private void createPage5(WizardStructureObject wizardObject, ReportInfoHolder reportInfoHolder,
            BindingList<ReportPageInfo> pages)
        {
            if (wizardObject.WizardObjectData.WizardTables.Count > 0)
            {
                pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(LME_5)));
            }
        }

        /// <summary>
        /// Same table-count test as createPage5 and createPage7, so page 6 follows whichever of
        /// them was added.
        /// </summary>
        private void createPage6(WizardStructureObject wizardObject, ReportInfoHolder reportInfoHolder,
            BindingList<ReportPageInfo> pages)
        {
            if (wizardObject.WizardObjectData.WizardTables.Count > 0)
            {
                pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(LME_6)));
            }
        }

        /// <summary>
        /// Used only for object 14, with the same non-empty table check as the other page helpers.
        /// </summary>
        private void createPage7(WizardStructureObject wizardObject, ReportInfoHolder reportInfoHolder,
            BindingList<ReportPageInfo> pages)
        {
            if (wizardObject.WizardObjectData.WizardTables.Count > 0)
            {
                pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(LME_7)));
            }
        }

        /// <summary>
        /// Keeps a running minimum in stored parameter 140 on objekt: the value already stored
        /// there is compared together with the new values from data, and the winner is written
        /// back.
        /// </summary>
        protected override void addResultsToStoredDataCollection(IWizardObject objekt,
            RecursiveTreeViewData data)
        {
            StoredData sd = null;

            var paramValuesRisetime = new List<RowDataValueObject>();
            var paramValuesLimitsA = new List<RowDataValueObject>();
            var paramValuesLimitsB = new List<RowDataValueObject>();
            // Only view data whose object id is 15 or 30 contributes; every other id leaves the
            // stored data untouched.
            switch (data.iTVD.ObjectID)
            {
                case 15:
                case 30:

                    #region Gesamtergebnis Anstiegszeit 1,2 / 50 µs (Min)

                    paramValuesRisetime.Clear();
                    // Seeding the list with the currently stored value makes repeated calls
                    // cumulative; for example, a stored value plus three new values from data
                    // gives four entries to compare.
                    var result = objekt.WizardObjectData.WizardStoredData.FirstOrDefault(x => x.WizardParameterId == 140);
                    if (result != null)
                    {
                        paramValuesRisetime.Add(new RowDataValueObject
                        {
                            ResultValue = result.Value
                        });
                    }
                    // Each call appends whatever the helper returns for that id combination; a
                    // call that finds nothing adds no entries.
                    paramValuesRisetime.AddRange(WizardDataHelper.GetRowDataValueObject(data, 114, null, 253));
                    paramValuesRisetime.AddRange(WizardDataHelper.GetRowDataValueObject(data, 20, null, 43));
                    paramValuesRisetime.AddRange(WizardDataHelper.GetRowDataValueObject(data, 21, null, 43));
                    paramValuesRisetime.AddRange(WizardDataHelper.GetRowDataValueObject(data, 22, null, 43));
                    // With no stored value and nothing found in data the list is empty, and
                    // parameter 140 is neither created nor overwritten.
                    if (paramValuesRisetime.Count > 0)
                    {
                        var parRisetimeResMin = CertificateDefinition.WizardParameters.GetById(140);
                        // BelowLimitStatusRule selects the result that is kept, and only its
                        // ResultValue string goes on to conversion.
                        string sValue = WizardDataHelper.CompareResults(paramValuesRisetime, new BelowLimitStatusRule()).ResultValue;
                        var v = DataConverter.ConvertStoredValue(parRisetimeResMin, sValue);
                        // The string is converted to the stored form of parameter 140 before being
                        // stored; AddEvenIfExists is used because after the first call an entry
                        // for 140 already exists.
                        sd = new StoredData(parRisetimeResMin.Id
                            , v); objekt.WizardObjectData.WizardStoredData.AddEvenIfExists(sd);
                    }

                    #endregion

                    break;
            }
        }

        /// <summary>
        /// Adds computed columns to one row of the table named table_EB, table_SA or table_LP, each
        /// value drawn from viewdata and listInstr; rows of any other table are left unchanged.
        /// </summary>
        protected override void fillStructureObjectWithResults(DataRow row, RecursiveTreeViewData viewdata,
            Instruments listInstr)
        {
            WizardParameter par = null;
            // These lists are shared by all the blocks below, which is why each block clears its
            // list before refilling it; without the Clear, values from one group would leak into
            // the next result.
            var paramValues = new List<RowDataValueObject>();
            var paramValuesLimitsA = new List<RowDataValueObject>();
            var paramValuesLimitsB = new List<RowDataValueObject>();
            // The three table-name checks are independent ifs, but since the names differ only one
            // of them can match a given row.
            if (row.Table.TableName == "table_EB")
            {
                #region Prüfungsergebnis (Elek. Beanspruchung)

                paramValues.Clear();
                // The electrical group: ids 7, 8 and 166 with 21, ids 15 to 17 with 205, ids 20 to
                // 22 with 43 and id 114 with 253.
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 7, null, 21, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 8, null, 21, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 166, null, 21, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 15, null, 205, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 16, null, 205, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 17, null, 205, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 20, null, 43, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 21, null, 43, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 22, null, 43, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 114, null, 253, listInstr));
                // Parameter 280 receives the worst of the electrical group; the next block gives
                // 281 the worst of the four mechanical entries.
                ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(280), paramValues);

                #endregion

                #region Prüfungsergebnis (Mech. Beanspruchung)

                paramValues.Clear();
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 4, null, 9, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 11, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 12, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 13, listInstr));
                ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(281), paramValues);

                #endregion

                #region Prüfungsergebnis (P/F)

                // The pass/fail column 282 is computed over the union of the electrical and
                // mechanical groups, so one failing entry in either group shows up here.
                paramValues.Clear();
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 7, null, 21, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 8, null, 21, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 166, null, 21, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 15, null, 205, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 16, null, 205, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 17, null, 205, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 20, null, 43, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 21, null, 43, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 22, null, 43, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 114, null, 253, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 4, null, 9, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 11, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 12, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 13, listInstr));
                ReportUtils.AddPFStatusToTableColumn(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(282), paramValues);

                #endregion

                #region Prüflinge

                WizardParameter parNumber = InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(278);
                // The column is created the first time any row of the table is processed, because
                // indexing a DataRow by a column name the table does not have throws.
                if (!row.Table.Columns.Contains(parNumber.Id.ToString()))
                {
                    row.Table.Columns.Add(parNumber.Id.ToString());
                }
                // Stores the table's row count at the time of the call, converted to parameter
                // 278's stored form; a table holding 3 rows gives 3.
                row[parNumber.Id.ToString()] = DataConverter.ConvertStoredValue(parNumber, row.Table.Rows.Count);

                #endregion
            }
            if (row.Table.TableName == "table_SA")
            {
                #region Anstiegszeit T/50

                paramValues.Clear();
                // Unlike the other calls, the second id argument here is 268, and the filter below
                // keeps only entries whose ParameterId is 268.
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 6, 268, null, listInstr));
                par = InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(289);
                if (!row.Table.Columns.Contains(par.Id.ToString()))
                {
                    row.Table.Columns.Add(par.Id.ToString());
                }
                // Entries with an empty value are dropped; an entry whose ParameterNameValuePair
                // is null gives null, which is not equal to "", so it passes the filter.
                ReportUtils.AddRowParameterValue(row,par, paramValues.Where(x => x.ParameterId == 268 && x.ParameterNameValuePair?.Value != ""));
                #endregion

                #region Anstiegszeit T/50 (Min, P/F)

                paramValues.Clear();
                // This one list feeds two columns: 291 gets the best result of it and 293 gets the
                // pass/fail status of the same entries.
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 6, null, 138, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 4, null, 10, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 14, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 15, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 16, listInstr));
                ReportUtils.AddBestResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(291), paramValues);
                ReportUtils.AddPFStatusToTableColumn(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(293), paramValues);

                #endregion

                #region Stoßdauer T2 (Max)

                paramValuesLimitsA.Clear();
                // The trailing 11 requests limit data; the filter further down keeps only entries
                // with LimitId 11 and a non-empty LimitValue.
                paramValuesLimitsA.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 6, null, 138, null, null, 11));

                par = InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(290);

                if (!row.Table.Columns.Contains(par.Id.ToString()))
                {
                    row.Table.Columns.Add(par.Id.ToString());
                }
                // Column 290 gets the worst of the limit-11 values; the same steps with limit 12
                // fill column 292, each in its own list so the two sets never mix.
                ReportUtils.AddWorstLimitValue(row, par, paramValuesLimitsA.Where(x => x.LimitId == 11 && x.LimitValue != ""));
                paramValuesLimitsB.Clear();
                paramValuesLimitsB.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 6, null, 138, null, null, 12));

                par = InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(292);

                if (!row.Table.Columns.Contains(par.Id.ToString()))
                {
                    row.Table.Columns.Add(par.Id.ToString());
                }
                ReportUtils.AddWorstLimitValue(row, par, paramValuesLimitsB.Where(x => x.LimitId == 12 && x.LimitValue != ""));
                // Parameter 285 receives the current row count, like the count columns of the
                // other two tables.
                par = InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(285);
                if (!row.Table.Columns.Contains(par.Id.ToString()))
                {
                    row.Table.Columns.Add(par.Id.ToString());
                }
                row[par.Id.ToString()] = DataConverter.ConvertStoredValue(par,row.Table.Rows.Count);
                #endregion
            }
            // Same structure as table_EB, except that ids 20 and 22 are kept out of the electrical
            // group and get columns of their own.
            if (row.Table.TableName == "table_LP")
            {
                #region Prüfungsergebnis (Elek. Beanspruchung)

                paramValues.Clear();
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 7, null, 21, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 8, null, 21, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 166, null, 21, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 15, null, 205, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 16, null, 205, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 17, null, 205, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 21, null, 43, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 114, null, 253, listInstr));
                ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(298), paramValues);

                #endregion

                #region Prüfungsergebnis (Mech. Beanspruchung)

                paramValues.Clear();
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 4, null, 9, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 11, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 12, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 13, listInstr));
                ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(299), paramValues);

                #endregion

                paramValues.Clear();
                // Column 300 takes the worst result of id 22 alone and column 301 that of id 20
                // alone.
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 22, null, 43, listInstr));
                ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(300), paramValues);

                paramValues.Clear();
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 20, null, 43, listInstr));
                ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(301), paramValues);

                #region Prüfungsergebnis (P/F)

                // Pass/fail column 302 is computed over every entry used above, including the
                // separately reported ids 22 and 20.
                paramValues.Clear();
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 7, null, 21, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 8, null, 21, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 166, null, 21, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 15, null, 205, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 16, null, 205, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 17, null, 205, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 21, null, 43, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 114, null, 253, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 4, null, 9, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 11, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 12, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 13, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 22, null, 43, listInstr));
                paramValues.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 20, null, 43, listInstr));
                ReportUtils.AddPFStatusToTableColumn(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(302), paramValues);
                #endregion

                #region Prüflinge

                // Row count stored in column 296, following the same column-creation step as the
                // other tables.
                WizardParameter parNumber2 = InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(296);
                if (!row.Table.Columns.Contains(parNumber2.Id.ToString()))
                {
                    row.Table.Columns.Add(parNumber2.Id.ToString());
                }
                row[parNumber2.Id.ToString()] = DataConverter.ConvertStoredValue(parNumber2,row.Table.Rows.Count);

                #endregion
            }
        }
    }
}
