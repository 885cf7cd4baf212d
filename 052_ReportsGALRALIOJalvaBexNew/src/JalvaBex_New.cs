/*
 * Builds the JalvaBex certificate report by walking a tree of visible structure objects and
 * turning their test results into stored wizard values. The constructor binds the report to
 * certificate definition 62 and sets its display flags, and GetWizardPageAndData returns the
 * single wizard page for top-level object 1. fillStructureCollection creates a page object at node
 * 1 and then recurses through the visible children. For each structure node it calls
 * addResultsToStoredDataCollection, choosing the order of recursion and result handling by the
 * node's object ID. That method gathers result rows, reduces them with a below-limit or
 * above-limit rule, and merges the outcome into the page object's shared stored-data list by max,
 * min or a custom comparison.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using InterLayer;
using WData;
using InterLayer.DBParameters.DataSets.StructureObjects;
using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.Util;
using InterLayer.Wizard.WizardParameters;
using InterLayer.Core;
using Manager.Database.Rules;
using InterLayer.Instruments;
using Manager;
using System.ComponentModel;
using Reports.Helper;
using Reports.Interfaces;
using Manager.Database.Interfaces;
using Manager.Database.ParameterSets;

namespace Reports.GALRALIO.JalvaBex_New
{
    /// <summary>
    /// Report class whose overrides of the GALRALIOClass hooks supply the page list and the mapping
    /// from structure tree to stored data.
    /// </summary>
    public class JalvaBex_New : GALRALIOClass
    {
        public JalvaBex_New()
            : base()
        {            
            // Definition 62 also supplies the wizard parameters (56, 57 and 90 to 93) that
            // addResultsToStoredDataCollection looks up by id, so changing it changes where every
            // result is stored.
            this.CertificateDefinition = InterLayer.InterLayer.IntLayer.Certificates.GetById(62);
            // The name is derived from this.GetType(), the runtime type, rather than from a fixed
            // string.
            this.CertificateName = Manager.Util.MAssembly.GetAssemblyName(this.GetType());
            this.CertificateCaption = " JalvaBex";
            this.CertificateGroup = ResourceDealer.Properties.Resources.CertificateGroup;
            this.IsPreprintedReady = false;
            this.IsAddLogoReady = true;
            this.EditControlBackColor = Color.FromArgb(240, 240, 240);
            this.IsTextPositionConsider = true;
            this.IsMultiLanguageSupported = true;
            this.GetCertificateCaptionFromMLRepFile = true;
        }

        /// <summary>
        /// Only object ID 1 gets a page, of type JalvaBex_New_1. Any other ID returns an empty
        /// list, never null.
        /// </summary>
        public override BindingList<ReportPageInfo> GetWizardPageAndData(WData.Interfaces.IWizardObject wizardObject, ReportInfoHolder reportInfoHolder)
        {
            BindingList<ReportPageInfo> pages = new BindingList<ReportPageInfo>();

            switch (wizardObject.ObjectID)
            {
                case 1:  // Certificate top level object  
                    pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(JalvaBex_New_1)));
                    break;
            }

            return pages;
        }

#region Structure <--> StoredData Mapping

        /// <summary>
        /// Recursive walk. pageObject is the page created at node 1 and passed down unchanged,
        /// because deeper calls start at non-1 nodes and skip the creation branch.
        /// </summary>
        protected override void fillStructureCollection(RecursiveTreeViewData recursiveData, WData.WizardStructureObject pageObject)
        {
            ITreeViewData iData = null;
            try
            {
                iData = recursiveData.iTVD;
                // Children is pointed at TvdVisibleChildren before the node's mask and parameters
                // are read.
                iData.Children = recursiveData.TvdVisibleChildren;
                if (iData.ObjectID == 1)
                {
                    var objekt = this.createObjektWizardStructureData(recursiveData);
                    this.wizard.WizardStructureObjectList.Add(objekt);
                    objekt.WizardData = this.wizard;

                    // Reassigning the parameter makes every later step in this call, including the
                    // recursion, write into the new object. The caller's own variable is
                    // unaffected because the reference is passed by value.
                    pageObject = objekt;

                    TreeViewDataMask tvdMask = new TreeViewDataMask(iData);
                    PropertyParameterCollection parameterCollection = tvdMask.GetParameterCollection();                    
                    // Example: captions "A" and "B" give "A/B". If parameter 66 is missing, ?.
                    // yields null, which concatenates as empty and gives "A/". The text is stored
                    // under wizard parameter 52.
                    string text = parameterCollection.FirstOrDefault(x => x.ParameterDefinition.Id == 65)?.ValueCaption + "/" + parameterCollection.FirstOrDefault(x => x.ParameterDefinition.Id == 66)?.ValueCaption;
                    pageObject.WizardObjectData.WizardStoredData.Add(new WData.StoredData(52, text));
                }



                // Only children flagged VisibleInReport are walked, so hidden children and their
                // subtrees add nothing.
                IEnumerable<RecursiveTreeViewData> visibleData = recursiveData.Children.Where(x => x.VisibleInReport);
                foreach (var childData in visibleData)   // Alle zu zeigenden Structureobjekte laufen
                {
                    iData = childData.iTVD;
                    iData.Children = childData.TvdVisibleChildren;

                    // TVDAutotest grandchildren are never handled as structure objects by the
                    // recursion, so their Children lists are set here instead.
                    foreach(var c in childData.Children)
                    {
                        if(c.iTVD.GetType() == typeof(TVDAutotest))
                        {
                            c.iTVD.Children = c.TvdVisibleChildren;
                        }
                    }

                    // Instruments are collected for every visible child, whatever its type, before
                    // the type check below.
                    pageObject.Instruments.AddRangeOrNone(childData.iTVD.GetInstrumentInfo());

                    TreeViewDataMask tvdMask = new TreeViewDataMask(iData);
                    // The comparison is on the exact type, so a subclass of TVDStructureObject
                    // does not match and, like any other node type, adds only instruments.
                    if (iData.GetType() == typeof(TVDStructureObject))
                    {                        
                        switch (iData.ObjectID)
                        {
                            // A nested ID 1 node adds nothing beyond its instruments. It neither
                            // starts a second page nor adds results.
                            case 1:
                                continue;

                            // For IDs 2 and 13 the descendants are processed first and this node's
                            // results are merged afterwards.
                            case 2:
                                this.fillStructureCollection(childData, pageObject);
                                this.addResultsToStoredDataCollection(pageObject, childData);
                                continue;

                            case 13:                                
                                this.fillStructureCollection(childData, pageObject);
                                this.addResultsToStoredDataCollection(pageObject, childData);
                                continue;

                            // IDs 15 to 28 add their own results but are not descended into, so
                            // their children contribute only the instruments already collected.
                            case 15:
                            case 16:
                            case 17:
                            case 18:
                            case 19:
                            case 20:
                            case 21:
                            case 22:
                            case 23:
                            case 24:
                            case 25:
                            case 26:
                            case 27:
                            case 28:
                                this.addResultsToStoredDataCollection(pageObject, childData);
                                continue;

                            // These IDs merge their own results before their descendants are
                            // processed, the reverse of IDs 2 and 13.
                            case 9:
                            case 10:
                            case 12:
                            case 46:
                            case 48:
                            case 50:
                            case 52:
                                this.addResultsToStoredDataCollection(pageObject, childData);
                                this.fillStructureCollection(childData, pageObject);
                                continue;
                        }
                        // Any other ID reaches this point: its properties are copied only when the
                        // element carries a StringValue, then its results are added, with no
                        // recursion.
                        if(iData.Element.Element(MStructure.Parameters.StringValue) != null)
                        {
                            PropertyParameterCollection cardPropertyCollection = ParameterHelper.getParameterCollection(new SelectedObject() { TvData = iData, ShownObjectDefinition = InterLayer.InterLayer.IntLayer.StructureObjects.GetById(iData.ObjectID) }, false);
                            this.addPropertiesToStoredDataCollection(pageObject.WizardObjectData.WizardStoredData, cardPropertyCollection);
                        }
                        this.addResultsToStoredDataCollection(pageObject, childData);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs an ID-specific section for ID 2 and another for IDs 12, 46, 48, 50, 52, 109 and
        /// 118, then two sections for every node. IDs such as 9, 10, 13 and 15 to 28 get only the
        /// common sections.
        /// </summary>
        protected override void addResultsToStoredDataCollection(WData.WizardStructureObject objekt, RecursiveTreeViewData data)
        {
            WData.StoredData newData = null; 
            WizardParameter wizardParameter = null;

            // One list is reused and cleared before each group, so rows from one group never mix
            // into the next.
            var rowData = new List<WData.RowDataValueObject>();
            switch (data.iTVD.ObjectID)
            {                
                case 2:
                    rowData.Clear();
                    //GrundeingabeKeimzahl / Distal
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 15, null, 34, 205));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 16, null, 34, 205));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 65, null, 34, 205));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 110, null, 271, 261));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 111, null, 271, 261));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 112, null, 271, 261));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 168, null, 34, 205));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 183, null, 271, 261));

                    // When none of the calls returns a row, nothing is written for parameter 56,
                    // and any value already stored from another node stays as it is.
                    if (rowData.Count > 0)
                    {
                        wizardParameter = this.CertificateDefinition.WizardParameters.GetById(56);
                        // CompareResults reduces the collected rows to one result under
                        // BelowLimitStatusRule, which is then converted to the stored format of
                        // parameter 56.
                        string resultValue = WData.DataConverter.ConvertStoredValue(wizardParameter, WData.WizardDataHelper.CompareResults(rowData, new BelowLimitStatusRule()).ResultValue);
                        newData = new WData.StoredData(wizardParameter.Id, resultValue);

                        // Merged with AddMaxValue, whereas the group for ID 12 and its peers uses
                        // AddMinValue with the above-limit rule.
                        objekt.WizardObjectData.WizardStoredData.AddMaxValue(newData);
                    }

                    //GrundeingabeKeimzahl / Proximal
                    rowData.Clear();
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 17, null, 34, 205));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 110, null, 270, 269));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 111, null, 270, 269));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 112, null, 270, 269));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 167, null, 34, 205));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 183, null, 270, 269));

                    if (rowData.Count > 0)
                    {
                        // Proximal counterpart of the group above, stored under parameter 92
                        // instead of 56.
                        wizardParameter = this.CertificateDefinition.WizardParameters.GetById(92);
                        string resultValue = WData.DataConverter.ConvertStoredValue(wizardParameter, WData.WizardDataHelper.CompareResults(rowData, new BelowLimitStatusRule()).ResultValue);
                        newData = new WData.StoredData(wizardParameter.Id, resultValue);

                        objekt.WizardObjectData.WizardStoredData.AddMaxValue(newData);
                    }
                    break;
                // These IDs read the same row sets as ID 2 but use AboveLimitStatusRule, store
                // under parameters 91 and 93 instead of 56 and 92, and merge with AddMinValue.
                case 12:
                case 46:
                case 48:
                case 50:
                case 52:
                case 109:
                case 118:
                    rowData.Clear();
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 15, null, 34, 205));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 16, null, 34, 205));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 65, null, 34, 205));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 110, null, 271, 261));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 111, null, 271, 261));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 112, null, 271, 261));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 168, null, 34, 205));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 183, null, 271, 261));
                    
                    if (rowData.Count > 0)
                    {
                        wizardParameter = this.CertificateDefinition.WizardParameters.GetById(91);
                        string resultValue = WData.DataConverter.ConvertStoredValue(wizardParameter, WData.WizardDataHelper.CompareResults(rowData, new AboveLimitStatusRule()).ResultValue);
                        newData = new WData.StoredData(wizardParameter.Id, resultValue);

                        objekt.WizardObjectData.WizardStoredData.AddMinValue(newData);
                    }

                    rowData.Clear();
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 17, null, 34, 205));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 110, null, 270, 269));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 111, null, 270, 269));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 112, null, 270, 269));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 167, null, 34, 205));
                    rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 183, null, 270, 269));

                    if (rowData.Count > 0)
                    {
                        wizardParameter = this.CertificateDefinition.WizardParameters.GetById(93);
                        string resultValue = WData.DataConverter.ConvertStoredValue(wizardParameter, WData.WizardDataHelper.CompareResults(rowData, new AboveLimitStatusRule()).ResultValue);
                        newData = new WData.StoredData(wizardParameter.Id, resultValue);

                        objekt.WizardObjectData.WizardStoredData.AddMinValue(newData);
                    }
                    break;
            }

            // Hier wird gewichtet, welcher Diam-Wert angezeigt wird. Der ungünstigste Wert wird immer angezeigt.
            rowData.Clear();
            // This diameter section runs for every node, whatever its ID.
            rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 4, null, 9));
            rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 171, null, 11));
            rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 171, null, 12));
            rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 171, null, 13));
            if (rowData.Count > 0)
            {
                wizardParameter = this.CertificateDefinition.WizardParameters.GetById(57);
                string resultValue = WData.DataConverter.ConvertStoredValue(wizardParameter, WData.WizardDataHelper.CompareResults(rowData, new AboveLimitStatusRule()).ResultValue);

                newData = new WData.StoredData(wizardParameter.Id, resultValue);                

                // Parameter 57 is merged by hand instead of through AddMaxValue or AddMinValue:
                // the first node with rows creates the entry, and later nodes can only overwrite
                // it.
                WData.StoredData oldData = objekt.WizardObjectData.WizardStoredData.FirstOrDefault(x => x.WizardParameterId == 57);
                if(oldData != null)
                {
                    // Example: if CompareResults(new, old) returns -1, the stored value is
                    // replaced by the converted new value. Any other result, such as 0 or 1, keeps
                    // the old value.
                    if((int)new Manager.Database.Rules.AboveLimitStatusRule().CompareResults(newData.Value, oldData.Value) == -1)
                    {
                        oldData.Value = WData.DataConverter.ConvertStoredValue(wizardParameter, newData.Value);
                    }
                }
                else
                {
                    objekt.WizardObjectData.WizardStoredData.Add(newData);
                }                
            }

            //CT-Result
            rowData.Clear();
            // The CT result is computed for every node under the below-limit rule and merged into
            // parameter 90 with AddMaxValue.
            rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 35, null, 48));
            rowData.AddRange(WData.WizardDataHelper.GetRowDataValueObject(data, 207, null, 474));

            if (rowData.Count > 0)
            {

                wizardParameter = this.CertificateDefinition.WizardParameters.GetById(90);  
                string resultValue = WData.DataConverter.ConvertStoredValue(wizardParameter, WData.WizardDataHelper.CompareResults(rowData, new BelowLimitStatusRule()).ResultValue);
                newData = new WData.StoredData(wizardParameter.Id, resultValue);

                objekt.WizardObjectData.WizardStoredData.AddMaxValue(newData);
            }


        }

        /// <summary>
        /// Overridden with an empty body, so stored values come only from the tree walk in
        /// fillStructureCollection.
        /// </summary>
        protected override void fillStructureObjectWithResults(DataRow row, RecursiveTreeViewData viewdata)
        {
            
        }
#endregion
    }
}
