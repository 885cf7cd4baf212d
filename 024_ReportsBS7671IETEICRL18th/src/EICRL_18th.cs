/*
 * Turns test results held in a RecursiveTreeViewData tree into report values for one certificate
 * type, and picks the report pages for a wizard object. Each method reads value lists with
 * GetRowDataValueObject(a, b, c) and gathers them into lists of RowDataValueObject. A list is then
 * either reduced by CompareResults under an above-limit or below-limit rule, or passed to
 * ReportUtils helpers that write into a DataRow or a wizard object. The constructor binds the
 * class to certificate definition 59, and every later parameter lookup goes through that
 * definition, so it must be set first. Object IDs that no switch lists get no stored data and no
 * pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Extensions;
using InterLayer.Common.Statuses;
using InterLayer.Core;
using InterLayer.InterLayer;
using InterLayer.Wizard.WizardParameters;
using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.Database.Rules;
using Manager.Util;
using Reports;
using Reports.Helper;
using Reports.Interfaces;
using WData;
using WData.Interfaces;

namespace Reports.BS7671.IET.EICRL_18th
{
    /// <summary>
    /// Report class that fills the base-class hooks for stored summary data, per-row results and
    /// page layout.
    /// </summary>
    public class EICRL_18th : BS7671Class
    {
        #region Protected Methods
        /// <summary>
        /// Chooses its work by data.iTVD.ObjectID and appends StoredData entries to
        /// objekt.WizardObjectData.WizardStoredData; other object IDs add nothing. In several cases
        /// a `return` on an empty list leaves the method at once. That has the same effect as
        /// `break` only because nothing follows the switch, so code added after the switch would be
        /// skipped on those paths.
        /// </summary>
        protected override void addResultsToStoredDataCollection(WizardStructureObject objekt, RecursiveTreeViewData data)
        {
            StoredData storedData = null;
            // Both lists are reused by each block in turn, and each block clears its list before
            // filling it, so no values carry over from one stored entry to the next.
            List<RowDataValueObject> dataValueObjects = new List<RowDataValueObject>();
            List<RowDataValueObject> dataValueObjects3 = new List<RowDataValueObject>();
            switch (data.iTVD.ObjectID)
            {
                case 2:
                    dataValueObjects.Clear();
                    // The five sources share the same third argument, 34, and are all judged
                    // together in one comparison.
                    dataValueObjects.AddRange(data.GetRowDataValueObject(15, null, 34));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(16, null, 34));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(17, null, 34));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(37, null, 34));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(65, null, 34));
                    // The entry is added only when at least one value was found, so an empty
                    // selection leaves no entry for 340 rather than storing an empty result.
                    if (dataValueObjects.Count > 0)
                    {
                        storedData = new StoredData(340,
                          dataValueObjects.CompareResults(new AboveLimitStatusRule()).ResultValue);
                        objekt.WizardObjectData.WizardStoredData.Add(storedData);
                    }

                    dataValueObjects3.Clear();
                    // This list mixes values read with second argument 108 and second argument 28.
                    // The two Where filters below split it again by ParameterId.
                    dataValueObjects3.AddRange(data.GetRowDataValueObject(15, 108, null));
                    dataValueObjects3.AddRange(data.GetRowDataValueObject(16, 108, null));
                    dataValueObjects3.AddRange(data.GetRowDataValueObject(65, 108, null));
                    dataValueObjects3.AddRange(data.GetRowDataValueObject(18, 108, null));
                    dataValueObjects3.AddRange(data.GetRowDataValueObject(17, 108, null));
                    dataValueObjects3.AddRange(data.GetRowDataValueObject(35, 108, null));
                    dataValueObjects3.AddRange(data.GetRowDataValueObject(15, 28, null));
                    dataValueObjects3.AddRange(data.GetRowDataValueObject(16, 28, null));
                    dataValueObjects3.AddRange(data.GetRowDataValueObject(65, 28, null));
                    dataValueObjects3.AddRange(data.GetRowDataValueObject(18, 28, null));
                    dataValueObjects3.AddRange(data.GetRowDataValueObject(17, 28, null));
                    dataValueObjects3.AddRange(data.GetRowDataValueObject(35, 28, null));

                    // Where keeps the order of the AddRange calls above, so each subset is passed
                    // in source order 15, 16, 65, 18, 17, 35.
                    ReportUtils.AddParameterValue(objekt, 343, dataValueObjects3.Where(x => x.ParameterId.GetValueOrDefault() == 108));
                    ReportUtils.AddParameterValue(objekt, 344, dataValueObjects3.Where(x => x.ParameterId.GetValueOrDefault() == 28));

                    dataValueObjects.Clear();
                    dataValueObjects.AddRange(data.GetRowDataValueObject(15, null, 205));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(16, null, 205));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(65, null, 205));
                    if (dataValueObjects.Count > 0)
                    {
                        // The values read with third argument 205 are judged under the below-limit
                        // rule, while the values with 34 above were judged under the above-limit
                        // rule.
                        storedData = new StoredData(341,
                          dataValueObjects.CompareResults(new BelowLimitStatusRule()).ResultValue);
                        objekt.WizardObjectData.WizardStoredData.Add(storedData);
                    }

                    dataValueObjects3.Clear();
                    // Only sources 12 and 14 with second argument 15 feed parameter 370, and the
                    // filter below keeps just the items whose ParameterId is 15.
                    dataValueObjects3.AddRange(data.GetRowDataValueObject(12, 15,
                      null));
                    dataValueObjects3.AddRange(data.GetRowDataValueObject(14, 15,
                      null));
                    ReportUtils.AddParameterValue(objekt, 370, dataValueObjects3.Where(x => x.ParameterId.GetValueOrDefault() == 15));

                    dataValueObjects.Clear();
                    // Three different third arguments (28, 116, 117) from two sources are pooled,
                    // and one below-limit comparison over all of them gives the value for 372.
                    dataValueObjects.AddRange(data.GetRowDataValueObject(12, null, 28));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(14, null, 116));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(14, null, 117));
                    if (dataValueObjects.Count > 0)
                    {
                        storedData = new StoredData(372,
                          dataValueObjects.CompareResults(new BelowLimitStatusRule()).ResultValue);
                        objekt.WizardObjectData.WizardStoredData.Add(storedData);
                    }

                    dataValueObjects.Clear();
                    dataValueObjects.AddRange(data.GetRowDataValueObject(14, 20, null));

                    // This is the last block of the case, so returning when nothing was read only
                    // skips the entry for parameter 786.
                    if (dataValueObjects.Count <= 0) return;
                    // The key is the Id of the looked-up wizard parameter 786, not the literal.
                    // The value is taken from the first item whose ParameterId is 20. If no item
                    // matches, or its pair or value is null, an empty string is stored, so an
                    // entry is still added whenever the list is non-empty.
                    storedData = new StoredData(CertificateDefinition.WizardParameters.GetById(786).Id,
                      dataValueObjects.FirstOrDefault(e =>
                          e.ParameterId.GetValueOrDefault() == 20)?.ParameterNameValuePair?.Value ?? string.Empty);
                    objekt.WizardObjectData.WizardStoredData.Add(storedData);
                    break;
                case 11:
                    // Reads the same sources as the first and third blocks of case 2, but stores
                    // the results under 215 and 214 instead of 340 and 341.
                    dataValueObjects.Clear();
                    dataValueObjects.AddRange(data.GetRowDataValueObject(15, null, 34));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(16, null, 34));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(17, null, 34));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(37, null, 34));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(65, null, 34));
                    if (dataValueObjects.Count > 0)
                    {
                        storedData = new StoredData(215,
                          dataValueObjects.CompareResults(new AboveLimitStatusRule()).ResultValue);
                        objekt.WizardObjectData.WizardStoredData.Add(storedData);
                    }

                    dataValueObjects.Clear();
                    dataValueObjects.AddRange(data.GetRowDataValueObject(15, null, 205));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(16, null, 205));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(65, null, 205));
                    // When no 205 values exist the method returns, but the 215 entry added above
                    // stays.
                    if (dataValueObjects.Count <= 0) return;
                    storedData = new StoredData(214,
                      dataValueObjects.CompareResults(new BelowLimitStatusRule()).ResultValue);
                    objekt.WizardObjectData.WizardStoredData.Add(storedData);

                    break;
                // Cases 3 to 8 and 40 run the same test on source 7 with third argument 21 and
                // differ only in the key: 3→357, 4→359, 5→361, 6→358, 7→360, 8→362, 40→353. The
                // keys do not rise with the case number.
                case 3:
                    dataValueObjects.Clear();
                    dataValueObjects.AddRange(data.GetRowDataValueObject(7, null, 21));
                    if (dataValueObjects.Count <= 0) return;
                    // The literal "Check" is stored only when the above-limit comparison returns
                    // Pass. Any other status leaves no entry, so the absence of a key, not a
                    // stored failure value, marks a non-pass.
                    if (dataValueObjects.CompareResults(new AboveLimitStatusRule()).Status == GeneralStatus.Pass)
                    {
                        storedData = new StoredData(357,"Check");
                        objekt.WizardObjectData.WizardStoredData.Add(storedData);
                    }
                    break;
                case 4:
                    dataValueObjects.Clear();
                    dataValueObjects.AddRange(data.GetRowDataValueObject(7, null, 21));
                    if (dataValueObjects.Count <= 0) return;
                    if (dataValueObjects.CompareResults(new AboveLimitStatusRule()).Status == GeneralStatus.Pass)
                    {
                        storedData = new StoredData(359, "Check");
                        objekt.WizardObjectData.WizardStoredData.Add(storedData);
                    }

                    break;

                case 5:
                    dataValueObjects.Clear();
                    dataValueObjects.AddRange(data.GetRowDataValueObject(7, null, 21));
                    if (dataValueObjects.Count <= 0) return;
                    if (dataValueObjects.CompareResults(new AboveLimitStatusRule()).Status == GeneralStatus.Pass)
                    {
                        storedData = new StoredData(361, "Check");
                        objekt.WizardObjectData.WizardStoredData.Add(storedData);
                    }
                    break;
                case 6:
                    dataValueObjects.Clear();
                    dataValueObjects.AddRange(data.GetRowDataValueObject(7, null, 21));
                    if (dataValueObjects.Count <= 0) return;
                    if (dataValueObjects.CompareResults(new AboveLimitStatusRule()).Status == GeneralStatus.Pass)
                    {
                        storedData = new StoredData(358, "Check");
                        objekt.WizardObjectData.WizardStoredData.Add(storedData);
                    }
                    break;
                case 7:
                    dataValueObjects.Clear();
                    dataValueObjects.AddRange(data.GetRowDataValueObject(7, null, 21));
                    if (dataValueObjects.Count <= 0) return;
                    if (dataValueObjects.CompareResults(new AboveLimitStatusRule()).Status == GeneralStatus.Pass)
                    {
                        storedData = new StoredData(360, "Check");
                        objekt.WizardObjectData.WizardStoredData.Add(storedData);
                    }
                    break;

                case 8:
                    dataValueObjects.Clear();
                    dataValueObjects.AddRange(data.GetRowDataValueObject(7, null, 21));
                    if (dataValueObjects.Count <= 0) return;
                    if (dataValueObjects.CompareResults(new AboveLimitStatusRule()).Status == GeneralStatus.Pass)
                    {
                        storedData = new StoredData(362, "Check");
                        objekt.WizardObjectData.WizardStoredData.Add(storedData);
                    }

                    break;

                case 38:
                    // Pools ten sources with third arguments 205, 43, 42 and 261 into one
                    // below-limit comparison for key 350.
                    dataValueObjects.Clear();
                    dataValueObjects.AddRange(data.GetRowDataValueObject(15, null, 205));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(16, null, 205));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(65, null, 205));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(20, null, 43));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(21, null, 42));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(22, null, 43));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(110, null, 261));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(111, null, 261));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(112, null, 261));
                    dataValueObjects.AddRange(data.GetRowDataValueObject(183, null, 261));
                    if (dataValueObjects.Count <= 0) return;
                    storedData = new StoredData(350, dataValueObjects.CompareResults(new BelowLimitStatusRule()).ResultValue);
                    objekt.WizardObjectData.WizardStoredData.Add(storedData);

                    break;

                case 40:
                    dataValueObjects.Clear();
                    dataValueObjects.AddRange(data.GetRowDataValueObject(7, null, 21));
                    // Uses a nested if where cases 3 to 8 use an early return. The result is the
                    // same, since nothing follows inside this case.
                    if (dataValueObjects.Count > 0)
                    {
                        if (dataValueObjects.CompareResults(new AboveLimitStatusRule()).Status == GeneralStatus.Pass)
                        {
                            storedData = new StoredData(353, "Check");
                            objekt.WizardObjectData.WizardStoredData.Add(storedData);
                        }
                    }

                    break;
            }
        }



        /// <summary>
        /// Writes per-row values into columns named by wizard parameter Ids. Parameters 235–241 and
        /// 243–245 always get a worst result. Parameters 228, 230, 248 and 249 are filled from tree
        /// data only when their column is empty, and 250 is always written. Missing columns are
        /// added to row.Table before they are read, because reading a column that does not exist
        /// would throw.
        /// </summary>
        protected override void fillStructureObjectWithResults(DataRow row, RecursiveTreeViewData viewdata)
        {
            WizardParameter wizardParameter;
            var row3 = new List<RowDataValueObject>();
            var row2 = new List<RowDataValueObject>();

            // Items from source 7 are told apart by their pair value ("r1", "rn", "r2", "R1+R2",
            // "R2"), while items from source 58 are told apart by ResultId. Each filter below
            // accepts either form.
            row3.AddRange(viewdata.GetRowDataValueObject(7, 56, 21));
            row3.AddRange(viewdata.GetRowDataValueObject(58, null, 97));
            row3.AddRange(viewdata.GetRowDataValueObject(58, null, 99));
            row3.AddRange(viewdata.GetRowDataValueObject(58, null, 101));
            row3.AddRange(viewdata.GetRowDataValueObject(58, null, 105));

            // For example, an item with ResultId 99 goes only to 236, and an item whose pair value
            // is "R1+R2" goes only to 238. The == comparison is case-sensitive, so "r2" feeds 237
            // and "R2" feeds 239.
            ReportUtils.AddWorstResult(row, IntLayer.WizardParameters(CertificateDefinition).GetById(235),
                row3.Where(x => x.ResultId.GetValueOrDefault() == 97 || x.ParameterNameValuePair?.Value == "r1"));
            ReportUtils.AddWorstResult(row, IntLayer.WizardParameters(CertificateDefinition).GetById(236),
                row3.Where(x => x.ResultId.GetValueOrDefault() == 99 || x.ParameterNameValuePair?.Value == "rn"));
            ReportUtils.AddWorstResult(row, IntLayer.WizardParameters(CertificateDefinition).GetById(237),
                row3.Where(x => x.ResultId.GetValueOrDefault() == 101 || x.ParameterNameValuePair?.Value == "r2"));
            ReportUtils.AddWorstResult(row, IntLayer.WizardParameters(CertificateDefinition).GetById(238),
                row3.Where(x => x.ResultId.GetValueOrDefault() == 105 || x.ParameterNameValuePair?.Value == "R1+R2"));
            ReportUtils.AddWorstResult(row, IntLayer.WizardParameters(CertificateDefinition).GetById(239),
                row3.Where(x => x.ParameterNameValuePair?.Value == "R2"));

            row3.Clear();
            // Each filter below picks its own items from this pool: 240 takes ResultIds 18–20 or
            // the line-to-line labels, and 241 takes ResultId 12 or the line-to-earth labels.
            row3.AddRange(viewdata.GetRowDataValueObject(4, 11, 9));
            row3.AddRange(viewdata.GetRowDataValueObject(171, null, 12));
            ReportUtils.AddWorstResult(row, IntLayer.WizardParameters(CertificateDefinition).GetById(240),
                row3.Where(x => x.ResultId.GetValueOrDefault() == 18 || x.ResultId.GetValueOrDefault() == 19 || x.ResultId.GetValueOrDefault() == 20
                                                                                                 || x.ParameterNameValuePair?.Value == "L/L" || x.ParameterNameValuePair?.Value == "L1/L2"
                                                                                                 || x.ParameterNameValuePair?.Value == "L1/L3" || x.ParameterNameValuePair?.Value == "L2/L3"));

            ReportUtils.AddWorstResult(row, IntLayer.WizardParameters(CertificateDefinition).GetById(241),
                row3.Where(x => x.ResultId.GetValueOrDefault() == 12 || x.ParameterNameValuePair?.Value == "L/PE" || x.ParameterNameValuePair?.Value == "L1/PE"
                                                                                         || x.ParameterNameValuePair?.Value == "L2/PE"
                                                                                         || x.ParameterNameValuePair?.Value == "L3/PE"));

            row3.Clear();
            row3.AddRange(viewdata.GetRowDataValueObject(15, null, 205));
            row3.AddRange(viewdata.GetRowDataValueObject(16, null, 205));
            row3.AddRange(viewdata.GetRowDataValueObject(65, null, 205));
            row3.AddRange(viewdata.GetRowDataValueObject(110, null, 261));
            row3.AddRange(viewdata.GetRowDataValueObject(111, null, 261));
            row3.AddRange(viewdata.GetRowDataValueObject(112, null, 261));
            row3.AddRange(viewdata.GetRowDataValueObject(183, null, 261));
            // No filter is applied, so every value read from these seven sources counts towards
            // the worst result for 243.
            ReportUtils.AddWorstResult(row, IntLayer.WizardParameters(CertificateDefinition).GetById(243),
                row3);

            row3.Clear();
            // Source 12 is read again for 245 below. Its items are split between 244 and 245 only
            // by pair value, "1" or "5".
            row3.AddRange(viewdata.GetRowDataValueObject(12, 19, 28));
            row3.AddRange(viewdata.GetRowDataValueObject(14, null, 116));
            row3.AddRange(viewdata.GetRowDataValueObject(14, null, 117));
            ReportUtils.AddWorstResult(row, IntLayer.WizardParameters(CertificateDefinition).GetById(244),
                row3.Where(x => x.ResultId.GetValueOrDefault() == 116 || x.ResultId.GetValueOrDefault() == 117 || x.ParameterNameValuePair?.Value == "1"));

            row3.Clear();
            row3.AddRange(viewdata.GetRowDataValueObject(12, 19, 28));
            row3.AddRange(viewdata.GetRowDataValueObject(14, null, 120));
            row3.AddRange(viewdata.GetRowDataValueObject(14, null, 121));
            ReportUtils.AddWorstResult(row, IntLayer.WizardParameters(CertificateDefinition).GetById(245),
                row3.Where(x => x.ResultId.GetValueOrDefault() == 120 || x.ResultId.GetValueOrDefault() == 121 || x.ParameterNameValuePair?.Value == "5"));

            // Built once and used twice later: the items with ParameterId 108 fill 228 and those
            // with 28 fill 230, each only when that column is empty.
            row2.Clear();
            row2.AddRange(viewdata.GetRowDataValueObject(15, 108, null));
            row2.AddRange(viewdata.GetRowDataValueObject(16, 108, null));
            row2.AddRange(viewdata.GetRowDataValueObject(65, 108, null));
            row2.AddRange(viewdata.GetRowDataValueObject(18, 108, null));
            row2.AddRange(viewdata.GetRowDataValueObject(17, 108, null));
            row2.AddRange(viewdata.GetRowDataValueObject(35, 108, null));
            row2.AddRange(viewdata.GetRowDataValueObject(110, 108, null));
            row2.AddRange(viewdata.GetRowDataValueObject(111, 108, null));
            row2.AddRange(viewdata.GetRowDataValueObject(112, 108, null));
            row2.AddRange(viewdata.GetRowDataValueObject(113, 108, null));
            row2.AddRange(viewdata.GetRowDataValueObject(183, 108, null));
            row2.AddRange(viewdata.GetRowDataValueObject(15, 28, null));
            row2.AddRange(viewdata.GetRowDataValueObject(16, 28, null));
            row2.AddRange(viewdata.GetRowDataValueObject(65, 28, null));
            row2.AddRange(viewdata.GetRowDataValueObject(18, 28, null));
            row2.AddRange(viewdata.GetRowDataValueObject(17, 28, null));
            row2.AddRange(viewdata.GetRowDataValueObject(35, 28, null));
            row2.AddRange(viewdata.GetRowDataValueObject(110, 28, null));
            row2.AddRange(viewdata.GetRowDataValueObject(111, 28, null));
            row2.AddRange(viewdata.GetRowDataValueObject(112, 28, null));
            row2.AddRange(viewdata.GetRowDataValueObject(113, 28, null));
            row2.AddRange(viewdata.GetRowDataValueObject(183, 28, null));

            wizardParameter = IntLayer.WizardParameters(CertificateDefinition).GetById(228);
            // A newly added column holds DBNull, whose ToString is empty, so the fallback below
            // always runs for it. An existing value is first passed through Remove_BS_FromFuse and
            // written back.
            if (!row.Table.Columns.Contains(wizardParameter.Id.ToString())) row.Table.Columns.Add(wizardParameter.Id.ToString());
            else
                row[wizardParameter.Id.ToString()] = ReportUtils.Remove_BS_FromFuse( row[wizardParameter.Id.ToString()].ToString());

            if (string.IsNullOrEmpty(row[wizardParameter.Id.ToString()].ToString()))
            {
                // Items whose pair is null also pass this filter, because `?.Value` then yields
                // null, which is not equal to "".
                var rowDataManual65 = row2.Where(x =>
                    x.ParameterId.GetValueOrDefault() == 108 && x.ParameterNameValuePair?.Value != "");

                // The pair's Value and Name are both rewritten on the item itself before
                // AddRowParameterValue reads it. Items with a null pair are left as they are.
                rowDataManual65.ForEach(y =>
                {
                    if (y.ParameterNameValuePair != null)
                    {
                        y.ParameterNameValuePair.Value = ReportUtils.Remove_BS_FromFuse(y.ParameterNameValuePair.Value);
                        y.ParameterNameValuePair.Name = ReportUtils.Remove_BS_FromFuse(y.ParameterNameValuePair.Name);
                    }
                });
                ReportUtils.AddRowParameterValue(row, wizardParameter, rowDataManual65);
            }
            

            if (!row.Table.Columns.Contains( "229")) row.Table.Columns.Add("229");
            // Reads the lower-cased value of 228. For "b", "c" or "d" it moves the original value
            // into 229 and sets 228 to the literal "60898". For example, "C" leaves 229 = "C" and
            // 228 = "60898". "off" clears 229, and "custom" clears both, while any other value
            // leaves both unchanged. The read uses wizardParameter.Id, but the writes use the
            // literal column names "228" and "229".
            switch (row[wizardParameter.Id.ToString()].ToString().ToLower())
            {
                case "b":
                case "c":
                case "d":
                    row["229"] = row["228"];
                    row["228"] = @"60898";
                    break;
                case "off":
                    row["229"] = "";

                    row["228"] = @"60898";
                    break;
                case "custom":
                    row["229"] = @"";
                    row["228"] = "";
                    break;
            }

            wizardParameter = IntLayer.WizardParameters(CertificateDefinition).GetById(230);
            if (!row.Table.Columns.Contains(wizardParameter.Id.ToString())) row.Table.Columns.Add(wizardParameter.Id.ToString());
            // Fills 230 from the row2 items with ParameterId 28 that have a non-empty value, only
            // when the column has no value yet.
            if (string.IsNullOrEmpty(row[wizardParameter.Id.ToString()].ToString()))
            {
                var rowDataManual28 = row2.Where(x =>
                    x.ParameterId.GetValueOrDefault() == 28 && x.ParameterNameValuePair?.Value != "");

                ReportUtils.AddRowParameterValue(row, wizardParameter, rowDataManual28);
            }

            if (!row.Table.Columns.Contains( "248")) row.Table.Columns.Add("248");
            // Parameter 248 is addressed by the literal column name here. All values read from
            // sources 11–14 with second argument 15 are passed on unfiltered.
            if (string.IsNullOrEmpty(row["248"].ToString()))
            {
                row3.Clear();
                row3.AddRange(viewdata.GetRowDataValueObject(11, 15, null));
                row3.AddRange(viewdata.GetRowDataValueObject(12, 15, null));
                row3.AddRange(viewdata.GetRowDataValueObject(13, 15, null));
                row3.AddRange(viewdata.GetRowDataValueObject(14, 15, null));

                ReportUtils.AddRowParameterValue(row, IntLayer.WizardParameters(CertificateDefinition).GetById(248),
                  row3);
            }

            wizardParameter = IntLayer.WizardParameters(CertificateDefinition).GetById(249);
            if (!row.Table.Columns.Contains(wizardParameter.Id.ToString()))
                row.Table.Columns.Add(wizardParameter.Id.ToString());

            if (string.IsNullOrEmpty(row[wizardParameter.Id.ToString()].ToString()))
            {
                row3.Clear();
                // The extra trailing argument 14 is passed to every read. Source 183 uses third
                // argument 261, while the others use 205.
                row3.AddRange(viewdata.GetRowDataValueObject(15, null, 205,
                    null, null, 14));
                row3.AddRange(viewdata.GetRowDataValueObject(16, null, 205,
                    null, null, 14));
                row3.AddRange(viewdata.GetRowDataValueObject(17, null, 205,
                    null, null, 14));
                row3.AddRange(viewdata.GetRowDataValueObject(183, null, 261,
                    null, null, 14));
                row3.AddRange(viewdata.GetRowDataValueObject(167, null, 205,
                    null, null, 14));
                row3.AddRange(viewdata.GetRowDataValueObject(37, null, 205,
                    null, null, 14));
                row3.AddRange(viewdata.GetRowDataValueObject(65, null, 205,
                    null, null, 14));
                row3.AddRange(viewdata.GetRowDataValueObject(168, null, 205,
                    null, null, 14));

                // Only items with LimitId 14 and a non-empty LimitValue reach AddWorstLimitValue,
                // which writes a limit value rather than a measured result.
                ReportUtils.AddWorstLimitValue(row, wizardParameter, 
                  row3.Where(x => x.LimitId.GetValueOrDefault() == 14 && x.LimitValue != ""));
            }

            // Unlike 248 and 249, parameter 250 has no empty-check, so any value already in its
            // column is handed to AddRowParameterValue again on each call.
            row3.Clear();
            row3.AddRange(viewdata.GetRowDataValueObject(4,
                4, null));
            row3.AddRange(viewdata.GetRowDataValueObject(171,
                4, null));
            row3.AddRange(viewdata.GetRowDataValueObject(121,
                4, null));

            ReportUtils.AddRowParameterValue(row, IntLayer.WizardParameters(CertificateDefinition).GetById(250),
              row3);

        }
        #endregion
        #region Constructors and Destructors

        /// <summary>
        /// Binds the class to certificate definition 59. All IntLayer.WizardParameters lookups in
        /// the other methods depend on this, and the caption is copied from that definition. Also
        /// sets the display group, the text-position flag, a light grey edit background and
        /// multi-language support.
        /// </summary>
        public EICRL_18th()
        {
            CertificateDefinition = IntLayer.Certificates.GetById(59);
            CertificateName = MAssembly.GetAssemblyName(GetType());
            CertificateCaption = CertificateDefinition.Caption;
            CertificateGroup = "IET Reports";
            IsTextPositionConsider = true;
            EditControlBackColor = Color.FromArgb(240, 240, 240);
            certificateOwnerLink = "http://electrical.theiet.org/wiring-regulations/forms/";
            IsMultiLanguageSupported = true;
        }
        #endregion

        /// <summary>
        /// Builds the page list by wizardObject.ObjectID. Object 2 gets six page types in a fixed
        /// order plus the optional seventh page, object 11 gets only the optional seventh page, and
        /// object 1 and any other ID get an empty list. Pages appear in the list in the order they
        /// are added.
        /// </summary>
        public override BindingList<ReportPageInfo> GetWizardPageAndData(IWizardObject wizardObject, ReportInfoHolder reportInfoHolder)
        {

            var pages = new BindingList<ReportPageInfo>();


            // Local function that captures pages and wizardObject. It adds the EICRL_A3_7C page
            // only when the object holds at least one wizard table, so an object without tables
            // gets no such page.
            void createPage7()
            {
                if (wizardObject.WizardObjectData.WizardTables.Count > 0)
                    pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(EICRL_A3_7C)));

            }
            switch (wizardObject.ObjectID)
            {

                case 2:
                    pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(EICRL_A3_1)));
                    pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(EICRL_A3_2)));
                    pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(EICRL_A3_3)));
                    pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(EICRL_A3_4)));
                    pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(EICRL_A3_5)));
                    pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(EICRL_A3_6)));
                    createPage7();
                    break;

                case 11:
                    createPage7();
                    break;
                case 1:
                    break;
            }

            return pages;
        }
    }
}
