/*
 * Groups a FileInfo with path strings, a password, a culture name and four id strings. It has no
 * constructor, so every member starts null until an initializer or caller sets it.
 */
using System.IO;

namespace PvPostProcModule.Models.ImportDataModels
{
    public class EntryData
    {
        public FileInfo FileInfo { get; set; }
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
