namespace Reports.VELDEZA
{
    using System.Linq;
    using Manager.Database;
    using Manager.Database.GUIDataHelper;
    using Reports.TALVATEC;
    using WData;
    using WData.Interfaces;

    /// <summary>
    /// Base of the lightning-protection reports. It has the hook shapes of Grk_ZVEH and fills its rows the same way,
    /// but its report objects are the project (ObjectID 1) and each installation part below it (2, 11, 13, 14, 31);
    /// every other structure object below a part is a test sample: one row in the part's stress table (table_LP for
    /// an EX zone part, ObjectID 14, else table_EB) and one in its rise-time table (table_SA).
    /// </summary>
    public abstract class VELDEZAClass : Grk_ZVEH
    {
        /// <summary>
        /// Structure objects that are report objects of their own.
        /// </summary>
        protected static readonly int[] PartObjectIds = { 2, 11, 13, 14, 31 };

        protected const int StressTableId = 1;

        protected const int RiseTimeTableId = 2;

        protected const int ExZoneStressTableId = 3;

        protected override void fillStructureCollection(RecursiveTreeViewData recursiveData, WizardStructureObject pageObject, ref int count)
        {
            recursiveData.iTVD.Children = recursiveData.TvdVisibleChildren;
            if (recursiveData.iTVD.ObjectID == 1 || PartObjectIds.Contains(recursiveData.iTVD.ObjectID))
            {
                pageObject = this.createObjektWizardStructureData(recursiveData);
                this.wizard.WizardStructureObjectList.Add(pageObject);
                pageObject.WizardData = this.wizard;
            }

            foreach (RecursiveTreeViewData obj in recursiveData.Children.Where(x => x.VisibleInReport && x.iTVD is TVDStructureObject))
            {
                obj.iTVD.Children = obj.TvdVisibleChildren;
                if (!PartObjectIds.Contains(obj.iTVD.ObjectID))
                {
                    if (pageObject.ObjectID != 1)
                    {
                        this.addStructureObjectRow(this.namedTable(pageObject, pageObject.ObjectID == 14 ? ExZoneStressTableId : StressTableId), obj, pageObject);
                        this.addStructureObjectRow(this.namedTable(pageObject, RiseTimeTableId), obj, pageObject);
                    }

                    this.addResultsToStoredDataCollection(pageObject, obj);
                }

                this.fillStructureCollection(obj, pageObject, ref count);
            }
        }

        /// <summary>
        /// The part's table of that id, named as the rows are filled (table_EB, table_SA, table_LP).
        /// </summary>
        private WizardTable namedTable(IWizardObject pageObject, int tableId)
        {
            var wizardTable = this.tableOf(pageObject, tableId);
            wizardTable.Table.TableName = tableId == StressTableId ? "table_EB" : tableId == RiseTimeTableId ? "table_SA" : "table_LP";
            return wizardTable;
        }
    }
}
