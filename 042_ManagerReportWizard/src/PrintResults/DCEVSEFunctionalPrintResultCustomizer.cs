/*
 * Rewrites result trees before printing so that each measurement whose tree data ObjectID matches
 * the DC EVSE Functional constant shows one row per extracted state instead of its graph rows.
 * CustomizeData walks the list and descends into autotest layer objects. It hands each matching
 * object to CustomizeMeasurement, which reads state text from the object's XML element through
 * GraphHelper and swaps the graph rows for rows built by CreateStateRow. Rows are changed in place
 * in each object's RowDataSets, so the caller's objects carry the result.
 */
using Manager.Database.DataSets;
using Manager.Database.GUIDataHelper;
using Manager.Database.Graphs;
using Manager.Database.Interfaces;
using Manager.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using InterLayer.BaseClasses.Formulas;
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.Common.Statuses;
using StatusesEnum = InterLayer.Common.Statuses.GeneralStatus;

namespace Manager.ReportWizard.PrintResults
{
    public class DCEVSEFunctionalPrintResultCustomizer
    {
        // MID for DC EVSE Functional measurement
        private const int DC_EVSE_FUNCTIONAL_MID = 305;

        /// <summary>
        /// Customiziranje podataka za prikaz u stabilu rezultata tipa BindingList
        /// </summary>
        /// <param name="baseObjectList">Stablo rezultata</param>
        public void CustomizeData(BindingList<IBaseObject> baseObjectList)
        {
            // Each recursive call has its own try. An error inside a nested autotest list is
            // logged and ends only that nested pass while the outer loop goes on, but at the top
            // level the remaining objects are skipped.
            try
            {
                foreach (IBaseObject baseObj in baseObjectList)
                {
                    // Prvo proveravamo da li je AutotestlayerObject (rekurzija)
                    if (baseObj is AutotestlayerObject autotestLayer)
                    {
                        // Nested objects are handled first; the autotest layer object itself is
                        // then tested like any other entry.
                        CustomizeData(autotestLayer.BaseObjectList);
                    }
                    
                    if (IsDCEVSEFunctional(baseObj))
                    {
                        CustomizeMeasurement(baseObj);
                    }
                }
            }
            catch (Exception ex)
            {
                MLogger.WriteError("Error customizing DC EVSE Functional data for print (BindingList)", ex, true);
            }
        }

        /// <summary>
        /// Proverava da li je objekat DC Evse Functional merenje
        /// </summary>
        private bool IsDCEVSEFunctional(IBaseObject baseObj)
        {
            // A null object, or one without tree data, counts as non-matching instead of throwing.
            if (baseObj == null) return false;
            
            var treeViewData = baseObj.TreeVieeDataInfo;
            if (treeViewData == null) return false;
            
            return treeViewData.ObjectID == DC_EVSE_FUNCTIONAL_MID;
        }

        /// <summary>
        /// Customizira DC EVSE Functional rezultat - zamenjuje Graph red sa pojedinačnim stanjima
        /// </summary>
        private void CustomizeMeasurement(IBaseObject baseObj)
        {
            // Nothing changes unless the object has rows, at least one graph row and at least one
            // extracted state line; otherwise the graph stays in place.
            if (baseObj.RowDataSets == null) return;

            // Nadji Graph red
            List<GraphTableRowData> graphRows = baseObj.RowDataSets
                .OfType<GraphTableRowData>()
                .ToList();

            if (!graphRows.Any()) return;

            // Ekstraktuj stanja iz XML-a
            List<string> stateLines = GraphHelper.ExtractStatesFromXml(baseObj.TreeVieeDataInfo?.Element);
            
            // Checked before removal so that an object whose XML yields no states keeps its graph
            // instead of ending up with neither.
            if (!stateLines.Any()) return;

            // Ukloni Graph red
            foreach (var graphRow in graphRows)
            {
                // Removal iterates the copied list, not RowDataSets itself, which is why the query
                // above ends in ToList.
                baseObj.RowDataSets.Remove(graphRow);
            }

            // Dodaj redove za svako stanje
            foreach (string stateText in stateLines)
            {
                // Example: one graph row and three state lines leave the other rows in place and
                // append three state rows at the end, in the order the lines were extracted.
                var stateRow = CreateStateRow(baseObj, stateText);
                baseObj.RowDataSets.Add(stateRow);
            }
        }

        /// <summary>
        /// Kreira ITableRowData red za pojedinačno stanje
        /// </summary>
        private ITableRowData CreateStateRow(IBaseObject parentObject, string stateText)
        {
            // The state text serves as both Caption and Name, the value pair is empty and the
            // status Unvalued, so the row shows only its label. Each row points back to the
            // measurement it came from.
            return new StateTableRowData
            {
                BaseObject = parentObject,
                Caption = stateText,
                Name = stateText,
                Visible = true,
                Available = true,
                CategoryIndex = DataHelper.CategoryIndex.Statistics,
                Status = new GeneralStatusWraper(StatusesEnum.Unvalued),
                Value = new CaptionObjectPair
                {
                    Caption = string.Empty,
                    Value = string.Empty,
                    Visible = true
                }
            };
        }

        /// <summary>
        /// Interna klasa za predstavljanje stanja kao ITableRowData
        /// </summary>
        private class StateTableRowData : ITableRowData, INotifyPropertyChanged
        {
            public IBaseObject BaseObject { get; set; }
            public string Name { get; set; }
            public string Caption { get; set; }
            public string Description { get; set; }
            /// <summary>
            /// ObjectId stays at 0 for rows made by CreateStateRow.
            /// </summary>
            public int ObjectId { get; set; }
            public string ObjectPresenter { get; set; }
            public DataHelper.CategoryIndex CategoryIndex { get; set; }
            public string Category => CategoryIndex.ToString();
            public ITableRowData ChildViewValue { get; set; }
            public ITableRowData ParentViewValue { get; set; }
            public bool HasReference { get; set; }
            public XElement Xml { get; set; }
            public int ValueType { get; set; }
            public bool Visible { get; set; }
            public bool Available { get; set; }
            public GeneralStatusWraper Status { get; set; }
            public CaptionObjectPair Value { get; set; } = new CaptionObjectPair();
            public List<DataDisplayFormula> Formulas { get; set; }
            /// <summary>
            /// Values always returns null and SetChildViewValue ignores its input, so these rows
            /// carry no child data.
            /// </summary>
            public SimpleNodes Values { get => null; }

            public void SetChildViewValue(IEnumerable<XElement> enumerable) { }

            /// <summary>
            /// Never raised: only this class could invoke it, and nothing here does.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
        }
    }
}
