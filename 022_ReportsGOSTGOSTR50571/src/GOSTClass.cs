using System.Collections.Generic;
using System.Data;
using System.Linq;
using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;
using Manager.Database.ParameterSets;
using WData;
using WData.Exceptions;

namespace Reports.GOST
{
    /// <summary>
    /// Base of the GOST protocol reports: one report object for the installation (structure object 2) the focused
    /// node is in or under, with its parameters and the summary the plug-in stores (addResultsToStoredDataCollection),
    /// and for each protocol a table with a row for each structure object in the installation that has results for it
    /// (fillStructureObjectWithResults fills and numbers the row; a row it leaves with no more than its number is
    /// dropped).
    /// </summary>
    public abstract class GOSTClass : ReportPlugin
    {
        /// <summary>
        /// The installation's object id.
        /// </summary>
        public const int INSTALLATION = 2;

        /// <summary>
        /// The table of each protocol (protocol number, table id).
        /// </summary>
        protected static readonly Dictionary<int, int> ProtocolTables = new Dictionary<int, int> { { 2, 2 }, { 3, 4 }, { 4, 6 }, { 5, 8 }, { 6, 9 }, { 7, 12 } };

        /// <summary>
        /// The column of a protocol row that names its object.
        /// </summary>
        public const string ObjectNameColumn = "Name";

        public override WizardData CreateWizardData(RecursiveTreeViewdataCollection recursiveColl, IEnumerable<ITreeViewData> focusedTVD, string certName)
        {
            var wizard = new WizardData { ReportFilter = recursiveColl.ReportFilter, RecursiveTVDColl = recursiveColl };
            var focused = focusedTVD.FirstOrDefault();
            var installation = focused == null ? null : recursiveColl.FindById(focused.Id);
            while (installation != null && !(installation.iTVD is TVDStructureObject && installation.iTVD.ObjectID == INSTALLATION))
            {
                installation = installation.Parent;
            }
            if (installation == null)
            {
                throw new WizardDataException(WizardDataErrorType.NoMatchingObjects, INSTALLATION, wizard);
            }
            FocusedData = installation;
            wizard.Header.CertificateCreatorId.Add(installation.iTVD.Id);

            var objekt = new WizardStructureObject
            {
                Id = installation.iTVD.Id,
                MainWizardStructureObjectId = installation.iTVD.Id,
                ObjectID = installation.iTVD.ObjectID,
                Name = installation.iTVD.Name,
                ParentId = installation.Parent?.iTVD.Id,
                WizardData = wizard
            };
            addPropertiesToStoredDataCollection(objekt.WizardObjectData.WizardStoredData, ParameterHelper.getParameterCollection(new SelectedObject
            {
                TvData = installation.iTVD,
                ShownObjectDefinition = InterLayer.InterLayer.IntLayer.StructureObjects.GetById(installation.iTVD.ObjectID)
            }, false));
            addResultsToStoredDataCollection(objekt, installation);

            var objects = StructureObjects(installation).ToList();
            foreach (var protocol in ProtocolTables)
            {
                var table = new WizardTable { TableId = protocol.Value };
                WizardTable.addAutoIncrementColumn(table.Table);
                table.Table.Columns.Add(ObjectNameColumn);
                int fixedColumns = table.Table.Columns.Count;
                foreach (var node in objects)
                {
                    var row = table.Table.NewRow();
                    row[ObjectNameColumn] = node.iTVD.Name;
                    fillStructureObjectWithResults(row, node, protocol.Key);
                    // The hook numbers every row it fills; a row that got nothing besides its number has no results.
                    if (table.Table.Columns.Cast<DataColumn>().Skip(fixedColumns).Count(x => !row.IsNull(x) && !string.IsNullOrEmpty(row[x].ToString())) > 1)
                    {
                        table.Table.Rows.Add(row);
                    }
                }
                if (table.Table.Rows.Count > 0)
                {
                    objekt.WizardObjectData.WizardTables.Add(table);
                }
            }
            wizard.WizardStructureObjectList.Add(objekt);
            return wizard;
        }

        /// <summary>
        /// The installation and the structure objects in it, parents before their children.
        /// </summary>
        private static IEnumerable<RecursiveTreeViewData> StructureObjects(RecursiveTreeViewData node)
        {
            yield return node;
            foreach (var child in node.Children.Where(x => x.VisibleInReport && x.iTVD is TVDStructureObject))
            {
                foreach (var item in StructureObjects(child))
                {
                    yield return item;
                }
            }
        }

        protected abstract void fillStructureObjectWithResults(DataRow row, RecursiveTreeViewData viewdata, int protocolNum);

        protected abstract void addResultsToStoredDataCollection(WizardStructureObject objekt, RecursiveTreeViewData data);
    }
}
