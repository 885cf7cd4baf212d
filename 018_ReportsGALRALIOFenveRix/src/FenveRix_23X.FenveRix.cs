/*
 * Defines a report plugin that configures certificate 63 and turns a tree of structure objects
 * into wizard page objects, table rows and stored data. fillStructureCollection walks the visible
 * tree nodes recursively. At each node with ObjectID 2 it starts a new page object, and for each
 * autotest-group node it adds a table row and copies mapped parameter values into it.
 * fillStructureObjectWithResults then condenses selected result values of that same node into
 * summary columns of that row, using worst, maximum or minimum rules.
 * addResultsToStoredDataCollection and SetInstruments record instrument information on the page
 * object, and GetWizardPageAndData supplies editor pages only for the ObjectID that starts a page
 * object in the walk.
 */
namespace Reports.GALRALIO.FenveRix
{
    #region Using Directives

    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Data;
    using global::System.Linq;
    using global::System.Xml.Linq;
    using InterLayer.Certificates;
    using InterLayer.Common.CommonSimpleNodes;
    using InterLayer.DBParameters.DataSets.StructureObjects;
    using InterLayer.InterLayer;
    using InterLayer.Wizard.WizardParameters;
    using Manager.Database;
    using Manager.Database.GUIDataHelper;
    using Manager.Database.Interfaces;
    using Manager.Database.ParameterSets;
    using Manager.Util;
    using Reports.Helper;
    using ResourceDealer.Properties;
    using WData;

    #endregion

    /// <summary>
    /// Plugin class.
    /// </summary>
    public class FenveRix : GALRALIOClass
    {
        /// <summary>
        /// The constructor to call the base class. This class defines a certificate.
        /// </summary>
        public FenveRix()
        {
            // The certificate definition loaded here is what every later wizard parameter lookup
            // in this class reads from, through CertificateDefinition.WizardParameters or
            // WizardParameters(CertificateDefinition).
            CertificateDefinition = InterLayer.InterLayer.IntLayer.Certificates.GetById(63);
            
            // Name must be the same as the class Namespace.
            CertificateName = MAssembly.GetAssemblyName(GetType());

            // Set certificate caption
            CertificateCaption = " JalvaBex EVDELIX";

            // Set Group to certificate
            CertificateGroup = Resources.CertificateGroup;

            // To support Print on pre-printed paper, this flag is to be set to 'true'
            IsPreprintedReady = false;
            
            // Add a logo automatically, Set to false, which is needed when the plugin handles the logo by themselves
            IsAddLogoReady = false;

            // Set a customized editor background color.
            EditControlBackColor = System.Drawing.Color.FromArgb(240, 240, 240);

            IsTextPositionConsider = true;

            IsMultiLanguageSupported = true;
            GetCertificateCaptionFromMLRepFile = true;
        }

        /// <summary>
        /// For ObjectID 2 this returns two pages, FenveRix_2 then FenveRix_2C, in that order; any
        /// other wizard object gets an empty list and so no pages from this plugin.
        /// </summary>
        public override BindingList<Helper.ReportPageInfo> GetWizardPageAndData(WData.Interfaces.IWizardObject wizardObject, ReportInfoHolder reportInfoHolder)
        {
            BindingList<Helper.ReportPageInfo> pagesList = new BindingList<Helper.ReportPageInfo>();

            if (wizardObject.ObjectID == 2)
            {
                Helper.ReportPageInfo reportPageInfo = new Helper.ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(FenveRix_2));
                pagesList.Add(reportPageInfo);
                pagesList.Add(new Helper.ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(FenveRix_2C)));
            }

            return pagesList;
        }

        /// <summary>
        /// Only the direct children of data are read, not deeper descendants; a child whose iTVD is
        /// null hands null to AddRangeOrNone through the null-conditional call.
        /// </summary>
        protected override void addResultsToStoredDataCollection(WizardStructureObject objekt, Manager.Database.GUIDataHelper.RecursiveTreeViewData data)
        {
            // Instrument des Autotests
            foreach (Manager.Database.GUIDataHelper.RecursiveTreeViewData rtvd in data.Children)
            {
                CollectionHelper.AddRangeOrNone(objekt.Instruments, rtvd.iTVD?.GetInstrumentInfo());
            }
        }

        /// <summary>
        /// Each block collects values into the shared rowDataList and passes them, with the wizard
        /// parameter naming the target column, to a ReportUtils aggregator. The list is cleared
        /// before each new block so one summary's values never reach the next. Within a block the
        /// AddRange calls accumulate: for example, results 7, 94, 111, 112 and 183 together form
        /// the worst-result input for parameter 195.
        /// </summary>
        protected override void fillStructureObjectWithResults(DataRow row, RecursiveTreeViewData viewdata)
        {
            int resultId;
            List<RowDataValueObject> rowDataList = new List<RowDataValueObject>();

            resultId = 7;
            rowDataList.Clear();
            rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, 152, 21));

            resultId = 94;
            rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, 152, 253));

            resultId = 111;
            rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, 152, 253));

            resultId = 112;
            rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, 152, 253));

            resultId = 183;
            rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, 152, 253));

            // This worst result goes to parameter 195 for every node, whatever its ObjectID.
            ReportUtils.AddWorstResult(row,
                InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(195),
                rowDataList);

            // Only these two ObjectID groups get the extra summaries. Group 2/9/10 takes the
            // maximum into parameters 193 and 223, while the second group takes the minimum into
            // 192 and 224 from the same result and argument selections. Any other ObjectID skips
            // both summaries.
            switch (viewdata.iTVD.ObjectID)
            {
                case 2:
                case 9:
                case 10:
                    rowDataList.Clear();
                    
                    resultId = 15;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 34, 205));
                    
                    resultId = 16;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 34, 205));

                    resultId = 65;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 34, 205));

                    resultId = 110;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 271, 261));

                    resultId = 111;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 271, 261));

                    resultId = 112;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 271, 261));

                    resultId = 168;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 34, 205));

                    resultId = 183;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 271, 261));

                    ReportUtils.AddMaxResult(row,
                        InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(193),
                        rowDataList);

                    // The second summary reuses results 110, 111, 112 and 183, but with the
                    // argument pair 270, 269 instead of 271, 261, and it reads results 17 and 167
                    // in place of 15, 16, 65 and 168.
                    rowDataList.Clear();

                    resultId = 17;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 34, 205));

                    resultId = 110;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 270, 269));

                    resultId = 111;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 270, 269));

                    resultId = 112;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 270, 269));

                    resultId = 167;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 34, 205));

                    resultId = 183;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 270, 269));

                    ReportUtils.AddMaxResult(row,
                        InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(223),
                        rowDataList);
                    break;
                case 12:
                case 46:
                case 48:
                case 50:
                case 52:
                case 109:
                case 118:
                    rowDataList.Clear();

                    resultId = 15;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 34, 205));

                    resultId = 16;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 34, 205));

                    resultId = 65;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 34, 205));

                    resultId = 110;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 271, 261));

                    resultId = 111;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 271, 261));

                    resultId = 112;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 271, 261));

                    resultId = 168;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 34, 205));

                    resultId = 183;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 271, 261));

                    ReportUtils.AddMinResult(row,
                        InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(192),
                        rowDataList);

                    rowDataList.Clear();

                    resultId = 17;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 34, 205));

                    resultId = 110;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 270, 269));

                    resultId = 111;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 270, 269));

                    resultId = 112;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 270, 269));

                    resultId = 167;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 34, 205));

                    resultId = 183;
                    rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 270, 269));

                    ReportUtils.AddMinResult(row,
                        InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(224),
                        rowDataList);
                    break;
            }
            
            // Result 171 is read three times with different last arguments, so up to three entries
            // from it join result 4 in the minimum written to parameter 194.
            resultId = 4;
            rowDataList.Clear();
            rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 9));

            resultId = 171;
            rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 11));
            rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 12));
            rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 13));

            ReportUtils.AddMinResult(row,
                InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(194),
                rowDataList);

            resultId = 35;
            rowDataList.Clear();
            rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 48));

            resultId = 207;
            rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 474));

            // The maximum across the result 35 and result 207 entries goes to parameter 222.
            ReportUtils.AddMaxResult(row,
                InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(222),
                rowDataList);

            // Result 12 is read with 19 in the argument slot where the other calls here pass null
            // or 152.
            resultId = 12;
            rowDataList.Clear();
            rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, 19, 28));
            
            resultId = 14;
            rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 116));
            rowDataList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, resultId, null, 117));

            // With two or more entries collected, only entries whose ResultId is 116 or 117, or
            // whose parameter value is the string "1", count toward the worst result for parameter
            // 199. For example, entries with ResultIds 116 and 117 plus a third with value "0"
            // reduce to the first two. The ?. makes an entry with no ParameterNameValuePair fail
            // the value test. With zero or one entry the list is passed unfiltered.
            if (rowDataList.Count > 1)
            {
                ReportUtils.AddWorstResult(row,
                InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(199),
                rowDataList.Where(x =>
                {
                    return x.ResultId == 116 ||
                           x.ResultId == 117 ||
                           x.ParameterNameValuePair?.Value == "1";
                }));
            }
            else
            {
                ReportUtils.AddWorstResult(row,
                    InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(199),
                    rowDataList);
            }
        }
        /// <summary>
        /// Dispatches each visible child by node type and ObjectID, recursing for ObjectID 13 and
        /// the autotest group. pageObject is the page currently being filled. Reassigning it at an
        /// ObjectID 2 node makes that node, its descendants and the later siblings in this loop
        /// write to the new page object, while the caller keeps its own reference.
        /// </summary>
        protected override void fillStructureCollection(RecursiveTreeViewData recursiveData, WizardStructureObject pageObject)
        {
            ITreeViewData itvd = null;
            WizardTable wTable = null;
            List<ReferenceWizardData> reater = null;

            TreeViewDataMask masker = null;
            DataRow drow = null;

            try
            {
                // Children is replaced by the visible children here, and likewise for each visible
                // child and each TVDAutotest grandchild, so code that later reads Children sees
                // only visible nodes.
                itvd = recursiveData.iTVD;
                itvd.Children = recursiveData.TvdVisibleChildren;

                // Elements marked "not visible" are not having children visible in any case
                foreach (RecursiveTreeViewData rtvd in recursiveData.Children.Where(x => x.VisibleInReport))
                {
                    itvd = rtvd.iTVD;
                    itvd.Children = rtvd.TvdVisibleChildren;

                    foreach (var x in rtvd.Children)
                    {
                        // The exact type comparison means subclasses of TVDAutotest are not
                        // matched.
                        if (x.iTVD.GetType() == typeof(TVDAutotest))
                        {
                            x.iTVD.Children = x.TvdVisibleChildren;
                        }
                    }

                    // Instruments are added for every visible child, whatever its type, before the
                    // type dispatch.
                    CollectionHelper.AddRangeOrNone(pageObject.Instruments, rtvd.iTVD.GetInstrumentInfo());

                    // workaround: parameterCollections sometimes have multiple parameters with the same values
                    // wraping with TreeViewDataMask.
                    masker = new TreeViewDataMask(itvd);

                    var currentType = itvd.GetType();

                    // Only nodes whose exact type is TVDStructureObject are dispatched; other node
                    // types contribute just their instruments.
                    if (currentType == typeof(TVDStructureObject))
                    {
                        switch (itvd.ObjectID)
                        {
                            #region // Examiner

                            // Examiner nodes add nothing of their own; the recursion collects
                            // their children into the same page object.
                            case 13:
                                fillStructureCollection(rtvd, pageObject);
                                break;
                            #endregion

                            #region // Results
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
                                // Result nodes contribute only the instrument info of their own
                                // children.
                                addResultsToStoredDataCollection(pageObject, rtvd);
                                break;

                            #endregion

                            #region // Autotest with Repeats

                            case 2:
                            case 9:
                            case 10:
                            case 12:
                            case 46:
                            case 48:
                            case 50:
                            case 52:
                                // An ObjectID 2 node starts a new page object, registers it in the
                                // wizard's list and gives it a back reference to the wizard. The
                                // other autotest IDs add their rows to whatever page object is
                                // current.
                                if (itvd.ObjectID == 2)
                                {
                                    pageObject = createObjektWizardStructureData(rtvd);
                                    wizard.WizardStructureObjectList.Add(pageObject);
                                    pageObject.WizardData = wizard;
                                }

                                // Rows go into the table with TableId 1. When the page has no
                                // tables yet, one is created with an auto-increment column, given
                                // id 1 and added, so every autotest node in this group adds a row.
                                if (pageObject.WizardObjectData.WizardTables.Count != 0)
                                {
                                    wTable = pageObject.WizardObjectData.WizardTables.FirstOrDefault(t => t.TableId == 1);
                                    drow = wTable.Table.Rows.Add();
                                }
                                else
                                {
                                    wTable = new WizardTable();
                                    WizardTable.addAutoIncrementColumn(wTable.Table);
                                    drow = wTable.Table.Rows.Add();
                                    wTable.TableId = 1;
                                    pageObject.WizardObjectData.WizardTables.Add(wTable);
                                }

                                // Each non-null parameter is copied into the row only through its
                                // wizard parameter references; a parameter without references is
                                // not written.
                                foreach (PropertyParameter p in masker.GetParameterCollection())
                                {
                                    if (p.Value != null)
                                    {
                                        // A "Custom" selection is replaced by the caption of the
                                        // sibling parameter whose definition Id equals a value's
                                        // DataParameterChildsId; if several values point to
                                        // parameters that are present, the last one found wins.
                                        if (DatasourceHelper.ValueToString(p, p.ParameterDefinition.ValueDataType) == "Custom")
                                        {
                                            foreach (var pv in p.Values)
                                            {
                                                if (pv.DataParameterChildsId.HasValue)
                                                {
                                                    if (masker.GetParameterCollection().FirstOrDefault(x => x.ParameterDefinition.Id == pv.DataParameterChildsId.Value) != null)
                                                    {
                                                        p.Value = masker.GetParameterCollection().FirstOrDefault(x => x.ParameterDefinition.Id == pv.DataParameterChildsId.Value).ValueCaption;
                                                    }
                                                }
                                            }
                                        }

                                        reater = CertificateDefinition.WizardParameters.GetWizardTParameterReferenceById(p.ParameterDefinition.Id);

                                        if (reater != null && reater.Count > 0)
                                        {
                                            foreach (ReferenceWizardData reference in reater)
                                            {
                                                // A reference bound to a database attribute writes
                                                // only when its attribute matches the value node
                                                // named by p.Value. For example, if p.Value names a
                                                // node with Id 5, every reference in reater with
                                                // DataBaseAttributeId 5 receives the caption. When
                                                // no node matches, simplNode is null, the comparison
                                                // is false and nothing is written. The continue
                                                // skips the direct write below for attribute-bound
                                                // references.
                                                if (reference.DataBaseAttributeId.HasValue)
                                                {
                                                    var simplNode = p.ParameterDefinition.Values.GetByName(p.Value.ToString());

                                                    foreach (ReferenceWizardData wPara in reater.Where(f => f.DataBaseAttributeId.HasValue && f.DataBaseAttributeId.Value == simplNode?.Id))
                                                    {
                                                        if (wPara != null)
                                                        {
                                                            fillWizardRowData(wPara.WizardParameter, drow, p.ValueCaption);
                                                        }
                                                    }

                                                    continue;
                                                }

                                                // A reference without an attribute id always
                                                // receives the parameter's caption.
                                                this.fillWizardRowData(reference.WizardParameter, drow, p.ValueCaption);
                                            }
                                        }
                                    }
                                }

                                // The row values and summary results are written before recursing,
                                // so nested nodes under this autotest are processed after its own
                                // row is filled.
                                fillStructureObjectWithResults(drow, rtvd);
                                addResultsToStoredDataCollection(pageObject, rtvd);
                                fillStructureCollection(rtvd, pageObject);

                                break;

                            #endregion

                            #region // Default action

                            // For any other structure object whose XML element has a Parameters
                            // child, its parameter collection is copied into the page's stored
                            // data; its results' instruments are added either way.
                            default:
                                if (itvd.Element.Element(MStructure.Parameters.StringValue) != null)
                                {
                                    PropertyParameterCollection par = ParameterHelper.getParameterCollection(new SelectedObject
                                    {
                                        TvData = itvd,
                                        ShownObjectDefinition = InterLayer.InterLayer.IntLayer.StructureObjects.GetById(itvd.ObjectID),
                                    }, false);

                                    addPropertiesToStoredDataCollection(pageObject.WizardObjectData.WizardStoredData, par);
                                }

                                // Add results of StructureObject.
                                addResultsToStoredDataCollection(pageObject, rtvd);
                                break;
                                
                            #endregion
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// Maps the first three instrument pairs to fixed pairs of wizard parameters: entry 0 to
        /// 214 and 217, entry 1 to 215 and 218, entry 2 to 216 and 219. For example, a two-entry
        /// list fills 214, 217, 215 and 218 and leaves 216 and 219 unset. An empty list writes
        /// nothing, and entries beyond the third are ignored.
        /// </summary>
        protected override void SetInstruments(WizardStructureObject objekt, List<(string jalvabex, string ventil)> differentInstrumentsList)
        {
            if (differentInstrumentsList.Count > 0)
            {
                WizardDataHelper.addStoredData(CertificateDefinition.WizardParameters.GetById(214), objekt, differentInstrumentsList[0].jalvabex);
                WizardDataHelper.addStoredData(CertificateDefinition.WizardParameters.GetById(217), objekt, differentInstrumentsList[0].ventil);
            }

            if (differentInstrumentsList.Count > 1)
            {
                WizardDataHelper.addStoredData(CertificateDefinition.WizardParameters.GetById(215), objekt, differentInstrumentsList[1].jalvabex);
                WizardDataHelper.addStoredData(CertificateDefinition.WizardParameters.GetById(218), objekt, differentInstrumentsList[1].ventil);
            }

            if (differentInstrumentsList.Count > 2)
            {
                WizardDataHelper.addStoredData(CertificateDefinition.WizardParameters.GetById(216), objekt, differentInstrumentsList[2].jalvabex);
                WizardDataHelper.addStoredData(CertificateDefinition.WizardParameters.GetById(219), objekt, differentInstrumentsList[2].ventil);
            }
        }
    }
}
