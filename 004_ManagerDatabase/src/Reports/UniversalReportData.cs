using System;
using System.Collections.Generic;
using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;

namespace Manager.Database.Reports
{
    /// <summary>
    /// The data of a report over a project's tree: each structure object that holds measurements, and the
    /// instruments they were made with.
    /// </summary>
    public class UniversalReportData
    {
        public List<ReportStructureObjectData> ObjectDatas { get; } = new List<ReportStructureObjectData>();

        public List<InstrumentReport> Instruments { get; } = new List<InstrumentReport>();
    }

    /// <summary>
    /// A structure object in a report: its path in the tree, the serial numbers of the instruments its
    /// measurements were made with, and its autotests and single tests.
    /// </summary>
    public class ReportStructureObjectData
    {
        /// <summary>
        /// The names of the object and its parents from the root, joined by "//".
        /// </summary>
        public string Path { get; set; }

        public ITreeViewData TreeViewData { get; set; }

        public List<string> SerialNumbers { get; } = new List<string>();

        public List<ReportStructureObjectDataElement> ChildElements { get; } = new List<ReportStructureObjectDataElement>();
    }

    /// <summary>
    /// An autotest, or the single tests of a structure object, with the values of its measurements.
    /// </summary>
    public class ReportStructureObjectDataElement
    {
        public ITreeViewData TreeViewData { get; set; }

        public string Name { get; set; }

        public string Comment { get; set; }

        public DateTime? TestDate { get; set; }

        public List<ObjectFunctionViewData> ReportMeasurements { get; } = new List<ObjectFunctionViewData>();
    }

    /// <summary>
    /// An instrument in a report: model, serial number, the names of its users, calibration date.
    /// </summary>
    public class InstrumentReport
    {
        public InstrumentReport(string name, string serial, string users, string calibrationDate)
        {
            Name = name;
            Serial = serial;
            Users = users;
            CalibrationDate = calibrationDate;
        }

        public string Name { get; }

        public string Serial { get; }

        public string Users { get; }

        public string CalibrationDate { get; }
    }

    /// <summary>
    /// How far the report data are made, in percent.
    /// </summary>
    public class ProgressAreguments : EventArgs
    {
        public ProgressAreguments(int progress)
        {
            Progress = progress;
        }

        public int Progress { get; }
    }
}
