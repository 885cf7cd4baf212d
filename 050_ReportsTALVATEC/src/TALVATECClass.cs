/*
 * Builds the WizardData for a report from a tree of RecursiveTreeViewData nodes. CreateWizardData
 * settles on a focused node, climbing to an object id 1 node when needed, then calls
 * fillStructureCollection. That method walks the visible tree recursively. It creates
 * WizardStructureObject pages for object ids 1 and 2, adds rows to each page's table with id 1,
 * and passes nodes to addResultsToStoredDataCollection and fillStructureObjectWithResults, which
 * throw here and are left to a derived class. Last, up to three distinct non-virtual instruments
 * are written into the first page's stored data. The wizard field holds the result that every
 * helper writes into.
 */
namespace Reports.TALVATEC
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Xml.Linq;
    using InterLayer.BaseClasses;
    using InterLayer.Wizard.WizardParameters;
    using static Manager.AppUtility.ApplicationSettings;
    using Manager.Database;
    using Manager.Database.GUIDataHelper;
    using Manager.Database.Interfaces;
    using Manager.Database.ParameterSets;
    using Manager.Util;
    using WData;
    using WData.Exceptions;
    using WData.Interfaces;

    /// <summary>
    /// Places all Functions to create the data structure for the wizard
    /// </summary>
    public abstract class TALVATECClass : ReportPlugin
    {   
        /// <summary>
        /// Global Variables where all data will be stored
        /// </summary>
        protected WizardData wizard;

        /// <summary>
        /// Tree structure from the <see cref="RecursiveTreeViewData"/> will be add in the <see cref="WizardData"/>
        /// </summary>
        /// <param name="recursiveColl">collection where all items are saved</param>
        /// <param name="focusedTVD">selected items of the tree</param>
        /// <param name="certName">Name of the certificate</param>
        /// <returns><see cref="WizardData"/> object</returns>
        public override WizardData CreateWizardData(RecursiveTreeViewdataCollection recursiveColl, IEnumerable<ITreeViewData> focusedTVD, string certName)
        {
            // Counter for Measrurement-Tables
            int counter = 0;

            // reference to the global variables 
            this.wizard = new WizardData
            {
                ReportFilter = recursiveColl.ReportFilter,
                RecursiveTVDColl = recursiveColl
            };

            // The first selected item decides the focus when it is not null, and it is looked up
            // by id in the collection. Otherwise the first node of the collection's list is used.
            // Any further selected items are ignored.
            try
            {
                // focusdata is set to the FIRST SelectedTVD
                RecursiveTreeViewData rtvdFocusedTVD = 
                    focusedTVD.First() != null ? 
                    recursiveColl.FindById(focusedTVD.First().Id) : 
                    recursiveColl.List.First();

                // A structure object with object id 0 is treated as a container. It must have at
                // least one structure child, and its first such child must have object id 1.
                // Otherwise a FocusedTreeError is raised and no pages are built.
                if (rtvdFocusedTVD.iTVD is TVDStructureObject && rtvdFocusedTVD.iTVD.ObjectID == 0)
                {
                    if (!rtvdFocusedTVD.StructureObjectChildren.Any())
                    {
                        throw new WizardDataException(WizardDataErrorType.FocusedTreeError, 1, this.wizard);
                    }

                    // Only the first structure child of the container is taken. Its siblings are
                    // not visited from here.
                    rtvdFocusedTVD = rtvdFocusedTVD.StructureObjectChildren.First();

                    if (rtvdFocusedTVD.iTVD.ObjectID != 1)
                    {
                        throw new WizardDataException(WizardDataErrorType.FocusedTreeError, 1, this.wizard);
                    }
                }
                
                // A measurement-type focus whose parent has object id 0 is rejected with the same
                // error. This check reads Parent, so a measurement-type focus must have a parent.
                if (rtvdFocusedTVD.iTVD.IsMeasurementType && rtvdFocusedTVD.Parent.iTVD.ObjectID == 0)
                {
                    throw new WizardDataException(WizardDataErrorType.FocusedTreeError, 1, this.wizard);
                }

                // The climb only runs for a node that is not id 1, or for an id 1 node without
                // children, and then only while the node is a structure object other than id 1.
                // Example: a focused structure object with id 2 under an id 1 parent moves to that
                // parent. A non-structure node, or an id 1 node, stays where it is.
                if (rtvdFocusedTVD.iTVD.ObjectID != 1 || rtvdFocusedTVD.Children.Count() == 0)
                {
                    if (rtvdFocusedTVD.iTVD is TVDStructureObject && rtvdFocusedTVD.iTVD.ObjectID != 1)
                    {
                        while (rtvdFocusedTVD.iTVD is TVDStructureObject && rtvdFocusedTVD.iTVD.ObjectID != 1)
                        {
                            rtvdFocusedTVD = rtvdFocusedTVD.Parent;
                        }
                    }
                }

                // FocusedData, inherited from ReportPlugin, now holds the resolved node. Its tree
                // item id is recorded as the certificate creator in the header.
                this.FocusedData = rtvdFocusedTVD;

                this.wizard.Header.CertificateCreatorId.Add(this.FocusedData.iTVD.Id);

                // Recursive function the structure tree will be filled
                WizardStructureObject pageObject = new WizardStructureObject();
                // The counter is passed by reference, so every recursive call and override shares
                // one running count of measurement tables. The new pageObject is only a start
                // value. It is replaced when the focused node has object id 1.
                this.fillStructureCollection(rtvdFocusedTVD, pageObject, ref counter);

                #region Instruments

                #region Get Instruments

                // Name and serial pairs are gathered from every page created during the walk.
                // Virtual instruments are skipped.
                var distInstrList = new List<Tuple<string, string>>();

                foreach (IWizardObject wizStruc in this.wizard.WizardStructureObjectList)
                {
                    foreach (Instrument instr in wizStruc.Instruments)
                    {
                        if (!instr.IsVirtual)
                        {
                            distInstrList.Add(new Tuple<string, string>(instr.MIName, instr.Serial));
                        }
                    }
                }

                // Distinct compares tuples by value. Example: the pairs (A,1), (B,2), (A,1) reduce
                // to two entries, so an instrument used on several pages counts once.
                distInstrList = distInstrList.Distinct().ToList();

                #endregion

                #region StoreInstruments

                // At most three instruments are stored. Wizard parameters 25 and 26 get the first
                // name and serial, 27 and 28 the second, 29 and 30 the third, and any further ones
                // are dropped. All go to the first page in the list. That page exists whenever an
                // instrument was found, because instruments are only read from listed pages.
                if (distInstrList.Count > 0)
                {
                    WizardDataHelper.addStoredData(this.CertificateDefinition.WizardParameters.GetById(25), this.wizard.WizardStructureObjectList[0], distInstrList[0].Item1);
                    WizardDataHelper.addStoredData(this.CertificateDefinition.WizardParameters.GetById(26), this.wizard.WizardStructureObjectList[0], distInstrList[0].Item2);
                }

                if (distInstrList.Count > 1)
                {
                    WizardDataHelper.addStoredData(this.CertificateDefinition.WizardParameters.GetById(27), this.wizard.WizardStructureObjectList[0], distInstrList[1].Item1);
                    WizardDataHelper.addStoredData(this.CertificateDefinition.WizardParameters.GetById(28), this.wizard.WizardStructureObjectList[0], distInstrList[1].Item2);
                }

                if (distInstrList.Count > 2)
                {
                    WizardDataHelper.addStoredData(this.CertificateDefinition.WizardParameters.GetById(29), this.wizard.WizardStructureObjectList[0], distInstrList[2].Item1);
                    WizardDataHelper.addStoredData(this.CertificateDefinition.WizardParameters.GetById(30), this.wizard.WizardStructureObjectList[0], distInstrList[2].Item2);
                }

                this.FocusedData = rtvdFocusedTVD;

                #endregion

                #endregion
            }
            catch (Exception e)
            {
                // Every failure propagates to the caller, including the WizardDataException raised
                // above, so no partly built WizardData is returned.
                throw e;
            }

            return this.wizard;
        }

        /// <summary>
        /// Fills the structure tree to the wizard object
        /// </summary>
        /// <param name="recursiveData">Objekt where the data are saved</param>
        /// <param name="pageObject">Where the data are written to</param>
        protected virtual void fillStructureCollection(RecursiveTreeViewData recursiveData, WizardStructureObject pageObject, ref int count)
        {
            ITreeViewData recursiONode = null;
            WizardTable wizardTable = null;
            List<ReferenceWizardData> refWizPara = null;
            TreeViewDataMask maskedTreeDat = null;
            TreeViewDataMask maskedTreeData = null;
            DataRow row = null;

            ITreeViewData iTVD = null;

            try
            {
                // The node's Children is set to its visible children before the node is processed.
                recursiONode = recursiveData.iTVD;
                recursiONode.Children = recursiveData.TvdVisibleChildren;

                // An object id 1 node starts a new page. The page is created, added to the wizard
                // list, linked back to the wizard, and then becomes the target for everything
                // handled further in this call.
                if (recursiONode.ObjectID == 1)
                {
                   WizardStructureObject objekt = this.createObjektWizardStructureData(recursiveData);
                   this.wizard.WizardStructureObjectList.Add(objekt);
                   objekt.WizardData = this.wizard;

                   pageObject = objekt;
                }

                iTVD = recursiveData.iTVD;
                iTVD.Children = recursiveData.TvdVisibleChildren;
                // The mask supplies the parameter collection whose values are written into the row
                // below.
                maskedTreeData = new TreeViewDataMask(iTVD);

                // An object id 2 node reached directly gets one row in its page's table. This
                // happens when it is the focus, or when case 2 below recurses into it with its own
                // page. Its property values fill the row, and then results are added by the
                // derived class.
                if (iTVD != null && iTVD.ObjectID == 2)
                {
                    // Autotest children also have Children cut down to their visible children.
                    // Other child types keep theirs.
                    foreach (RecursiveTreeViewData obj in recursiveData.Children)
                    {
                        if (obj.iTVD.GetType() == typeof(TVDAutotest))
                        {
                            obj.iTVD.Children = obj.TvdVisibleChildren;
                        }
                    }

                    // The page's table with id 1 is reused when the page already has any table.
                    // Otherwise a new table with an auto-increment column and id 1 is created and
                    // added to the page. Either way one new row is added for this node.
                    if (pageObject.WizardObjectData.WizardTables.Count != 0)
                    {
                        wizardTable = pageObject.WizardObjectData.WizardTables.FirstOrDefault(t => t.TableId == 1);
                        row = wizardTable.Table.AddRowWithSourceTypeRow(ApplicationSettingsPoco.ProReportShowAllMeasurementInReports);
                    }
                    else
                    {
                        wizardTable = new WizardTable();
                        WizardTable.addAutoIncrementColumn(wizardTable.Table);
                        wizardTable.TableId = 1;
                        row = wizardTable.Table.AddRowWithSourceTypeRow(ApplicationSettingsPoco.ProReportShowAllMeasurementInReports);
                        pageObject.WizardObjectData.WizardTables.Add(wizardTable);
                    }

                    // Each non-null property value is offered to every wizard parameter reference
                    // of its parameter definition. References without a database attribute id take
                    // the value unconditionally. References with one take it only when they match
                    // the value node named by the value.
                    foreach (PropertyParameter propChild in maskedTreeData.GetParameterCollection())
                    {
                        if (propChild.Value != null)
                        {
                            refWizPara = this.CertificateDefinition.WizardParameters.GetWizardTParameterReferenceById(propChild.ParameterDefinition.Id);

                            if (refWizPara != null && refWizPara.Count != 0)
                            {
                                foreach (ReferenceWizardData refWiz in refWizPara)
                                {
                                    // The inner loop scans the whole reference list again. So a
                                    // matching reference is written once for each
                                    // attribute-bearing reference in the list, each time with the
                                    // same value.
                                    if (refWiz.DataBaseAttributeId.HasValue)
                                    {
                                        var simplNode = propChild.ParameterDefinition.Values.GetByName(propChild.Value.ToString());

                                        // Only references whose database attribute id equals the
                                        // id of the value node named by the property's current
                                        // value are filled; when no value node matches, simplNode
                                        // is null and nothing is written. References without an
                                        // attribute id are skipped in this loop.
                                        foreach (ReferenceWizardData refdat in refWizPara.Where(f => f.DataBaseAttributeId.HasValue && f.DataBaseAttributeId.Value == simplNode?.Id))
                                        {
                                            if (refdat != null)
                                            {
                                                this.fillWizardRowDataWithAddParam(refdat, row, propChild.Value, iTVD);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.fillWizardRowDataWithAddParam(refWiz, row, propChild.Value, iTVD);
                                    }
                                }
                            }
                        }
                    }

                    // Results for this node go into the same table and row. The base version of
                    // this method throws NotSupportedException.
                    this.fillStructureObjectWithResults(wizardTable, row, recursiveData, pageObject.Instruments, ref count);
                }

                // Only children visible in the report are handled. Each one's Children, and those
                // of its visible autotest grandchildren, are first cut down to visible children.
                foreach (RecursiveTreeViewData obj in recursiveData.Children.Where(x => x.VisibleInReport))
                {
                    iTVD = obj.iTVD;
                    iTVD.Children = obj.TvdVisibleChildren;

                    foreach (RecursiveTreeViewData obj1 in obj.Children.Where(x => x.VisibleInReport))
                    {
                        if (obj1.iTVD.GetType() == typeof(TVDAutotest))
                        {
                            obj1.iTVD.Children = obj1.TvdVisibleChildren;
                        }
                    }

                    maskedTreeDat = new TreeViewDataMask(iTVD);

                    // Only exact TVDStructureObject children are dispatched by object id. Other
                    // item types get nothing further here.
                    if (iTVD.GetType() == typeof(TVDStructureObject))
                    {
                        switch (iTVD.ObjectID)
                        {
                            // A child with object id 2 becomes its own page in the wizard list.
                            // The walk then recurses into it with that page as target, so its row
                            // lands in its own table, not the parent's.
                            case 2:
                                var objekt = this.createObjektWizardStructureData(obj);
                                this.wizard.WizardStructureObjectList.Add(objekt);
                                objekt.WizardData = this.wizard;
                                this.fillStructureCollection(obj, objekt, ref count);

                                break;

                            // Object id 13 passes through. Its children are handled on the current
                            // page, and it gets no row of its own.
                            case 13:
                                this.fillStructureCollection(obj, pageObject, ref count);
                                break;

                            // Object ids 15 to 28 only add results to the current page through the
                            // derived class. They are not recursed into.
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
                                this.addResultsToStoredDataCollection(pageObject, obj);
                                break;

                            // Each of these object ids adds a row to the current page's table,
                            // fills it from its properties, and passes the row to the result
                            // override. It then adds stored results and is recursed into, so
                            // nested rows of these kinds land on the same page after their
                            // parent's row.
                            case 9:
                            case 10:
                            case 12:
                            case 46:
                            case 48:
                            case 50:
                            case 52:

                                if (pageObject.WizardObjectData.WizardTables.Count != 0)
                                {
                                    wizardTable = pageObject.WizardObjectData.WizardTables.FirstOrDefault(t => t.TableId == 1);
                                    row = wizardTable.Table.AddRowWithSourceTypeRow(ApplicationSettingsPoco.ProReportShowAllMeasurementInReports);
                                }
                                else
                                {
                                    wizardTable = new WizardTable();
                                    WizardTable.addAutoIncrementColumn(wizardTable.Table);
                                    row = wizardTable.Table.AddRowWithSourceTypeRow(ApplicationSettingsPoco.ProReportShowAllMeasurementInReports);
                                    wizardTable.TableId = 1;
                                    pageObject.WizardObjectData.WizardTables.Add(wizardTable);
                                }

                                foreach (PropertyParameter propChild in maskedTreeDat.GetParameterCollection())
                                {
                                    if (propChild.Value != null)
                                    {
                                        // For a property whose string value is "Custom", the value
                                        // becomes the caption of the sibling parameter named by
                                        // DataParameterChildsId on its values. When several values
                                        // point to existing siblings, the last one wins.
                                        if (DatasourceHelper.ValueToString(propChild, propChild.ParameterDefinition.ValueDataType) == "Custom")
                                        {
                                            foreach (var pv in propChild.Values)
                                            {
                                                if (pv.DataParameterChildsId != null)
                                                {
                                                    if (maskedTreeDat.GetParameterCollection().FirstOrDefault(x => x.ParameterDefinition.Id == pv.DataParameterChildsId.Value) != null)
                                                    {
                                                        propChild.Value = maskedTreeDat.GetParameterCollection().FirstOrDefault(x => x.ParameterDefinition.Id == pv.DataParameterChildsId.Value).ValueCaption;
                                                    }
                                                }
                                            }
                                        }

                                        // From here on, the value is mapped to wizard parameters
                                        // as for object id 2 nodes. The value may already have
                                        // been replaced by the caption, and it is also used to
                                        // look up the value node.
                                        refWizPara = this.CertificateDefinition.WizardParameters.GetWizardTParameterReferenceById(propChild.ParameterDefinition.Id);

                                        if (refWizPara != null && refWizPara.Count != 0)
                                        {
                                            foreach (ReferenceWizardData refWiz in refWizPara)
                                            {
                                                if (refWiz.DataBaseAttributeId.HasValue)
                                                {
                                                    var simplNode = propChild.ParameterDefinition.Values.GetByName(propChild.Value.ToString());

                                                    foreach (ReferenceWizardData refdat in refWizPara.Where(f => f.DataBaseAttributeId.HasValue && f.DataBaseAttributeId.Value == simplNode?.Id))
                                                    {
                                                        if (refdat != null)
                                                        {
                                                            this.fillWizardRowDataWithAddParam(refdat, row, propChild.Value, iTVD);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    this.fillWizardRowDataWithAddParam(refWiz, row, propChild.Value, iTVD);
                                                }
                                            }
                                        }
                                    }
                                }

                                // Both result steps run before the recursion, so descendant rows
                                // are added after this row.
                                this.fillStructureObjectWithResults(wizardTable, row, obj, pageObject.Instruments, ref count);
                                this.addResultsToStoredDataCollection(pageObject, obj);

                                this.fillStructureCollection(obj, pageObject, ref count);
                                break;

                            // Any other structure object id copies its parameters, when it has a
                            // Parameters element, into the current page's stored data. It then
                            // adds its results and is not recursed into.
                            default:
                                // Parameters
                                if (iTVD.Element.Element(MStructure.Parameters.StringValue) != null)
                                {
                                    var list = ParameterHelper.getParameterCollection(new SelectedObject { TvData = iTVD, ShownObjectDefinition = InterLayer.InterLayer.IntLayer.StructureObjects.GetById(iTVD.ObjectID) }, false);
                                    addPropertiesToStoredDataCollection(pageObject.WizardObjectData.WizardStoredData, list);
                                }

                                this.addResultsToStoredDataCollection(pageObject, obj);

                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure inside the walk, including one thrown by an override, stops the
                // whole build.
                throw e;
            }
        }

        /// <summary>
        /// creates an wizard object where the data are filled into
        /// </summary>
        /// <param name="recursiveData">Objekt where the data are saved from</param>
        /// <returns><see cref="WizardStructureObject"/></returns>
        protected virtual WizardStructureObject createObjektWizardStructureData(RecursiveTreeViewData recursiveData)
        {
            // Only exact TVDStructureObject items produce a page, and other types return null. The
            // callers use the result without a null check, so they must pass structure objects.
            if (recursiveData.iTVD.GetType() == typeof(TVDStructureObject))
            {
                WizardStructureObject pageObject = new WizardStructureObject();
                pageObject.Id = recursiveData.iTVD.Id;
                // MainWizardStructureObjectId starts as the node's own id. For an object id 2 page
                // with an object id 1 ancestor, it is replaced by that ancestor's Id.
                pageObject.MainWizardStructureObjectId = recursiveData.iTVD.Id;

                pageObject.ObjectID = recursiveData.iTVD.ObjectID;
                pageObject.Name = recursiveData.iTVD.Name;
                pageObject.ParentId = recursiveData.iTVD.ParentID;

                RecursiveTreeViewData parentRecursiveTreeView = null;
                RecursiveTreeViewData children = null;

                // Parameters are only copied when the item has a Parameters element. Without one,
                // the page only receives results.
                if (recursiveData.iTVD.Element.Element(MStructure.Parameters.StringValue) != null)
                {
                    var parameterObject = ParameterHelper.getParameterCollection(new SelectedObject { TvData = recursiveData.iTVD, ShownObjectDefinition = InterLayer.InterLayer.IntLayer.StructureObjects.GetById(recursiveData.iTVD.ObjectID) }, false);
                    this.addPropertiesToStoredDataCollection(pageObject.WizardObjectData.WizardStoredData, parameterObject);

                    parentRecursiveTreeView = recursiveData.Parent;

                    // This finds the nearest ancestor with object id 1. If there is none, the walk
                    // ends at null and the ancestor step below is skipped.
                    while (parentRecursiveTreeView != null && parentRecursiveTreeView.iTVD.ObjectID != 1)
                    {
                        parentRecursiveTreeView = parentRecursiveTreeView.Parent;
                    }

                    // For an object id 2 page, the ancestor's parameters are added after the
                    // page's own, so the page carries both sets in one stored data collection.
                    if (parentRecursiveTreeView != null && pageObject.ObjectID == 2)
                    {
                        parameterObject = ParameterHelper.getParameterCollection(new SelectedObject { TvData = parentRecursiveTreeView.iTVD, ShownObjectDefinition = InterLayer.InterLayer.IntLayer.StructureObjects.GetById(parentRecursiveTreeView.iTVD.ObjectID) }, false);
                        this.addPropertiesToStoredDataCollection(pageObject.WizardObjectData.WizardStoredData, parameterObject);
                        pageObject.MainWizardStructureObjectId = parentRecursiveTreeView.Id;
                    }

                    // A parameter collection is built for every direct child, but only those of
                    // children with object id 2 are stored on this page.
                    foreach (RecursiveTreeViewData obj in recursiveData.Children)
                    {
                        children = obj;
                        parameterObject = ParameterHelper.getParameterCollection(new SelectedObject { TvData = children.iTVD, ShownObjectDefinition = InterLayer.InterLayer.IntLayer.StructureObjects.GetById(children.iTVD.ObjectID) }, false);
                        if (children.iTVD.ObjectID == 2)
                        {
                            this.addPropertiesToStoredDataCollection(pageObject.WizardObjectData.WizardStoredData, parameterObject);
                        }
                    }
                }

                // Children is cut down to visible children whether or not a Parameters element
                // exists. Then results are requested through the override, which the base class
                // does not provide.
                recursiveData.iTVD.Children = recursiveData.TvdVisibleChildren;
                this.addResultsToStoredDataCollection(pageObject, recursiveData);

                return pageObject;
            }

            return null;
        }

        /// <summary>
        /// Fills Properties of the structure in <see cref="WizardData"/>
        /// </summary>
        /// <param name="refWizardParameter">Reference to the wizard parameter which will be filled</param>
        /// <param name="row"><see cref="DataRow"/> which weel be filled</param>
        /// <param name="propertyValue">Value of the property</param>
        /// <param name="treeViewData">Tree item where the additional parameter is read from</param>
        protected virtual void fillWizardRowDataWithAddParam(ReferenceWizardData refWizardParameter, DataRow row, object propertyValue, ITreeViewData treeViewData)
        {
            // A column named after the wizard parameter id is created on first use. A table
            // therefore gains one column per distinct parameter written into it, and rows added
            // earlier get that column too.
            if (!row.Table.Columns.Contains(refWizardParameter.WizardParameter.Id.ToString()))
            {
                row.Table.Columns.Add(refWizardParameter.WizardParameter.Id.ToString());
            }

            /* ID 113 = Erweiterung steht für dieses Kriterium */
            int additionParamId = 113;
            
            // The addition is null if the item has no Parameters element, if no parameter carries
            // the additional id, or if that parameter has no Value element; the id attribute must
            // exist on every parameter or Equals throws on a null attribute.
            var addParam = treeViewData
                .Element.Element(MStructure.Parameters.StringValue)
                ?.Descendants(MStructure.Parameter.StringValue)
                .Where(p => p.Attribute(MStructure.Id.StringValue).Value.Equals(additionParamId.ToString()))
                .FirstOrDefault()
                ?.Element(MStructure.Value.StringValue)?.Value.ToString();

            // The cell joins the converted value, " / " and the addition. Example: a value "5"
            // with addition "A" gives "5 / A". With no addition, null joins as empty, giving "5 /
            // ". A later write for the same parameter in the same row overwrites this cell.
            row[refWizardParameter.WizardParameter.Id.ToString()] = DataConverter.ConvertStoredValue(refWizardParameter.WizardParameter, propertyValue) + " / " + addParam;
        }

        /// <summary>
        /// The <see cref="RecursiveTreeViewData"/> in stops all visible <see cref="ITreeViewData"/> in the <see cref="ListTreeViewData"/>
        /// </summary>
        /// <param name="recNode">The List to add to</param>
        /// <param name="tvdSource">The collection whose elements should be added to the end the <see cref="ListTreeViewData"/></param>
        protected void CreateDataSource(RecursiveTreeViewData recNode, ListTreeViewData tvdSource)
        {
            try
            {
                // Exact TVDStructureObject items are added in pre-order: each node before its
                // descendants, and children in collection order. Every child is visited, not only
                // visible ones.
                if (recNode.iTVD.GetType() == typeof(TVDStructureObject))
                {
                    tvdSource.Add(recNode.iTVD);
                }

                foreach (var x in recNode.Children)
                {
                    this.CreateDataSource(x, tvdSource);
                }

            }
            catch (Exception ex)
            {
                // The exception is written to the console and rethrown with its original stack
                // trace.
                System.Console.WriteLine(ex);
                throw;
            }
        }

        /// <summary>
        /// Fills the <see cref="IWizardObject"/> object with the results from the SQL database
        /// </summary>
        /// <param name="objekt"><see cref="IWizardObject"/> where the data are filled into</param>
        /// <param name="data"><see cref="IWizardObject"/> where the metadata are read from</param>
        protected virtual void addResultsToStoredDataCollection(IWizardObject objekt, RecursiveTreeViewData data)
        {
            // Calling this without an override throws. createObjektWizardStructureData always
            // calls it for a page it creates, so any build that creates a page needs a derived
            // class that overrides it.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Fills the structure obejct with the results from a SQL Query
        /// </summary>
        /// <param name="table"><see cref="WizardTable"/> where the data are filled into</param>
        /// <param name="row"><see cref="DataRow"/> where the data are filled into</param>
        /// <param name="viewdata"><see cref="RecursiveTreeViewData"/> where the metadata are read from</param>
        /// <param name="listInstr">Instruments of the structure object</param>
        /// <param name="count">Counter for measurement tables</param>
        protected virtual void fillStructureObjectWithResults(WizardTable table, DataRow row, RecursiveTreeViewData viewdata, Instruments listInstr, ref int count)
        {
            // A derived class must override this to fill the row and table. It is reached for
            // object id 2 nodes and for the row-producing object ids, and it receives the shared
            // measurement-table counter by reference.
            throw new NotSupportedException();
        }

    }
}
