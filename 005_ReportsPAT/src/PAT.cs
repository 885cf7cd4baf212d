using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;
using Manager.Database.ParameterSets;
using Manager.Database.Reports;
using Manager.Util;
using WData;

namespace Reports.PAT
{
    /// <summary>
    /// Base of the appliance (PAT) reports: the selected appliances with their ancestors' names and their parameters
    /// as rows of the "Appliances" table and their measurements (also those in autotests) as rows of the
    /// "Measurements" table (the data set's relation "SingleAutoVisualCollection" joins them), the instruments that
    /// made them, and the attachments. The derived report says how a row is filled (fillTables, addResultsToTable,
    /// addAttachementToTable) and where the instruments go (SetInstruments).
    /// </summary>
    public abstract class PAT : ReportPlugin
    {
        protected WizardData wizard;

        protected WizardApplianceCollection applDataSets;

        /// <summary>
        /// The two tables: Appliances keyed by applianceid, Measurements with mid then applianceid.
        /// </summary>
        protected WizardApplianceCollection createDataSet()
        {
            var appsDataset = new WizardApplianceCollection();
            var appliances = appsDataset.Tables.Add("Appliances");
            appliances.Columns.Add("applianceid", typeof(string));
            appliances.PrimaryKey = new[] { appliances.Columns["applianceid"] };
            var measurements = appsDataset.Tables.Add("Measurements");
            measurements.Columns.Add("mid", typeof(string));
            measurements.Columns.Add("applianceid", typeof(string));
            appsDataset.Relations.Add("SingleAutoVisualCollection", appliances.Columns["applianceid"], measurements.Columns["applianceid"]);
            return appsDataset;
        }

        /// <summary>
        /// Adds an appliance (an equipment object with data) and, below any other object, the appliances in it: the
        /// appliance's row gets its ancestors from the top down and then its own parameters (fillTables), a
        /// measurement row for each measurement (only the focused one where one was focused, none where an inspection
        /// was; an autotest's measurements when the autotest or one of them was focused, or nothing was), and its
        /// attachments.
        /// groupValue counts the appliances added.
        /// </summary>
        protected virtual void FillStructureCollection(RecursiveTreeViewData recData, WizardPATObject pageObject, string measID, string autotestID, string inspID, bool isFirst, ref int groupValue)
        {
            var node = recData.iTVD;
            node.Children = recData.TvdVisibleChildren;
            pageObject.MainWizardStructureObjectId = pageObject.MainWizardStructureObjectId ?? node.Id;
            if (node is TVDStructureObject && new SOReportsCorrelation().EquipmentObjectIds.Contains(node.ObjectID) && node.Children.Count != 0)
            {
                groupValue++;
                var ancestors = new List<ITreeViewData>();
                for (var parent = recData.Parent; parent != null; parent = parent.Parent)
                {
                    ancestors.Insert(0, parent.iTVD);
                }
                foreach (var ancestor in ancestors)
                {
                    fillTables(applDataSets, Parameters(ancestor), ancestor, node.Id);
                }
                var parameters = Parameters(node);
                addPropertiesToStoredDataCollection(pageObject.WizardObjectData.WizardStoredData, parameters);
                fillTables(applDataSets, parameters, node, node.Id);
                addResultsToStoredDataCollection(pageObject, recData);
                AddMeasurements(recData, node, pageObject, measID, autotestID, inspID);
                foreach (string attachment in node.Element?.Element(MStructure.Attachments.StringValue)?.Elements().Select(x => x.Value) ?? Enumerable.Empty<string>())
                {
                    var row = applDataSets.Tables["Measurements"].Rows.Add(node.Id + "/" + attachment, node.Id);
                    addAttachementToTable(row, node, attachment);
                }
            }
            foreach (var child in recData.Children.Where(x => x.VisibleInReport && x.iTVD is TVDStructureObject))
            {
                FillStructureCollection(child, pageObject, measID, autotestID, inspID, false, ref groupValue);
            }
            (pageObject.WizardObjectData as WizardObjectDataClassPAT).ApplianceList = applDataSets;
        }

        private void AddMeasurements(RecursiveTreeViewData recData, ITreeViewData appliance, WizardPATObject pageObject, string measID, string autotestID, string inspID)
        {
            foreach (var child in recData.Children.Where(x => x.VisibleInReport))
            {
                var item = child.iTVD;
                if (item is TVDAutotest)
                {
                    if (autotestID == "-1" || item.Id == autotestID)
                    {
                        AddMeasurements(child, appliance, pageObject, measID, "-1", inspID);
                    }
                }
                else if (item is TVDMeasurement && inspID == "-1" && (measID == "-1" || item.Id == measID))
                {
                    if (!applDataSets.Tables["Measurements"].AsEnumerable().Any(x => x.Field<string>("mid") == item.Id))
                    {
                        pageObject.Instruments.AddRange((item.GetInstrumentInfo() ?? new Instruments()).Where(x => pageObject.Instruments.All(y => y.GuId != x.GuId)));
                        addResultsToTable(applDataSets.Tables["Measurements"].Rows.Add(item.Id, appliance.Id), item);
                    }
                }
            }
        }

        private PropertyParameterCollection Parameters(ITreeViewData node)
        {
            return ParameterHelper.getParameterCollection(new SelectedObject
            {
                TvData = node,
                ShownObjectDefinition = InterLayer.InterLayer.IntLayer.StructureObjects.GetById(node.ObjectID)
            }, false);
        }

        protected void addStoredData(InterLayer.Wizard.WizardParameters.WizardParameter wizardParameter, WizardPATObject objekt, string value)
        {
            WizardDataHelper.addStoredData(wizardParameter, objekt, value);
        }

        protected abstract void fillTables(DataSet appsDataset, PropertyParameterCollection coll, ITreeViewData treeViewData, string rowKeyString);

        protected abstract void addResultsToStoredDataCollection(WizardPATObject objekt, RecursiveTreeViewData data);

        protected abstract void addResultsToTable(DataRow row, ITreeViewData measurment);

        protected abstract void addAttachementToTable(DataRow row, ITreeViewData objectData, string attachement);

        protected abstract void SetInstruments(WizardPATObject objekt, List<Tuple<string, string>> differentInstrumentsList);
    }
}
