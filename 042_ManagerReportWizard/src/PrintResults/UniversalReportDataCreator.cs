/*
 * Builds a UniversalReportData from a tree of results. Starting at a chosen node or at the first
 * list entry, it finds the enclosing structure object, walks the visible subtree and creates one
 * entry per structure object that has visible measurement children. FillWithMeasurements groups
 * those children into one element per autotest plus one shared element for single tests, while
 * collecting serials and user-instrument pairs. After the walk, CreateReportData groups the pairs
 * by serial into the instrument list. IncludeLimits and IncludeSubresults must be set before
 * CreateReportData, since every ReportDataSelector receives them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Manager.Database;
using Manager.Database.Graphs;
using Manager.Database.Reports;
using Manager.Database.GUIDataHelper;
using Manager.Util;
using ResourceDealer.Properties;
using System.Globalization;

namespace Manager.ReportWizard.PrintResults
{
    public class UniversalReportDataCreator : IDisposable
    {
        /// <summary>
        /// Disposing this creator disposes this collection too, so it must not be used afterwards.
        /// </summary>
        private RecursiveTreeViewdataCollection recursiveTreeViewdataCollection;
        private Manager.Database.Interfaces.ITreeViewData selectedElement;
        
        public event EventHandler<ProgressAreguments> Progress;
        public event EventHandler SetMaxCount;
        
        /// <summary>
        /// Filled during the tree walk and read only after it, when instruments are grouped by
        /// serial.
        /// </summary>
        private List<Tuple<UserData, Instrument>> _userInstrumenTuples = new List<Tuple<UserData, Instrument>>();
        private int objectCount = 0;
        private int objectProgress = 0;

        public UniversalReportDataCreator(RecursiveTreeViewdataCollection recursiveTreeViewdataCollection)
        {
            this.recursiveTreeViewdataCollection = recursiveTreeViewdataCollection;
        }

        public UniversalReportDataCreator(RecursiveTreeViewdataCollection recursiveTreeViewdataCollection, Manager.Database.Interfaces.ITreeViewData selectedElement)
        {
            this.recursiveTreeViewdataCollection = recursiveTreeViewdataCollection;
            this.selectedElement = selectedElement;
        }

        public UniversalReportData UniversalReportData { get; set; }
        
        public bool IncludeLimits { get; set; }
        
        public bool IncludeSubresults { get; set; }

        public void CreateReportData()
        {
            // Each call replaces the previous result object.
            UniversalReportData = new UniversalReportData();

            RecursiveTreeViewData treeRoot;
            if (selectedElement != null)
            {
                // With a selected element, the start node is the list entry with the same Id;
                // otherwise it is the first entry.
                treeRoot = recursiveTreeViewdataCollection.List.Find(x => x.Id.Equals(selectedElement.Id));
            }
            else
            {
                treeRoot = recursiveTreeViewdataCollection.List[0];
            }

            // A node with instrument data is not itself a report entry, so the walk climbs parents
            // until it reaches a structure object; the do-while always moves at least one level
            // up.
            if (treeRoot.iTVD.HavingInstrumentData)
            {
                do
                {
                    treeRoot = treeRoot.Parent;
                } while (!(treeRoot.iTVD is TVDStructureObject));
            }

            // Denominator for the progress percentage.
            objectCount = treeRoot.GetAllDescendants().Count(x => x.VisibleInReport);

            fillData(treeRoot);

            foreach (var instrumentGroup in _userInstrumenTuples.GroupBy(x => x.Item2.Serial))
            {
                // The calibration date comes from the first pair in the group, formatted with the
                // current culture's short date pattern; with no date the string stays empty.
                string calDate = "";
                if (instrumentGroup.First().Item2.CalibrationDate.HasValue)
                {
                    calDate = instrumentGroup.First().Item2.CalibrationDate.Value.ToString("d", CultureInfo.CurrentCulture);
                }
                UniversalReportData.Instruments.Add(new InstrumentReport(
                    instrumentGroup.First().Item2.MIName,
                    instrumentGroup.First().Item2.Serial,
                    String.Join(",", instrumentGroup.DistinctBy(y =>
                    {
                        if (String.IsNullOrEmpty(y.Item1.Name))
                        {
                            y.Item1.Name = y.Item2.XmlElement.Element(MStructure.InstrumentUserName.StringValue)?.Value;
                        }
                        return y.Item1.Name;
                    })
                    .Where(z => !String.IsNullOrEmpty(z.Item1.Name))
                    .Select(x => x.Item1.Name)),
                    calDate));
            }

        }
       

        private void fillData(RecursiveTreeViewData node)
        {
            ReportStructureObjectData item = null;
            // Only visible structure objects with at least one visible measurement child produce
            // an entry.
            if (node.iTVD is TVDStructureObject && node.VisibleInReport)
            {
                if (node.Children.Any(x => x.iTVD.HavingInstrumentData && x.VisibleInReport))
                {
                    item = new ReportStructureObjectData();

                    // Node names are joined with "//" in the reverse of ThisAndParents order.
                    item.Path = String.Join("//", node.ThisAndParents.Select(x => x.iTVD.Name).Reverse());
                    item.TreeViewData = node.iTVD;
                    FillWithMeasurements(item, node);
                    UniversalReportData.ObjectDatas.Add(item);
                    objectProgress++;
                    // Example: with objectCount 12 and objectProgress 3, the reported value is 25.
                    OnProgress(UniversalReportData, new ProgressAreguments(Convert.ToInt32((double)(objectProgress) / objectCount * 100)));
                }

            }

            // Recursion goes on into visible children whether or not this node produced an entry,
            // so nested structure objects get their own entries; hidden nodes are skipped together
            // with their whole subtree.
            foreach (RecursiveTreeViewData child in node.Children.Where(x => x.VisibleInReport))
            {
                fillData(child);
            }
        }

        /// <summary>
        /// The result object is passed as the sender of the event.
        /// </summary>
        private void OnProgress(UniversalReportData data, ProgressAreguments e)
        {        
            // Make sure theres atleast 1 subscriber  
            if (Progress != null)
            {
                // Notify the primary thred that an update has occurred  
                Progress(data, e);
            }       
        }

        private void OnSetMaxCount(UniversalReportData data, ProgressAreguments e)
        {        
            // Make sure theres atleast 1 subscriber  
            if (SetMaxCount != null)
            {
                // Notify the primary thred that an update has occurred  
                SetMaxCount(data, e);
            }       
        }

        private void FillWithMeasurements(ReportStructureObjectData item, RecursiveTreeViewData node)
        {
            ReportStructureObjectDataElement singleMeasurements = null;
            ReportDataSelector reportDataSelector = null;

            foreach (var measNode in
                node.Children.Where(x => x.iTVD.HavingInstrumentData && x.VisibleInReport))
            {
                objectProgress++;

                // This selector serves the single-test branch; the autotest branch builds its own
                // for each child.
                reportDataSelector = new ReportDataSelector(item, measNode, IncludeSubresults, IncludeLimits);

                item.SerialNumbers.AddRange(GetInstrumentSerialColl(measNode));

                // Instruments from virtual instrument info are left out of the instrument list,
                // though their serial text was still added above.
                if (!measNode.iTVD.GetInstrumentInfo().IsVirtual())
                {

                    foreach (Instrument extInstrument in measNode.iTVD.GetInstrumentInfo())
                    {
                        _userInstrumenTuples.Add(
                            new Tuple<UserData, Instrument>(measNode.iTVD.GetUserData(),
                            extInstrument));
                    }
                }

                // Each autotest becomes its own element holding every child measurement; children
                // are not filtered by VisibleInReport here.
                if (measNode.iTVD is TVDAutotest)
                {
                    var autotest = new ReportStructureObjectDataElement();

                    autotest.TreeViewData = measNode.iTVD;
                    autotest.Name = measNode.iTVD.Name;
                    autotest.Comment = measNode.iTVD.Comment;

                    foreach (RecursiveTreeViewData measChild in measNode.Children)
                    {
                        objectProgress++;
                        reportDataSelector = new ReportDataSelector(item, measChild, IncludeSubresults, IncludeLimits);
                        // Overwritten for each child, so the element keeps the date of the last
                        // child.
                        autotest.TestDate = reportDataSelector.GetDateTime();
                        autotest.ReportMeasurements.Add(reportDataSelector.CreateReportMeasurementObject());
                    }                    
                    item.ChildElements.Add(autotest);
                }
                else
                {
                    // All single tests of one structure object share one element, created on first
                    // use.
                    if (singleMeasurements == null)
                    {
                        singleMeasurements = new ReportStructureObjectDataElement();
                    }
                    singleMeasurements.Name = Resources.Singletests;
                    // Comment and TestDate are overwritten for each measurement, so the last
                    // single test's values remain.
                    singleMeasurements.Comment = measNode.iTVD.Comment;
                    singleMeasurements.TestDate = reportDataSelector.GetDateTime();
                    singleMeasurements.ReportMeasurements.Add(reportDataSelector.CreateReportMeasurementObject());
                }

            }
            // Added after the loop, so the single-test element follows all autotest elements in
            // ChildElements.
            if (singleMeasurements != null)
            {
                item.ChildElements.Add(singleMeasurements);
            }
        }

        /// <summary>
        /// A lazy iterator that AddRange enumerates at once. It yields the virtual-instrument text
        /// for virtual instruments and the serial otherwise.
        /// </summary>
        private static IEnumerable<string> GetInstrumentSerialColl(RecursiveTreeViewData measNode)
        {
            foreach (Instrument ins in measNode.iTVD.GetInstrumentInfo())
            {
                if (ins.IsVirtual)
                {
                    yield return Resources.VirtualInstrument;
                }
                else
                {
                    yield return ins.Serial;
                }
            }
        }


        public void Dispose()
        {
            recursiveTreeViewdataCollection.Dispose();
        }
    }
}
