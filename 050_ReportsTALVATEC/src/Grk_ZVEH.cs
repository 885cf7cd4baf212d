namespace Reports.TALVATEC
{
    using System;
    using System.Data;
    using System.Linq;
    using InterLayer.Wizard.WizardParameters;
    using Manager.Database;
    using Manager.Database.GUIDataHelper;
    using Manager.Database.Interfaces;
    using Manager.Database.ParameterSets;
    using Manager.Util;
    using WData;
    using WData.Interfaces;
    using static Manager.AppUtility.ApplicationSettings;

    /// <summary>
    /// Base of the reports with the older hook shapes: the project object (ObjectID 1) is the one page object and
    /// every circuit below it, at any depth, is one row of its circuit table; the other structure objects add
    /// their results (and parameters) to the project object.
    /// </summary>
    public abstract class Grk_ZVEH : TALVATECClass
    {
        /// <summary>
        /// Id of the circuit table on the project object.
        /// </summary>
        protected const int CircuitTableId = 103;

        /// <summary>
        /// Structure objects that are circuits (one table row each).
        /// </summary>
        protected static readonly int[] CircuitObjectIds = { 9, 10, 12, 46, 48, 50, 52 };

        protected override void fillStructureCollection(RecursiveTreeViewData recursiveData, WizardStructureObject pageObject, ref int count)
        {
            recursiveData.iTVD.Children = recursiveData.TvdVisibleChildren;
            if (recursiveData.iTVD.ObjectID == 1)
            {
                pageObject = this.createObjektWizardStructureData(recursiveData);
                this.wizard.WizardStructureObjectList.Add(pageObject);
                pageObject.WizardData = this.wizard;
            }

            foreach (RecursiveTreeViewData obj in recursiveData.Children.Where(x => x.VisibleInReport && x.iTVD is TVDStructureObject))
            {
                obj.iTVD.Children = obj.TvdVisibleChildren;
                if (CircuitObjectIds.Contains(obj.iTVD.ObjectID))
                {
                    this.addStructureObjectRow(this.tableOf(pageObject, CircuitTableId), obj, pageObject);
                }
                else if (obj.iTVD.ObjectID != 2 && obj.iTVD.Element.Element(MStructure.Parameters.StringValue) != null)
                {
                    var list = ParameterHelper.getParameterCollection(new SelectedObject { TvData = obj.iTVD, ShownObjectDefinition = InterLayer.InterLayer.IntLayer.StructureObjects.GetById(obj.iTVD.ObjectID) }, false);
                    this.addPropertiesToStoredDataCollection(pageObject.WizardObjectData.WizardStoredData, list);
                }

                this.addResultsToStoredDataCollection(pageObject, obj);
                this.fillStructureCollection(obj, pageObject, ref count);
            }
        }

        /// <summary>
        /// The page object's table of that id (named table_&lt;id&gt;), made with its row key when missing.
        /// </summary>
        protected WizardTable tableOf(IWizardObject pageObject, int tableId)
        {
            var wizardTable = pageObject.WizardObjectData.WizardTables.FirstOrDefault(t => t.TableId == tableId);
            if (wizardTable == null)
            {
                wizardTable = new WizardTable { TableId = tableId };
                WizardTable.addAutoIncrementColumn(wizardTable.Table);
                pageObject.WizardObjectData.WizardTables.Add(wizardTable);
            }

            return wizardTable;
        }

        /// <summary>
        /// Adds the structure object's row to the table: the wizard parameters that show its parameters, then its
        /// results.
        /// </summary>
        protected void addStructureObjectRow(WizardTable wizardTable, RecursiveTreeViewData obj, IWizardObject pageObject)
        {
            DataRow row = wizardTable.Table.AddRowWithSourceTypeRow(ApplicationSettingsPoco.ProReportShowAllMeasurementInReports);
            foreach (PropertyParameter property in new TreeViewDataMask(obj.iTVD).GetParameterCollection().Where(x => x.Value != null && x.ParameterDefinition != null))
            {
                var simpleNode = property.ParameterDefinition.Values.GetByName(property.Value.ToString());
                foreach (ReferenceWizardData reference in this.CertificateDefinition.WizardParameters.GetWizardTParameterReferenceById(property.ParameterDefinition.Id)
                    .Where(x => !x.DataBaseAttributeId.HasValue || x.DataBaseAttributeId == simpleNode?.Id))
                {
                    this.fillWizardRowDataWithAddParam(reference.WizardParameter, row, property.Value, obj.iTVD);
                }
            }

            this.fillStructureObjectWithResults(row, obj, pageObject.Instruments);
        }

        /// <summary>
        /// Writes the parameter's value into the row's column of the wizard parameter.
        /// </summary>
        protected virtual void fillWizardRowDataWithAddParam(WizardParameter wizardParameter, DataRow row, object propertyValue, ITreeViewData treeViewData)
        {
            if (!row.Table.Columns.Contains(wizardParameter.Id.ToString()))
            {
                row.Table.Columns.Add(wizardParameter.Id.ToString());
            }

            row[wizardParameter.Id.ToString()] = DataConverter.ConvertStoredValue(wizardParameter, propertyValue);
        }

        /// <summary>
        /// Fills a structure object's table row with its results; each report writes its own.
        /// </summary>
        protected virtual void fillStructureObjectWithResults(DataRow row, RecursiveTreeViewData viewdata, Instruments listInstr)
        {
            throw new NotSupportedException();
        }
    }
}
