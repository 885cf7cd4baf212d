/*
 * Builds the ELOT HD384 certificate report on top of Grk_ZVEH. The constructor binds the report to
 * certificate definition 28 and registers which page types can be inserted, and
 * GetWizardPageAndData lays out the page sequence. The three overrides turn wizard measurement
 * data into DataRow cells and stored results. fillWizardRowDataWithAddParam and
 * fillStructureObjectWithResults both write into a row whose columns are named by wizard parameter
 * Id, adding a missing column before writing to it. addResultsToStoredDataCollection gathers
 * results per tree view object and appends them to the wizard object's stored data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;
using Manager.Database.Rules;
using Manager.Util;
using Reports.Greek_TALTAVEL;
using Reports.Helper;
using WData;
using Reports.Interfaces;
using WData.Interfaces;

using InterLayer;
using InterLayer.Wizard.WizardParameters;
using InterLayer.Certificates;
using InterLayer.Core;

using ResourceDealer.Properties;
using System.Xml.Linq;

namespace Reports.TALVATEC.IEC_HD_60364_6
{
  public class Greek_ELOT_HD384 : Grk_ZVEH
  {

    public Greek_ELOT_HD384()
    {
      // Certificate definition 28 also supplies wizard parameter 55 in
      // addResultsToStoredDataCollection and the parameter set read in
      // fillStructureObjectWithResults, so both depend on this assignment.
      CertificateDefinition = InterLayer.InterLayer.IntLayer.Certificates.GetById(28);
      // GetType() returns the runtime type, so a derived class reports the name of its own
      // assembly rather than this one.
      CertificateName = Manager.Util.MAssembly.GetAssemblyName(this.GetType());
      CertificateCaption = " ELOT HD384";
      CertificateGroup = ResourceDealer.Properties.Resources.CertificateGroup;
      IsPreprintedReady = false;
      IsAddLogoReady = false;
      EditControlBackColor = Color.Transparent;
      IsTextPositionConsider = true;

      IsMultiLanguageSupported = true;

      IsAddPageReady = true;
      AddPagesList = new List<InsertedPageTypePair>();
      // Two insertion pairs are registered, one starting from page type 3 and one from page type
      // 4. Both are paired with page type 4, the repeatable page that GetWizardPageAndData appends
      // after page 3.
      AddPagesList.Add(new InsertedPageTypePair(typeof(Greek_ELOT_HD384_3), typeof(Greek_ELOT_HD384_4)));
      AddPagesList.Add(new InsertedPageTypePair(typeof(Greek_ELOT_HD384_4), typeof(Greek_ELOT_HD384_4)));
    }
    public override BindingList<ReportPageInfo> GetWizardPageAndData(IWizardObject wizardObject, ReportInfoHolder reportInfoHolder)
    {
      BindingList<ReportPageInfo> wizardPageList = new BindingList<ReportPageInfo>();

      // Only the wizard object with ObjectID 1 gets pages; for any other object the returned list
      // is empty.
      if (wizardObject.ObjectID == 1)
      {
        //STANDARTSEITE Erste Seite
        ReportPageInfo p = new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(Greek_ELOT_HD384_1));
        // Page 1 is always first, and page 2 is added at most once, only when page 1 reports a
        // continuation.
        wizardPageList.Add(p);

        //STANDARTSEITE die folgende Seite ist eine Wiederholungsseite.
        if (p.CalculateContinuousPage())
          wizardPageList.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(Greek_ELOT_HD384_2)));

        //STANDARTSEITE Einleitungsseite
        ReportPageInfo pi = new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(Greek_ELOT_HD384_3));
        wizardPageList.Add(pi);

        //STANDARTSEITE die folgende Seite ist eine Wiederholungsseite.
        if (pi.CalculateContinuousPage())
        {
          // Each page 4 is created with the list built so far, so a later page 4 is given a list
          // that already holds the earlier page 4 instances.
          ReportPageInfo pii = new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(Greek_ELOT_HD384_4), wizardPageList);
          wizardPageList.Add(pii);
          // The counter starts at 2 because one page 4 is already in the list, and each pass asks
          // the newest page about continuation number i. If the calls with 2 and 3 return true and
          // the call with 4 returns false, three page 4 instances end up in the list.
          Int16 i = 2;
          while (pii.CalculateContinuousPage(i))
          {
            i += 1;
            pii = new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(Greek_ELOT_HD384_4), wizardPageList);
            wizardPageList.Add(pii);
          };

        }

        //STANDARTSEITE Seite nach der Prüfung
        ReportPageInfo pa = new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(Greek_ELOT_HD384_5));
        // Page 5 is always last, after any page 4 repetitions.
        wizardPageList.Add(pa);


      } // Wizard Page and Data 

      return wizardPageList;
    }

    protected override void fillWizardRowDataWithAddParam(WizardParameter wizardParameter, DataRow row, object propertyValue, ITreeViewData treeViewData)
    {
      // The column is created before anything else, so for parameter 70 it exists even when the
      // method returns without writing a value.
      if (!row.Table.Columns.Contains(wizardParameter.Id.ToString()))
        row.Table.Columns.Add(wizardParameter.Id.ToString());

      if (wizardParameter.Id == 70)
      {
        const int additionPropParamId = 113;
        // Takes the first Parameter element under the tree view element's Parameters child whose
        // Id attribute is "113", and uses its Value child as the added text.
        var element = treeViewData.Element.Element(MStructure.Parameters.StringValue)
          .Descendants(MStructure.Parameter.StringValue)
          .FirstOrDefault(p => p.Attribute(MStructure.Id.StringValue).Value.Equals(additionPropParamId.ToString()));

        string additionalProperty = element.Element(MStructure.Value.StringValue).Value.ToString();
        // Both sides of & are evaluated. When both the added text and the converted value are
        // empty, the cell is left unchanged.
        if (string.IsNullOrEmpty(additionalProperty) & string.IsNullOrEmpty(DataConverter.ConvertStoredValue(wizardParameter, propertyValue).ToString()))
          return;
        else
        {
          if (string.IsNullOrEmpty(additionalProperty))
            additionalProperty = "--";
          // For example, a converted value "B16" with an empty added text gives "B16/--", and an
          // empty value with added text "X" gives "--/X".
          if (!string.IsNullOrEmpty(DataConverter.ConvertStoredValue(wizardParameter, propertyValue).ToString()))
            row[wizardParameter.Id.ToString()] = DataConverter.ConvertStoredValue(wizardParameter, propertyValue) + "/" + additionalProperty;
          else
            row[wizardParameter.Id.ToString()] = "--" + "/" + additionalProperty;
          return;
        }


      }
      // Every parameter other than 70 gets its converted value stored as it is.
      row[wizardParameter.Id.ToString()] = DataConverter.ConvertStoredValue(wizardParameter, propertyValue);
    }

    protected override void addResultsToStoredDataCollection(IWizardObject objekt, RecursiveTreeViewData data)
    {
      StoredData data2 = null;
      List<RowDataValueObject> list = new List<RowDataValueObject>();
      int num = 0;

      // Only tree view objects with ObjectID 15, 19, 29 or 30 add anything. ObjectID 2, and any ID
      // not listed, returns without a change.
      switch (data.iTVD.ObjectID)
      {
        case 2:
          list.Clear();
          return;
        case 15:
          list.Clear();
          num = 56;
          // Objects 15, 19 and 29 each gather the entries requested with 7 and 166 (both with 21).
          // They pass these entries to AddPFStatusToWizardObject with their own number: 56, 57 and
          // 59 respectively.
          list.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
          list.AddRange(WizardDataHelper.GetRowDataValueObject(data, 166, null, 21, objekt.Instruments));
          data2 = Reports.ReportUtils.AddPFStatusToWizardObject(objekt, data2, list, num);
          return;
        case 19:
          list.Clear();
          num = 57;
          list.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
          list.AddRange(WizardDataHelper.GetRowDataValueObject(data, 166, null, 21, objekt.Instruments));
          data2 = Reports.ReportUtils.AddPFStatusToWizardObject(objekt, data2,  list, num);
          return;
        case 29:
          list.Clear();
          num = 59;
          list.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21, objekt.Instruments));
          list.AddRange(WizardDataHelper.GetRowDataValueObject(data, 166, null, 21, objekt.Instruments));
          data2 = Reports.ReportUtils.AddPFStatusToWizardObject(objekt, data2, list, num);
          return;
        case 30:
        
          list.Clear();
          list.AddRange(WizardDataHelper.GetRowDataValueObject(data, 15, null, 205, objekt.Instruments));
          list.AddRange(WizardDataHelper.GetRowDataValueObject(data, 16, null, 205, objekt.Instruments));
          list.AddRange(WizardDataHelper.GetRowDataValueObject(data, 65, null, 205, objekt.Instruments));
          list.AddRange(WizardDataHelper.GetRowDataValueObject(data, 20, null, 43, objekt.Instruments));
          list.AddRange(WizardDataHelper.GetRowDataValueObject(data, 21, null, 42, objekt.Instruments));
          list.AddRange(WizardDataHelper.GetRowDataValueObject(data, 22, null, 43, objekt.Instruments));
          list.AddRange(WizardDataHelper.GetRowDataValueObject(data, 168, null, 205, objekt.Instruments));
          list.AddRange(WizardDataHelper.GetRowDataValueObject(data, 110, null, 261, objekt.Instruments));
          list.AddRange(WizardDataHelper.GetRowDataValueObject(data, 111, null, 261, objekt.Instruments));
          list.AddRange(WizardDataHelper.GetRowDataValueObject(data, 112, null, 261, objekt.Instruments));
          list.AddRange(WizardDataHelper.GetRowDataValueObject(data, 183, null, 261, objekt.Instruments));
          // A result for parameter 55 is stored only when at least one entry was found; with none,
          // the stored data is left as it was.
          if (list.Count > 0)
          {
            WizardParameter wizardParameter = CertificateDefinition.WizardParameters.GetById(55);
            // CompareResults applies BelowLimitStatusRule across all gathered entries. Its
            // ResultValue is converted through parameter 55 into text, and that text is stored
            // under parameter 55's Id.
            string text = DataConverter.ConvertStoredValue(wizardParameter, WizardDataHelper.CompareResults(list, new BelowLimitStatusRule()).ResultValue).ToString();
            data2 = new StoredData(wizardParameter.Id, text);
            objekt.WizardObjectData.WizardStoredData.Add(data2);
          }
          return;

      }
    }

    protected override void fillStructureObjectWithResults(DataRow row, RecursiveTreeViewData viewdata, Instruments listInstr)
    {
      WizardParameter wizardParameter10 = null;
      WizardParameter wizardParameter11 = null;
      List<RowDataValueObject> list = new List<RowDataValueObject>();
      List<RowDataValueObject> list2 = new List<RowDataValueObject>();
      // Every GetById call below reads from this parameter set, which belongs to the certificate
      // definition assigned in the constructor.
      WizardParameters wizardParameters = InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition);

      //Worst case result for ordinary instruments: 
      list.Clear();
      list.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 4, null, 9, listInstr));
      list.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 11, listInstr));
      list.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 12, listInstr));
      list.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 171, null, 13, listInstr));
      // The worst of these four requests becomes the cell for parameter 67.
      ReportUtils.AddWorstResult(row, wizardParameters.GetById(67), list);

      list2.Clear();
      // list2 gathers the entries asked for with 108, 28 and 29 across thirteen request ids. The
      // next two blocks each keep only entries whose ParameterId matches and whose pair value is
      // not "". An entry with a null pair also passes, because null differs from "".
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 15, 108, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 16, 108, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 65, 108, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 18, 108, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 17, 108, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 35, 108, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, 108, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 111, 108, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 112, 108, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 113, 108, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, 108, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 167, 108, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 168, 108, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 15, 28, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 16, 28, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 65, 28, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 18, 28, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 17, 28, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 35, 28, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, 28, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 111, 28, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 112, 28, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 113, 28, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, 28, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 167, 28, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 168, 28, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 15, 29, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 16, 29, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 65, 29, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 18, 29, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 17, 29, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 35, 29, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, 29, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 111, 29, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 112, 29, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 113, 29, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, 29, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 167, 29, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 168, 29, null, listInstr));

      //Zählerdaten 1 des Prüfgerätes
      wizardParameter10 = wizardParameters.GetById(68);
      if (!row.Table.Columns.Contains(wizardParameter10.Id.ToString()))
        row.Table.Columns.Add(wizardParameter10.Id.ToString());
      // The cell is filled only when it is empty, so a value already in the row is kept.
      if (string.IsNullOrEmpty(row[wizardParameter10.Id.ToString()].ToString()))
        ReportUtils.AddRowParameterValue(row, wizardParameter10, list2.Where(x => x.ParameterId == 108 & x.ParameterNameValuePair?.Value != ""));

      //Identifikationsnummer des Prüfgerätes
      wizardParameter10 = wizardParameters.GetById(69);
      if (!row.Table.Columns.Contains(wizardParameter10.Id.ToString()))
        row.Table.Columns.Add(wizardParameter10.Id.ToString());
      // This is the same fill-if-empty step as for parameter 68, but it draws on the entries with
      // ParameterId 28.
      if (string.IsNullOrEmpty(row[wizardParameter10.Id.ToString()].ToString()))
        ReportUtils.AddRowParameterValue(row, wizardParameter10, list2.Where(x => x.ParameterId == 28 & x.ParameterNameValuePair?.Value != ""));


      //Worst Case Hauptschluss-Widerstand für Stromstärke 2xIN
      list.Clear();
      list.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 15, null, 205, listInstr));
      list.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 16, null, 205, listInstr));
      list.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 65, null, 205, listInstr));
      list.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, null, 261, listInstr));
      list.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 111, null, 261, listInstr));
      list.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 112, null, 261, listInstr));
      list.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, null, 261, listInstr));
      list.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 168, null, 205, listInstr));
      // The worst of these eight requests becomes the cell for parameter 74.
      ReportUtils.AddWorstResult(row, wizardParameters.GetById(74), list);

      // Only when entries were found is column "74" re-read as a StoredValue and written back as
      // text in the current culture. With an empty list, the cell keeps whatever AddWorstResult
      // left.
      if (list.Count != 0)
      {
        if (!row.Table.Columns.Contains("74"))
          row.Table.Columns.Add("74");
        row["74"] = new StoredValue(row["74"].ToString()).ToString(CultureInfo.CurrentCulture, true);
      }

      //Messresultat Isolationswiderstand des gesamten Systems Hauptstromkreis
      wizardParameter11 = wizardParameters.GetById(73);
      // This rewrite only affects a value already in column 73, because the worst result for 73 is
      // added further down. It writes the cell's string form back into the cell.
      if (row.Table.Columns.Contains(wizardParameter11.Id.ToString()))
        if (!string.IsNullOrEmpty(row[wizardParameter11.Id.ToString()].ToString()))
          row[wizardParameter11.Id.ToString()] = row[wizardParameter11.Id.ToString()].ToString();

      //Einrichtung der Neutralleiter als Hilfserde
      list2.Clear();
      // list2 is reused: after clearing it, it is refilled with six requests asked for with 20,
      // and the parameter 70 block below filters them by ParameterId 20.
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 11, 20, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, 20, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 13, 20, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, 20, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, 20, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, 20, null, listInstr));
      wizardParameter10 = wizardParameters.GetById(70);
      if (!row.Table.Columns.Contains(wizardParameter10.Id.ToString()))
        row.Table.Columns.Add(wizardParameter10.Id.ToString());

      WizardParameter wizardParameter32 = wizardParameters.GetById(263);
      WizardParameter wizardParameter33 = wizardParameters.GetById(264);
      // Parameter 70 uses the same "a/b" layout as fillWizardRowDataWithAddParam. When column 264
      // holds a value, the text comes from columns 263 and 264 alone, so 263 = "B16" and 264 = "X"
      // gives "B16/X". Otherwise the value-20 entries of list2 are added with "263/" or "--/" as the
      // added text, and the value of 264 is not used. Unlike parameters 68, 69 and 71, the cell is
      // not checked for emptiness first.
      if (row.Table.Columns.Contains(wizardParameter33.Id.ToString()))
      {
        // The ?. operator guards against a null cell, and a DBNull cell yields an empty string
        // from ToString(), so a DBNull cell counts as empty here.
        if (!string.IsNullOrEmpty(row[wizardParameter33.Id.ToString()]?.ToString()))
        {
          if (row.Table.Columns.Contains(wizardParameter32.Id.ToString()))
          {
            if (!string.IsNullOrEmpty(row[wizardParameter32.Id.ToString()]?.ToString()))
              row[wizardParameter10.Id.ToString()] = string.Format("{0}/{1}", row[wizardParameter32.Id.ToString()], row[wizardParameter33.Id.ToString()]);
            else
              row[wizardParameter10.Id.ToString()] = string.Format("--/{0}", row[wizardParameter33.Id.ToString()]);
          }
          else
            row[wizardParameter10.Id.ToString()] = string.Format("--/{0}", row[wizardParameter33.Id.ToString()]);
        }
        else
        {
          if (row.Table.Columns.Contains(wizardParameter32.Id.ToString()))
          {
            if (!string.IsNullOrEmpty(row[wizardParameter32.Id.ToString()]?.ToString()))
              ReportUtils.AddRowParameterValueWithAddText(row, wizardParameter10, list2.Where(x => x.ParameterId == 20 & x.ParameterNameValuePair?.Value != ""), (row[wizardParameter32.Id.ToString()].ToString() + "/"));
            else
              ReportUtils.AddRowParameterValueWithAddText(row, wizardParameter10, list2.Where(x => x.ParameterId == 20 & x.ParameterNameValuePair?.Value != ""), "--/");
          }
          else
            ReportUtils.AddRowParameterValueWithAddText(row, wizardParameter10, list2.Where(x => x.ParameterId == 20 & x.ParameterNameValuePair?.Value != ""), "--/");
        }
      }
      else
      {
        // Without a column for 264, the outcome is the same as the empty-264 branch above: the
        // filtered entries get either the 263 text plus a slash or "--/" as added text.
        if (row.Table.Columns.Contains(wizardParameter32.Id.ToString()))
        {
          if (!string.IsNullOrEmpty(row[wizardParameter32.Id.ToString()]?.ToString()))
            ReportUtils.AddRowParameterValueWithAddText(row, wizardParameter10, list2.Where(x => x.ParameterId == 20 & x.ParameterNameValuePair?.Value != ""), (row[wizardParameter32.Id.ToString()].ToString() + "/"));
          else
            ReportUtils.AddRowParameterValueWithAddText(row, wizardParameter10, list2.Where(x => x.ParameterId == 20 & x.ParameterNameValuePair?.Value != ""), "--/");
        }
        else
          ReportUtils.AddRowParameterValueWithAddText(row, wizardParameter10, list2.Where(x => x.ParameterId == 20 & x.ParameterNameValuePair?.Value != ""), "--/");
      }


      list2.Clear();
      // list2 is cleared again and filled with the entries asked for with 15, which feed parameter
      // 71.
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 11, 15, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, 15, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 13, 15, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, 15, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, 15, null, listInstr));
      list2.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, 15, null, listInstr));
      wizardParameter10 = wizardParameters.GetById(71);

      if (!row.Table.Columns.Contains(wizardParameter10.Id.ToString()))
        row.Table.Columns.Add(wizardParameter10.Id.ToString());

      // As with 68 and 69, the cell is filled only when it is empty.
      if (string.IsNullOrEmpty(row[wizardParameter10.Id.ToString()].ToString()))
        ReportUtils.AddRowParameterValue(row, wizardParameter10, list2.Where(x => x.ParameterId == 15 & x.ParameterNameValuePair?.Value != ""));

      //Schutz von Personen Widerstandsmessung des Schutzleitersystems Worst Case ermitteln
      list.Clear();
      list.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 13, null, 31, listInstr));
      list.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 124, listInstr));
      list.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 125, listInstr));
      // The worst of these three protective conductor requests becomes the cell for parameter 72.
      ReportUtils.AddWorstResult(row, wizardParameters.GetById(72), list);

      //Schleifenimpedanzmessung Worst Case ermitteln
      list.Clear();
      list.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 11, null, 114, listInstr));
      list.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, null, 114, listInstr));
      list.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 13, null, 114, listInstr));
      list.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, null, 114, listInstr));
      list.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 110, null, 114, listInstr));
      list.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 183, null, 114, listInstr));
      // The worst of these six requests becomes the cell for parameter 73. This runs after the
      // string rewrite of column 73 above.
      ReportUtils.AddWorstResult(row, wizardParameters.GetById(73), list);

      wizardParameter10 = wizardParameters.GetById(161);
      if (!row.Table.Columns.Contains(wizardParameter10.Id.ToString()))
        row.Table.Columns.Add(wizardParameter10.Id.ToString());
      // Parameter 161 gets the number of rows the table holds at this call, so its value depends
      // on how many rows were added before this row is filled.
      row[wizardParameter10.Id.ToString()] = DataConverter.ConvertStoredValue(wizardParameter10, row.Table.Rows.Count);
    }

  }
}
