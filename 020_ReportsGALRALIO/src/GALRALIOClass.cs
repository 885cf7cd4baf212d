/*
 * Builds a report's WizardData from a tree of structure nodes. CreateWizardData picks the start
 * node from the first focused item, moving down or up to an ObjectID 1 node where needed, and
 * hands it to the recursive fillStructureCollection walk. That walk makes a WizardStructureObject
 * for each ObjectID 1 or 2 node, appends a table row for certain other ObjectIDs, and stores
 * instruments, properties and results on the current page object. Results and row values come from
 * overridable methods that throw NotSupportedException here. After the walk, each object's
 * distinct non-virtual instruments go to SetInstruments.
 */
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.Core;
using InterLayer.DBParameters.DataSets.StructureObjects;
using InterLayer.InterLayer;
using InterLayer.Wizard.WizardParameters;
using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;
using Manager.Database.ParameterSets;
using Manager.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using WData;
using WData.Exceptions;
using WData.Interfaces;
using WizardStructureObject = WData.WizardStructureObject;

namespace Reports.GALRALIO
{
    /// <summary>
    /// Subclasses supply result gathering and row filling; the wizard field is replaced on each
    /// CreateWizardData call, so an instance holds the data of its latest call.
    /// </summary>
    public abstract class GALRALIOClass : ReportPlugin
    {
        /// <summary>
        /// Set at the start of CreateWizardData and read by the fill methods, which append to its
        /// WizardStructureObjectList and link each new object back to it.
        /// </summary>
        protected WizardData wizard;

        public override WizardData CreateWizardData(RecursiveTreeViewdataCollection recursiveColl, IEnumerable<ITreeViewData> focusedTVD, string certName)
        {
            // The new WizardData carries the report filter and the whole recursive collection,
            // replacing any data from an earlier call.
            wizard = new WizardData
            {
                ReportFilter = recursiveColl.ReportFilter,
                RecursiveTVDColl = recursiveColl
            };

            try
            {
                // Only the first focused item is used; an empty focusedTVD makes First throw
                // InvalidOperationException.
                var searchData = recursiveColl.FindById(focusedTVD.First().Id);

                // A structure node with ObjectID 0 is replaced by its first structure child; with
                // no such child, or a structure child whose ObjectID is not 1, NodeNotValid is
                // thrown.
                if (searchData.iTVD is TVDStructureObject && searchData.iTVD.ObjectID == 0)
                {
                    if (searchData.StructureObjectChildren.Any() == false)
                    {
                        throw new WizardDataException(WizardDataErrorType.NodeNotValid, 1, wizard);
                    }
                    searchData = searchData.StructureObjectChildren.First();
                    if (searchData.iTVD is TVDStructureObject && searchData.iTVD.ObjectID != 1)
                    {
                        throw new WizardDataException(WizardDataErrorType.NodeNotValid, 1, wizard);
                    }
                }
                // A measurement-type node with ObjectID 0 cannot start a report.
                if (
                    searchData.iTVD.IsMeasurementType
                    && searchData.iTVD.ObjectID == 0
                    )
                {
                    throw new WizardDataException(WizardDataErrorType.NodeNotValid, 1, wizard);
                }

                // Unless the node is ObjectID 1 with children, a structure node of another
                // ObjectID climbs until it reaches an ObjectID 1 node or a non-structure node;
                // e.g. ObjectID 9 under ObjectID 2 under ObjectID 1 climbs two levels.
                if (!(searchData.iTVD.ObjectID == 1
                      && searchData.Children.Count() != 0))
                {
                    if (searchData.iTVD is TVDStructureObject && searchData.iTVD.ObjectID != 1)
                    {
                        while (searchData.iTVD is TVDStructureObject && searchData.iTVD.ObjectID != 1)
                        {
                            searchData = searchData.Parent;
                        }
                    }
                }

                // This object is the page object until the walk meets an ObjectID 1 node; what is
                // collected on it before then is not added to the wizard list.
                var dataobj = new WizardStructureObject();

                fillStructureCollection(searchData, dataobj);

                // Per listed object, instruments whose IsVirtual is false are reduced to distinct
                // (MIName, Serial) pairs; e.g. (A,1), (A,1), (B,2) give two pairs.
                foreach (var item in wizard.WizardStructureObjectList)
                {
                    var diffInstruments = new List<(string, string)>();
                    var structItem = item as WizardStructureObject;

                    foreach (var itemparam in structItem.Instruments)
                    {
                        if (itemparam.IsVirtual == false)
                        {
                            diffInstruments.Add((itemparam.MIName, itemparam.Serial));
                        }
                    }

                    // Distinct on value tuples compares both fields by value.
                    diffInstruments = diffInstruments.Distinct().ToList();

                    SetInstruments(item as WizardStructureObject, diffInstruments);
                }

                // FocusedData is the node after any descent or climb, and its Id is recorded as a
                // certificate creator.
                FocusedData = searchData;
                wizard.Header.CertificateCreatorId.Add(FocusedData.iTVD.Id);
            }
            catch (Exception err)
            {
                throw err;
            }

            return wizard;
        }

        /// <summary>
        /// Walks the visible children of recursiveData, recursing into some, and writes into
        /// pageObject, which becomes a new list entry when recursiveData itself has ObjectID 1.
        /// </summary>
        protected virtual void fillStructureCollection(Manager.Database.GUIDataHelper.RecursiveTreeViewData recursiveData, WizardStructureObject pageObject)
        {
            Manager.Database.Interfaces.ITreeViewData iTVD = null;
            WizardTable wTable = null;
            List<ReferenceWizardData> refWdata = null;
            TreeViewDataMask tvMask = null;
            DataRow row = null;

            try
            {
                iTVD = recursiveData.iTVD;

                // The node's Children is narrowed to its visible children before the node is
                // turned into a structure object.
                iTVD.Children = recursiveData.TvdVisibleChildren;
                if (iTVD.ObjectID == 1)
                {
                    var actdata = createObjektWizardStructureData(recursiveData);
                    wizard.WizardStructureObjectList.Add(actdata);
                    actdata.WizardData = wizard;
                    pageObject = actdata;
                }

                // Only children with VisibleInReport set are visited; each, and each of its
                // TVDAutotest children, gets its visible children before instruments and results
                // are read.
                foreach (Manager.Database.GUIDataHelper.RecursiveTreeViewData childdata in recursiveData.Children.Where(x => x.VisibleInReport))
                {
                    iTVD = childdata.iTVD;
                    iTVD.Children = childdata.TvdVisibleChildren;
                    foreach (Manager.Database.GUIDataHelper.RecursiveTreeViewData autotestChildren in childdata.Children)
                    {
                        // The exact-type check leaves out types derived from TVDAutotest.
                        if (autotestChildren.iTVD.GetType() == typeof(TVDAutotest))
                        {
                            autotestChildren.iTVD.Children = autotestChildren.TvdVisibleChildren;
                        }
                    }

                    // Instrument info of every visited child goes to the current page object,
                    // whatever the child's type.
                    pageObject.Instruments.AddRangeOrNone(childdata.iTVD.GetInstrumentInfo());

                    tvMask = new TreeViewDataMask(iTVD);

                    // Only nodes of exact type TVDStructureObject are sorted by ObjectID; children
                    // of other types add nothing beyond their instruments.
                    if (iTVD.GetType() == typeof(TVDStructureObject))
                    {
                        switch (iTVD.ObjectID)
                        {
                            case 2:
                                {
                                    // An ObjectID 2 node gets its own entry in
                                    // WizardStructureObjectList, and its subtree is walked with it,
                                    // so nested table rows, results and instruments collect on it.
                                    var actdata = createObjektWizardStructureData(childdata);
                                    wizard.WizardStructureObjectList.Add(actdata);
                                    actdata.WizardData = wizard;
                                    fillStructureCollection(childdata, actdata);
                                    continue;
                                }
                            // ObjectID 13 adds nothing itself; its children are walked into the
                            // same page object, so their content merges with the parent's.
                            case 13:
                                {
                                    fillStructureCollection(childdata, pageObject);
                                    continue;
                                }
                            // ObjectIDs 15 through 28 contribute results and are not descended
                            // into.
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
                                {
                                  addResultsToStoredDataCollection(pageObject, childdata);
                                  continue;
                                }
                            // Each of these ObjectIDs becomes one row of the page object's TableId
                            // 1 table, then gets row results, stored results and a walk of its
                            // subtree into the same page object.
                            case 9:
                            case 10:
                            case 12:
                            case 46:
                            case 48:
                            case 50:
                            case 52:
                                {
                                    // When the page object already has tables, the new row goes to
                                    // its TableId 1 table; otherwise a TableId 1 table is made
                                    // with an auto-increment column and attached after its first
                                    // row is added.
                                    if (pageObject.WizardObjectData.WizardTables.Count != 0)
                                    {
                                        wTable = pageObject.WizardObjectData.WizardTables.FirstOrDefault(t => t.TableId == 1);
                                        row = wTable.Table.Rows.Add();
                                    }
                                    else
                                    {
                                        wTable = new WizardTable();
                                        WizardTable.addAutoIncrementColumn(wTable.Table);
                                        row = wTable.Table.Rows.Add();

                                        wTable.TableId = 1;
                                        pageObject.WizardObjectData.WizardTables.Add(wTable);
                                    }
                                    // Each parameter with a value is mapped to wizard columns
                                    // through the certificate definition's references for that
                                    // parameter id.
                                    foreach (PropertyParameter pv in tvMask.GetParameterCollection())
                                    {
                                        if (pv.Value != null)
                                        {
                                            // A parameter whose value reads "Custom" takes the
                                            // caption of another parameter of the same node,
                                            // picked by a value node's child id; if several nodes
                                            // match, the last one wins.
                                            if (DatasourceHelper.ValueToString(pv, pv.ParameterDefinition.ValueDataType) == "Custom")
                                            {
                                                foreach (SimpleNode node in pv.Values)
                                                {
                                                    if (node.DataParameterChildsId.HasValue == true &&
                                                            tvMask.GetParameterCollection().FirstOrDefault(x => x.ParameterDefinition.Id == node.DataParameterChildsId.Value) != null
                                                       )
                                                    {
                                                        pv.Value = tvMask.GetParameterCollection().FirstOrDefault(x => x.ParameterDefinition.Id == node.DataParameterChildsId.Value).ValueCaption;
                                                    }
                                                }
                                            }

                                            // References without a DataBaseAttributeId write the
                                            // caption directly; those with one count only when
                                            // their attribute id equals the id of the value node
                                            // named by the current value.
                                            refWdata = CertificateDefinition.WizardParameters.GetWizardTParameterReferenceById(pv.ParameterDefinition.Id);
                                            if ((refWdata != null) && (refWdata.Count != 0))
                                            {
                                                foreach (ReferenceWizardData referenceWizardParameter in refWdata)
                                                {
                                                    if (referenceWizardParameter.DataBaseAttributeId != null)
                                                    {
                                                        SimpleNode simplNode = pv.ParameterDefinition.Values.GetByName(pv.Value.ToString());
                                                        // If no value node has that name, simplNode?.Id is
                                                        // null and nothing matches; with several attributed
                                                        // references the filter runs once for each, writing
                                                        // the same caption into the same column again.
                                                        foreach (ReferenceWizardData f in refWdata.Where(f => f.DataBaseAttributeId != null && f.DataBaseAttributeId.Value == simplNode?.Id))
                                                        {
                                                            if (f != null)
                                                            {
                                                                fillWizardRowData(f.WizardParameter, row, pv.ValueCaption);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        fillWizardRowData(referenceWizardParameter.WizardParameter, row, pv.ValueCaption);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Row results are written before the node's stored results and
                                    // before its subtree walk, so nested row nodes add their rows
                                    // after this one.
                                    fillStructureObjectWithResults(row, childdata);
                                    addResultsToStoredDataCollection(pageObject, childdata);
                                    fillStructureCollection(childdata, pageObject);
                                    continue;
                                }
                        }
                        //ObjectProperties
                        if (iTVD.Element.Element(MStructure.Parameters.StringValue) != null)
                        {
                            // Structure ObjectIDs not handled above fall through here; if the
                            // element has a parameters child, the node's property collection is
                            // added to the page object's stored data.
                            PropertyParameterCollection pc = ParameterHelper.getParameterCollection(
                                                                                new SelectedObject
                                                                                {
                                                                                    TvData = iTVD,
                                                                                    ShownObjectDefinition = IntLayer.StructureObjects.GetById(iTVD.ObjectID)
                                                                                }, false);
                            base.addPropertiesToStoredDataCollection(pageObject.WizardObjectData.WizardStoredData, pc);
                        }

                        // Results are stored for these nodes, but their children are not walked.
                        addResultsToStoredDataCollection(pageObject, childdata);
                    }
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Creates the structure data.
        /// </summary>
        /// <param name="recursiveData">The recursive data.</param>
        protected virtual WizardStructureObject createObjektWizardStructureData(RecursiveTreeViewData recursiveData)
        {
            // Non-structure nodes, and types derived from TVDStructureObject, give null.
            if (recursiveData.iTVD.GetType() == typeof(TVDStructureObject))
            {
                var actdata = new WizardStructureObject();
                actdata.Id = recursiveData.iTVD.Id;
                // Starts as the node's own Id; an ObjectID 2 node with an ObjectID 1 ancestor gets
                // that ancestor's Id below.
                actdata.MainWizardStructureObjectId = recursiveData.iTVD.Id;
                actdata.ObjectID = recursiveData.iTVD.ObjectID;
                actdata.Name = recursiveData.iTVD.Name;
                actdata.ParentId = recursiveData.iTVD.ParentID;
                RecursiveTreeViewData parent = null;
                RecursiveTreeViewData child = null;

                // Without a parameters child on the element, the object holds its results and no
                // properties.
                if (recursiveData.iTVD.Element.Element(MStructure.Parameters.StringValue) != null)
                {
                    PropertyParameterCollection pc = ParameterHelper.getParameterCollection(
                                                                                new SelectedObject
                                                                                {
                                                                                    TvData = recursiveData.iTVD,
                                                                                    ShownObjectDefinition = IntLayer.StructureObjects.GetById(recursiveData.iTVD.ObjectID)
                                                                                }, false);
                    base.addPropertiesToStoredDataCollection(actdata.WizardObjectData.WizardStoredData, pc);

                    // The climb starts at the node itself, so an ObjectID 1 node finds itself; the
                    // ancestor is used for ObjectID 2, whose stored data then also gets the
                    // ancestor's properties.
                    parent = recursiveData;
                    while (parent != null && parent.iTVD.ObjectID != 1)
                    {
                        parent = parent.Parent;
                    }

                    if (parent != null && actdata.ObjectID == 2)
                    {
                        pc = ParameterHelper.getParameterCollection(
                                                                new SelectedObject
                                                                {
                                                                    TvData = parent.iTVD,
                                                                    ShownObjectDefinition = IntLayer.StructureObjects.GetById(parent.iTVD.ObjectID)
                                                                }, false);
                        base.addPropertiesToStoredDataCollection(actdata.WizardObjectData.WizardStoredData, pc);
                        actdata.MainWizardStructureObjectId = parent.Id;
                    }

                    // A property collection is built for every child in Children, but only
                    // ObjectID 2 children add theirs to this object's stored data.
                    foreach (RecursiveTreeViewData k in recursiveData.Children)
                    {
                        child = k;
                        pc = ParameterHelper.getParameterCollection(
                                                                new SelectedObject
                                                                {
                                                                    TvData = child.iTVD,
                                                                    ShownObjectDefinition = IntLayer.StructureObjects.GetById(child.iTVD.ObjectID)
                                                                }, false);

                        if (child.iTVD.ObjectID == 2)
                        {
                            base.addPropertiesToStoredDataCollection(actdata.WizardObjectData.WizardStoredData, pc);
                        }
                    }
                }

                // Children is narrowed to visible children just before this object's results are
                // added.
                recursiveData.iTVD.Children = recursiveData.TvdVisibleChildren;               
                addResultsToStoredDataCollection(actdata, recursiveData);

                return actdata;
            }
            return null;
        }

        /// <summary>
        /// Fill DataRow with values
        /// </summary>
        protected void fillWizardRowData(InterLayer.Wizard.WizardParameters.WizardParameter wizardParameter, DataRow row, object propertyValue)
        {
            // Columns are named by the wizard parameter's Id and added on first use, so rows added
            // earlier hold DBNull in the new column.
            if (!row.Table.Columns.Contains(wizardParameter.Id.ToString()))
            {
                row.Table.Columns.Add(wizardParameter.Id.ToString());
            }

            // The value is converted against the wizard parameter; a second write to the same
            // column replaces the first.
            row[wizardParameter.Id.ToString()] = DataConverter.ConvertStoredValue(wizardParameter, propertyValue);
        }

        /// <summary>
        /// Create Source hierar of the recursiveData
        /// </summary>
        protected void CreateDataSource(RecursiveTreeViewData recNode, ListTreeViewData tvdSource)
        {
            // Collects nodes of exact type TVDStructureObject in pre-order, parent before
            // children, descending through every child whatever its type.
            if (recNode.iTVD.GetType() == typeof(TVDStructureObject))
            {
                tvdSource.Add(recNode.iTVD);
            }

            foreach (RecursiveTreeViewData childData in recNode.Children)
            {
                CreateDataSource(childData, tvdSource);
            }
        }

        /**
         * Wird von den Unterklassen überschrieben. Ermittelt alle Pruefergebnisse eines Gerätes / einer Datenbankstruktur
         * und legt diese sortiert in der StoredDataCollection des beitreffenden Geräteobjekts ab. Dazu gehören Tabellenwerte
         * ebenso wie Messwerte ohne Tabelle.
         */
        protected virtual void addResultsToStoredDataCollection(WData.WizardStructureObject objekt, Manager.Database.GUIDataHelper.RecursiveTreeViewData data)
        {
            // Throws here; fillStructureCollection and createObjektWizardStructureData call it on
            // their usual paths, so a subclass that does not override it makes CreateWizardData
            // fail with NotSupportedException.
            throw new NotSupportedException();
        }

        /**
         * wird von den involvierten Unterklassen überschrieben, der Verweis auf die Datenstrukturen bleibt jedoch erhalten
         * ermittelt aus allen Tabellen und dort einzeln Messwerten den richtigen Wert und packt diesen in 
         * das entsprechende Argument der jederzeit zugreifbaren Argumentliste
         */
        protected virtual void fillStructureObjectWithResults(DataRow row, RecursiveTreeViewData viewdata)
        {
            // Called with the row just added for ObjectIDs 9, 10, 12, 46, 48, 50 and 52; this
            // version throws NotSupportedException.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Receives the distinct non-virtual (MIName, Serial) pairs of one structure object; this
        /// version does nothing with them.
        /// </summary>
        protected virtual void SetInstruments(WizardStructureObject objekt, List<(string jalvabex, string ventil)> differentInstrumentsList) { }
    }
}
