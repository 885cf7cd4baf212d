using System;
using System.Collections.Generic;
using System.Linq;
using WData;
using Manager.Database.GUIDataHelper;
using Reports.Interfaces;
using InterLayer.Core;
using WData.Interfaces;
using Reports.Helper;
using InterLayer.InterLayer;

namespace Reports.GALRALIO.JalvaBex
{
    partial class JalvaBex
    {

        protected override void addResultsToStoredDataCollection(WData.WizardStructureObject objekt, Manager.Database.GUIDataHelper.RecursiveTreeViewData data)
        {
            WData.StoredData storedData = null;
            InterLayer.Wizard.WizardParameters.WizardParameter wizardParameter = null;
            List<WData.RowDataValueObject> resultValues = new List<WData.RowDataValueObject>();

            if (data.iTVD.ObjectID == 2)
            {
                //nuklid
                resultValues.Clear();
                resultValues.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 15, null, 34, 205));
                resultValues.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 16, null, 34, 205));
                resultValues.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 65, null, 34, 205));

                resultValues.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 110, null, 271, 261));
                resultValues.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 111, null, 271, 261));
                resultValues.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 112, null, 271, 261));


                resultValues.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 183, null, 271, 261));
                if (resultValues.Count > 0)
                {
                    storedData = new WData.StoredData(
                    (int)WizardParameters.NuclBelowLimit,
                    WData.WizardDataHelper.CompareResults(resultValues, new Manager.Database.Rules.BelowLimitStatusRule()).ResultValue);
                    objekt.WizardObjectData.WizardStoredData.Add(storedData);

                    storedData = new WData.StoredData(
                    (int)WizardParameters.NuclAboveLimit,
                    WData.WizardDataHelper.CompareResults(resultValues, new Manager.Database.Rules.AboveLimitStatusRule()).ResultValue);
                    objekt.WizardObjectData.WizardStoredData.Add(storedData);
                }

                //Granica detekcije
                resultValues.Clear();
                resultValues.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 7, 152, 21));
                resultValues.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 94, 152, 253));
                resultValues.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 111, 152, 253));
                resultValues.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 112, 152, 253));
                resultValues.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 183, 152, 253));
                if (resultValues.Count > 0)
                {
                    storedData = new WData.StoredData(
                    (int)WizardParameters.gkBelowLimit,
                    WData.WizardDataHelper.CompareResults(resultValues, new Manager.Database.Rules.BelowLimitStatusRule()).ResultValue);

                    objekt.WizardObjectData.WizardStoredData.Add(storedData);
                }

                //Masena koncentracija 
                resultValues.Clear();
                resultValues.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 4, null, 9));
                resultValues.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 171, null, 11));
                resultValues.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 171, null, 12));
                resultValues.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 171, null, 13));
                if (resultValues.Count > 0)
                {
                    storedData = new WData.StoredData(
                    (int)WizardParameters.MkMaxResult,
                    WData.WizardDataHelper.CompareResults(resultValues, new Manager.Database.Rules.AboveLimitStatusRule()).ResultValue);
                    objekt.WizardObjectData.WizardStoredData.Add(storedData);
                }

                //kalibracijski_faktori za ove vrijednosti
                wizardParameter = IntLayer.WizardParameters(CertificateDefinition).GetById((int)WizardParameters.KalibracijskiMin);
                WData.StoredData CalibrationValueMin = objekt.WizardObjectData.WizardStoredData.FirstOrDefault(x => x.WizardParameterId == (int)WizardParameters.KalibracijskiMin);
                WData.StoredData CalibrationValueMax = objekt.WizardObjectData.WizardStoredData.FirstOrDefault(x => x.WizardParameterId == (int)WizardParameters.KalibracijskiMax);
                string s_Interval_facts = "";
                if (CalibrationValueMin != null && !string.IsNullOrEmpty(CalibrationValueMin.Value))
                {
                    s_Interval_facts = WData.DataConverter.ConvertStoredValue(wizardParameter, CalibrationValueMin.Value).ToString();
                }
                if (CalibrationValueMax != null && !string.IsNullOrEmpty(CalibrationValueMax.Value))
                {
                    if (s_Interval_facts == "")
                        s_Interval_facts = CalibrationValueMax.Value.ToString();
                    else
                        s_Interval_facts = s_Interval_facts + " / " + CalibrationValueMax.Value.ToString();
                }
                if (!string.IsNullOrEmpty(s_Interval_facts))
                    objekt.WizardObjectData.WizardStoredData.Add(new WData.StoredData(
                        (int)WizardParameters.KalibracijskiFaktori,
                        s_Interval_facts));



            }
        }

        protected override void fillStructureObjectWithResults(System.Data.DataRow row, Manager.Database.GUIDataHelper.RecursiveTreeViewData viewdata)
        {
            InterLayer.Wizard.WizardParameters.WizardParameter wizardParameter = null;
            InterLayer.Wizard.WizardParameters.WizardParameter wizardParameter2 = null;
            List<WData.RowDataValueObject> tempResultsByRule = new List<WData.RowDataValueObject>();
            List<WData.RowDataValueObject> tempUniqueRowVariables = new List<WData.RowDataValueObject>();

            tempResultsByRule.Clear();
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 7, 152, 21));
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 94, 152, 253));
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 111, 152, 253));
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 112, 152, 253));
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 183, 152, 253));
            Reports.ReportUtils.AddWorstResult(row, IntLayer.WizardParameters(CertificateDefinition).GetById((int)WizardParameters.supplementarIndicatorAtTheDetectionLimitResult), tempResultsByRule);

            tempUniqueRowVariables.Clear();
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 15, 108, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 16, 108, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 65, 108, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 18, 108, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 17, 108, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 35, 108, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 110, 108, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 111, 108, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 112, 108, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 113, 108, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 183, 108, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 15, 28, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 16, 28, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 65, 28, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 18, 28, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 17, 28, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 35, 28, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 110, 28, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 111, 28, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 112, 28, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 113, 28, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 183, 28, null));

            wizardParameter = IntLayer.WizardParameters(CertificateDefinition).GetById((int)WizardParameters.sampleTakenFirstElement);
            if (!row.Table.Columns.Contains(wizardParameter.Id.ToString()))
                row.Table.Columns.Add(wizardParameter.Id.ToString());

            if (String.IsNullOrEmpty(row[wizardParameter.Id.ToString()].ToString()))
                Reports.ReportUtils.AddRowParameterValue(row, wizardParameter, tempUniqueRowVariables.Where(x => x.ParameterId == 108 &&
                                                                          x.ParameterNameValuePair?.Value != ""));

            wizardParameter = IntLayer.WizardParameters(CertificateDefinition).GetById((int)WizardParameters.sampleTakenSecondElement);
            if (!row.Table.Columns.Contains(wizardParameter.Id.ToString()))
                row.Table.Columns.Add(wizardParameter.Id.ToString());

            if (String.IsNullOrEmpty(row[wizardParameter.Id.ToString()].ToString()))
                Reports.ReportUtils.AddRowParameterValue(row, wizardParameter, tempUniqueRowVariables.Where(x => x.ParameterId == 28 &&
                                                                          x.ParameterNameValuePair?.Value != ""));

            tempResultsByRule.Clear();
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 15, null, 34, 205));
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 16, null, 34, 205));
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 65, null, 34, 205));
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 110, null, 271, 261));
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 111, null, 271, 261));
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 112, null, 271, 261));
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 183, null, 271, 261));
            Reports.ReportUtils.AddMaxResult(row, IntLayer.WizardParameters(CertificateDefinition).GetById((int)WizardParameters.NuclideMaxCalculationDate), tempResultsByRule);

            tempResultsByRule.Clear();
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 15, null, 34, 205));
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 16, null, 34, 205));
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 65, null, 34, 205));
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 110, null, 271, 261));
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 111, null, 271, 261));
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 112, null, 271, 261));
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 183, null, 271, 261));
            Reports.ReportUtils.AddMinResult(row, IntLayer.WizardParameters(CertificateDefinition).GetById((int)WizardParameters.NuclideMinCalculationDate), tempResultsByRule);

            tempResultsByRule.Clear();
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 4, null, 9));
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 11));
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 12));
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 13));
            Reports.ReportUtils.AddWorstResult(row, IntLayer.WizardParameters(CertificateDefinition).GetById((int)WizardParameters.RemarkAnalysisOfTheSourceMixtureDate), tempResultsByRule);

            tempUniqueRowVariables.Clear();
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 11, 20, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 12, 20, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 13, 20, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 14, 20, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 110, 20, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 183, 20, null));


            wizardParameter = IntLayer.WizardParameters(CertificateDefinition).GetById((int)WizardParameters.sampleTakenDateTime);
            if (!row.Table.Columns.Contains(wizardParameter.Id.ToString()))
                row.Table.Columns.Add(wizardParameter.Id.ToString());
            wizardParameter2 = IntLayer.WizardParameters(CertificateDefinition).GetById((int)WizardParameters.DatePreselectedForTesting);

            if (row.Table.Columns.Contains(wizardParameter2.Id.ToString()) && !string.IsNullOrEmpty(row[wizardParameter2.Id.ToString()].ToString()))
                Reports.ReportUtils.AddRowParameterValueWithAddText(row, wizardParameter, tempUniqueRowVariables.Where(x => x.ParameterId == 20 &&
                                                                      x.ParameterNameValuePair?.Value != ""), row[wizardParameter2.Id.ToString()].ToString() + " / ");
            else
                Reports.ReportUtils.AddRowParameterValueWithAddText(row, wizardParameter, tempUniqueRowVariables.Where(x => x.ParameterId == 20 &&
                                                                          x.ParameterNameValuePair?.Value != ""), "-- / ");

            tempUniqueRowVariables.Clear();
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 11, 15, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 12, 15, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 13, 15, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 14, 15, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 110, 15, null));
            tempUniqueRowVariables.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 183, 15, null));


            wizardParameter = IntLayer.WizardParameters(CertificateDefinition).GetById((int)WizardParameters.DateSampleAereation);
            if (!row.Table.Columns.Contains(wizardParameter.Id.ToString()))
                row.Table.Columns.Add(wizardParameter.Id.ToString());

            if (String.IsNullOrEmpty(row[wizardParameter.Id.ToString()].ToString()))
                Reports.ReportUtils.AddRowParameterValue(row, wizardParameter, tempUniqueRowVariables.Where(x => x.ParameterId == 15 &&
                                                                          x.ParameterNameValuePair?.Value != ""));

            tempResultsByRule.Clear();
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 12, 19, 28));
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 116));
            tempResultsByRule.AddRange(WData.WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 117));
            Reports.ReportUtils.AddWorstResult(row, IntLayer.WizardParameters(CertificateDefinition).GetById(198), tempResultsByRule.Where(x => x.ResultId == 116 ||
                                                                          x.ResultId == 117 ||
                                                                          x.ParameterNameValuePair?.Value == "1"));

            wizardParameter = IntLayer.WizardParameters(CertificateDefinition).GetById(186);
            if (!row.Table.Columns.Contains(wizardParameter.Id.ToString()))
                row.Table.Columns.Add(wizardParameter.Id.ToString());

            row[wizardParameter.Id.ToString()] = WData.DataConverter.ConvertStoredValue(wizardParameter, row.Table.Rows.Count);
        }

    }
}
