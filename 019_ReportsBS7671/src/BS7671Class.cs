/*
 * Builds the WizardData for a BS7671 report from the report's tree of structure objects.
 * CreateWizardData moves from the focused tree node to a project node (ObjectID 1) and stores the
 * new WizardData in the shared wizard field. It then calls fillStructureCollection, which walks
 * the visible children recursively. Nodes with ObjectID 2 or 11 become their own
 * WizardStructureObject through createObjektWizardStructureData. Inspection and test nodes each
 * add one row to table 1 of the enclosing object via fillWizardRowData. Measurement results go to
 * two virtual hooks that throw NotSupportedException here, so a derived report must override both.
 */
using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;
using Manager.Database.ParameterSets;
using Manager.Util;

using ReportPlugin;
using ReportPlugin.Exceptions;

using WData;
using WData.Exceptions;
using WData.Interfaces;



using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Manager.AppUtility;
using InterLayer.Wizard.WizardParameters;
using InterLayer.Core;
using InterLayer.InterLayer;

namespace Reports.BS7671
{
    /// <summary>
    /// Abstract base for BS7671 report plugins; derived classes supply the result handling through
    /// the two virtual hooks at the end.
    /// </summary>
    public abstract class BS7671Class : ReportPlugin.ReportPlugin
    {
        /// <summary>
        /// Assigned by CreateWizardData and read by fillStructureCollection, which appends every
        /// new ObjectID 2 or 11 structure object to it; until CreateWizardData has run it is null.
        /// </summary>
        protected WizardData wizard;
        

        public override WizardData CreateWizardData(RecursiveTreeViewdataCollection recursiveColl,
            IEnumerable<ITreeViewData> focusedTVD, string certName)
        {

            // The wizard is stored in the field before any check, so each WizardDataException
            // below can carry it and the fill methods can add objects to it.
            wizard = new WizardData()
            {
                ReportFilter = recursiveColl.ReportFilter,
                RecursiveTVDColl = recursiveColl
            };


            try
            {
                //options to consider:  : projekt       : Ausgewählte Prüfung : Gesamter Projektumfang
                //                      : structure obj : Ausgewählte Prüfung : Gesamter Obj-Umfang
                //                      : structure obj : Ausgewählte Prüfung : Gesamter Projektumfang
                //                      : measurement   : Ausgewählte Prüfung : Gesamter Obj-Umfang

                RecursiveTreeViewData node = recursiveColl.FindById(focusedTVD.First().Id);

                // A structure object with ObjectID 0 is the tree root; its first structure-object
                // child is taken instead, and that child must be a project (ObjectID 1), otherwise
                // NoObjectsAvailable is raised.
                if(node.iTVD is TVDStructureObject && node.iTVD.ObjectID == 0) //selected the root node: take its first structure object child
                {
                    if (!node.StructureObjectChildren.Any())
                        throw new WizardDataException(WizardDataErrorType.NoObjectsAvailable, 1, wizard);

                    node = node.StructureObjectChildren?.FirstOrDefault();

                    if(node.iTVD.ObjectID != 1) //ensure that we have selected a project otherwise throw an error
                        throw new WizardDataException(WizardDataErrorType.NoObjectsAvailable, 1, wizard);
                }
                
                // A measurement hanging directly under the root has no project above it, so it is
                // rejected.
                if(node.iTVD.IsMeasurementType && node.Parent.iTVD.ObjectID == 0)
                {
                    throw new WizardDataException(WizardDataErrorType.NoObjectsAvailable, 1, wizard);
                }

                // A project that has structure-object children is kept as it is. Only structure
                // objects climb: for example an ObjectID 2 node inside a project moves to its
                // ObjectID 1 parent. A measurement node, or a project without structure children,
                // stays unchanged.
                if (node.iTVD.ObjectID != 1 || node.StructureObjectChildren.Count() == 0)
                {
                    if (node.iTVD is TVDStructureObject && node.iTVD.ObjectID !=1)
                    {
                        //traverse the tree till we find a project
                        while (node.iTVD is TVDStructureObject && (node.iTVD.ObjectID != 1))
                        {
                            // The climb stops at the first node that has ObjectID 1 or is not a
                            // TVDStructureObject.
                            node = node.Parent;
                        }
                    }
                }

                // Acts as the page object for inspection nodes found directly under the starting
                // node; ObjectID 2 and 11 descendants get their own objects in
                // wizard.WizardStructureObjectList.
                WizardStructureObject objekt = new WizardStructureObject();

                //fill objekt with all versioned data from selected TVD
                fillStructureCollection(node, objekt);

                // FocusedData is the resolved node, not necessarily the one the user focused, and
                // its TVD Id is recorded as the certificate creator.
                FocusedData = node;

                wizard.Header.CertificateCreatorId.Add(FocusedData.iTVD.Id);

            }
            catch (Exception ex)
            {

                throw ex;
            }

            return wizard;
        }

        /// <summary>
        /// Recursively copies the visible subtree of treeListNode into the wizard. pageObject is
        /// the structure object that receives table rows and stored data until a node with ObjectID
        /// 2 or 11 starts a new one. Only children whose type is exactly TVDStructureObject are
        /// handled, since GetType is compared rather than using is.
        /// </summary>
        protected virtual void fillStructureCollection(RecursiveTreeViewData treeListNode, WizardStructureObject pageObject)
        {
            WizardTable table = null;
            List<ReferenceWizardData> reference_node = null;
            TreeViewDataMask tvdMask = null;
            DataRow row = null;

            try
            {
                // Children hidden from the report are skipped together with their whole subtree.
                IEnumerable<RecursiveTreeViewData> rtvdList = treeListNode.Children.Where(x => x.VisibleInReport);

                foreach (RecursiveTreeViewData child in rtvdList)
                {
                    tvdMask = new TreeViewDataMask(child.iTVD);

                    if (child.iTVD.GetType() == typeof(TVDStructureObject))
                    {
                        switch (child.iTVD.ObjectID)
                        {
                            // Global default settings are not walked here;
                            // createObjektWizardStructureData reads them from the project or the
                            // object itself.
                            case 38:// Global:Voreinstellung
                                continue;
                            case 2:// Global:Projekt
                            case 11:// Projektobjekt Template
                                {
                                    // The recursion passes the new object as page object, so
                                    // everything below this node writes into it instead of into
                                    // the caller's object.
                                    WizardStructureObject newObjekt = createObjektWizardStructureData(child);
                                    wizard.WizardStructureObjectList.Add(newObjekt);
                                    newObjekt.WizardData = wizard;
                                    fillStructureCollection(child, newObjekt);
                                    continue;
                                }
                            case 9:// Allgemein:Besichtigung
                            case 10:// Allgemein:Besichtigung-Template
                            case 12:// Allgemein:Überprüfung
                            case 46:// Schleifenimpedanz:Überprüfung
                            case 48:// Erdungswiderstand:Überprüfung
                            case 50:// Fehlerstromschutzeinrichtung:Überprüfung
                            case 52:// Allgemein:Informationen
                                {
                                    // All inspection nodes of one page object share the table with
                                    // TableId 1, and each adds exactly one row. For example, a
                                    // project object with children 9 and 46 ends up with a two-row
                                    // table whose columns are wizard parameter ids.
                                    if (pageObject.WizardObjectData.WizardTables.Count != 0)
                                    {
                                        table = pageObject.WizardObjectData.WizardTables.FirstOrDefault(t => t.TableId == 1);
                                        row = table.Table.Rows.Add();
                                    }
                                    else
                                    {
                                        table = new WizardTable();
                                        // The auto-increment column is added before the first row
                                        // exists, so every row gets its own number.
                                        WizardTable.addAutoIncrementColumn(table.Table);
                                        row = table.Table.Rows.Add();
                                        table.TableId = 1;
                                        pageObject.WizardObjectData.WizardTables.Add(table);
                                    }

                                    foreach (PropertyParameter property in tvdMask.GetParameterCollection())
                                    {
                                        if (property.Value != null)
                                        {
                                            // For a "Custom" value the real choice is stored in a
                                            // separate parameter. Each value with a
                                            // DataParameterChildsId replaces property.Value with
                                            // that parameter's caption, so when several match, the
                                            // last one wins.
                                            if (DatasourceHelper.ValueToString(property, property.ParameterDefinition.ValueDataType) == "Custom")
                                            {
                                                foreach (var pv in property.Values) //look for the selected value in the customly added attribute....
                                                {
                                                    if (pv.DataParameterChildsId.HasValue)
                                                    {
                                                        if (tvdMask.GetParameterCollection().FirstOrDefault(x => x.ParameterDefinition.Id == pv.DataParameterChildsId.Value) != null)
                                                        {
                                                            property.Value = tvdMask.GetParameterCollection().FirstOrDefault(x => x.ParameterDefinition.Id == pv.DataParameterChildsId.Value).ValueCaption;
                                                        }
                                                    }


                                                }
                                            }

                                            // Maps the database parameter definition to the wizard
                                            // parameters that should show it; properties without a
                                            // mapping put nothing into the row.
                                            reference_node = CertificateDefinition.WizardParameters.GetWizardTParameterReferenceById(property.ParameterDefinition.Id);
                                            if (reference_node != null && reference_node.Count != 0)
                                            {
                                                foreach (var referenceItem in reference_node)
                                                {
                                                    // References with a DataBaseAttributeId apply only
                                                    // to one stored option: the option whose
                                                    // KeyStringName equals the current value is found,
                                                    // and only references tied to that option's Id get
                                                    // the caption. If no option matches, simplNode is
                                                    // null and no column is written. Repeated passes
                                                    // over the same references set the same cells to the
                                                    // same value.
                                                    if(referenceItem.DataBaseAttributeId != null)
                                                    {
                                                        var simplNode = property.ParameterDefinition.Values.FirstOrDefault(x => x.KeyStringName.Equals(property.Value.ToString()));
                                                        foreach (var db in reference_node.Where(f => f.DataBaseAttributeId.HasValue && f.DataBaseAttributeId.Value == simplNode?.Id))
                                                        {
                                                            if(db != null)
                                                            fillWizardRowData(db.WizardParameter, row, property.ValueCaption);
                                                        }
                                                    }
                                                    else
                                                    fillWizardRowData(referenceItem.WizardParameter, row, property.ValueCaption);
                                                }
                                            }
                                        }

                                    }


                                    // The order matters: results go into the row just added, then
                                    // into stored data, and only then is the child walked with the
                                    // same page object, so nested inspection nodes add further
                                    // rows to the same table.
                                    fillStructureObjectWithResults(row, child);

                                    addResultsToStoredDataCollection(pageObject, child);

                                    fillStructureCollection(child, pageObject);

                                    continue;

                                }
                            // Any other ObjectID falls through to the code below: its own
                            // properties and results become stored data, but its children are not
                            // visited.
                            default:
                                break;
                        }

                        // Properties are read only when the node's XML element contains the
                        // parameters element.
                        if(child.iTVD.Element.Element(MStructure.Parameters.StringValue) != null) 
                        {
                            PropertyParameterCollection parameterColl =
                                ParameterHelper.getParameterCollection(
                                new SelectedObject()
                                {
                                    TvData = child.iTVD,
                                    ShownObjectDefinition = IntLayer.StructureObjects.GetById(child.iTVD.ObjectID),
                                },
                                false);
                            addPropertiesToStoredDataCollection(pageObject.WizardObjectData.WizardStoredData, parameterColl);
                        }

                        addResultsToStoredDataCollection(pageObject, child);

                    }

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds a WizardStructureObject for an ObjectID 2 or 11 node, filling its stored data in
        /// this order: its own properties, then the project's, then the global default node's
        /// properties and results, and finally its own results. Returns null for any node whose
        /// type is not exactly TVDStructureObject.
        /// </summary>
        protected virtual WizardStructureObject createObjektWizardStructureData(RecursiveTreeViewData recursiveTVD)
        {
            if (recursiveTVD.iTVD.GetType() == typeof(TVDStructureObject))
            {
                WizardStructureObject newObject = new WizardStructureObject();
                newObject.Id = recursiveTVD.iTVD.Id;
                // Defaults to the object's own Id; for ObjectID 11 it is replaced below by the Id
                // of the nearest ObjectID 2 ancestor.
                newObject.MainWizardStructureObjectId = recursiveTVD.iTVD.Id;
                newObject.ObjectID = recursiveTVD.iTVD.ObjectID;
                newObject.Name = recursiveTVD.iTVD.Name;
                newObject.ParentId = recursiveTVD.iTVD.ParentID;

                RecursiveTreeViewData projectNode = null, structureObjectNode = null;

                if (recursiveTVD.iTVD.Element.Element(MStructure.Parameters.StringValue) != null)
                {
                    PropertyParameterCollection parameterColl =
                        ParameterHelper.getParameterCollection(
                        new SelectedObject()
                        {
                            TvData = recursiveTVD.iTVD,
                            ShownObjectDefinition = IntLayer.StructureObjects.GetById(recursiveTVD.iTVD.ObjectID),
                        },
                        false);

                    addPropertiesToStoredDataCollection(newObject.WizardObjectData.WizardStoredData, parameterColl);

                    // Finds the nearest node with ObjectID 1, starting from the object itself and
                    // going up through its parents.
                    projectNode = recursiveTVD;
                    while (projectNode != null && projectNode.iTVD.ObjectID != 1)
                        projectNode = projectNode.Parent;

                    // Objects with ObjectID 2 and 11 also get the project's properties, added
                    // after their own.
                    if (recursiveTVD?.iTVD != null && (newObject.ObjectID == 2 || newObject.ObjectID == 11))
                    {
                        parameterColl = ParameterHelper.getParameterCollection(
                            new SelectedObject()
                            {
                                TvData = projectNode.iTVD,
                                ShownObjectDefinition = IntLayer.StructureObjects.GetById(projectNode.iTVD.ObjectID),
                            },
                            false);
                        addPropertiesToStoredDataCollection(newObject.WizardObjectData.WizardStoredData, parameterColl);
                    }


                    if (newObject.ObjectID == 11)
                    {
                        structureObjectNode = recursiveTVD;
                        while (structureObjectNode != null && structureObjectNode.iTVD.ObjectID != 2)
                            structureObjectNode = structureObjectNode.Parent;

                        newObject.MainWizardStructureObjectId = structureObjectNode.Id;
                    }

                    RecursiveTreeViewData globalNode = recursiveTVD;
                    // In region 4000 the global defaults are looked up among the object's own
                    // children; in every other region, 1000 included, among the project's
                    // children.
                    switch (Constants.CurrentRegion.Id)
                    {
                        case 1000:
                            globalNode = projectNode;
                            break;
                        case 4000:
                            globalNode = recursiveTVD;
                            break;
                        default:
                            globalNode = projectNode;
                            break;
                    }

                    // Only the first ObjectID 38 child is used, because of the break. TVDAutotest
                    // grandchildren of each child scanned up to and including that one have
                    // Children narrowed to their visible children.
                    foreach (RecursiveTreeViewData item in globalNode.Children)
                    {
                        ITreeViewData data = item.iTVD;
                        foreach (RecursiveTreeViewData object_child in item.Children)
                        {
                            if (object_child.iTVD.GetType() == typeof(TVDAutotest))
                            {
                                    object_child.iTVD.Children = object_child.TvdVisibleChildren;
                            }
                        }

                        //fill global objekt templates such as: default values, wetterparameter
                        if (data.GetType() == typeof(TVDStructureObject) &&
                            data.ObjectID == 38) //for default values and global context
                        {
                            parameterColl = ParameterHelper.getParameterCollection(
                                new SelectedObject()
                                {
                                    TvData = data,
                                    ShownObjectDefinition = IntLayer.StructureObjects.GetById(data.ObjectID),
                                },
                                false);
                            addPropertiesToStoredDataCollection(newObject.WizardObjectData.WizardStoredData, parameterColl);

                            data.Children = item.TvdVisibleChildren;
                            addResultsToStoredDataCollection(newObject, item);
                            break;
                        }
                    }

                }

                // Runs whether or not the node has parameters, narrowing its children to the
                // visible ones just before its results are collected.
                recursiveTVD.iTVD.Children = recursiveTVD.TvdVisibleChildren;
                addResultsToStoredDataCollection(newObject, recursiveTVD);
                return newObject;
            }
            return null;
        }

        /// <summary>
        /// Column names are the wizard parameter id as text and are created when first needed, so
        /// rows added earlier hold DBNull in a column created later. The value is converted by
        /// DataConverter.ConvertStoredValue before it is stored.
        /// </summary>
        private void fillWizardRowData(WizardParameter wizardParameter, DataRow row, object propertyValue)
        {
            //if the table doesn't have a column for the wizardParameter, add it
            if (!row.Table.Columns.Contains(wizardParameter.Id.ToString()))
            {
                row.Table.Columns.Add(wizardParameter.Id.ToString());
            }

            row[wizardParameter.Id.ToString()] = DataConverter.ConvertStoredValue(wizardParameter, propertyValue);
        }






        /// <summary>
        /// Hook that adds a node's results to an object's stored data. It is called from
        /// fillStructureCollection and from createObjektWizardStructureData, so a derived class
        /// must override it.
        /// </summary>
        protected virtual void addResultsToStoredDataCollection(WizardStructureObject objekt, RecursiveTreeViewData data)
        {
            throw new NotSupportedException();
        }





        /// <summary>
        /// Hook that writes the measurement results of an inspection node into the table row
        /// created for it in fillStructureCollection.
        /// </summary>
        protected virtual void fillStructureObjectWithResults(DataRow row, RecursiveTreeViewData viewdata)
        {
            //to implement for each measurement type:
            //for example: Insulation measurement has different results (L-N, N-PE, L-PE, L/N-PE), or earthing measurement like parallel or dual tip.
            throw new NotSupportedException();
        }

    }

}
