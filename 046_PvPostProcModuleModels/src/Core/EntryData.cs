/*
 * Plain data holder for a file reference, IuCurve and panel identifiers for structure objects and
 * measurements, public and private database paths, a public database pass, an explorer path and a
 * culture name.
 */
using System.IO;

namespace PvPostProcModule.Models.Core
{
    public class EntryData
    {
        public FileInfo? FileInfo { get; set; }

        public string StructureObjectIuCurveId { get; set; }

        public string MeasurementIuCurveId { get; set; }

        public string StructureObjectPanelId { get; set; }

        public string MeasurementPanelId { get; set; }

        public string PublicDbPath { get; set; }

        public string PublicDbPass { get; set; }

        public string PrivateDbPath { get; set; }

        public string PvDbExplorerPath { get; set; }

        public string CultureName { get; set; }
    }
}
