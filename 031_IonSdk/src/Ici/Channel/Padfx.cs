/*
 * Reads a project file into a Workspace tree. Read and ReadAsync both end in Load. Load unzips the
 * data entry and parses it as XML, then builds one StructureObject per element, with its
 * measurements. It then links each object to its parent by id and returns the objects left without
 * a parent as roots. Missing container elements yield empty lists, while a missing numeric Id
 * attribute or GraphID makes the int cast throw.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Ion.Sdk.Idi;

namespace Ion.Sdk.Ici.Channel
{
    /// <summary>
    /// Reads a project file (.padfx): a zip whose entry DataSource.padf holds the flat list of structure
    /// objects (linked by ParentID to the parent's Id) with their measurements, values and graphs.
    /// </summary>
    public static class Padfx
    {
        private const string DataSourceEntry = "DataSource.padf";

        public static Workspace Read(string path)
        {
            using (var file = File.OpenRead(path))
            {
                return Load(file);
            }
        }

        public static async Task<Workspace> ReadAsync(string path)
        {
            // The whole file is read asynchronously into memory, so the zip and XML parsing in
            // Load does no further file I/O. The buffer must be rewound first, because CopyToAsync
            // leaves it at its end.
            var buffer = new MemoryStream();
            using (var file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, true))
            {
                await file.CopyToAsync(buffer).ConfigureAwait(false);
            }
            buffer.Position = 0;
            return Load(buffer);
        }

        private static Workspace Load(Stream stream)
        {
            XDocument document;
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Read))
            {
                // GetEntry matches the full entry name exactly, so an entry with different case or
                // inside a folder counts as missing and the file is rejected.
                var entry = zip.GetEntry(DataSourceEntry) ?? throw new InvalidDataException($"The project file holds no {DataSourceEntry}.");
                using (var data = entry.Open())
                {
                    // The document is loaded inside both using blocks, so the entry stream and the
                    // zip are closed before the tree is built.
                    document = XDocument.Load(data);
                }
            }

            // A file without a root or a Data element gives no elements, and so an empty
            // Workspace.
            var elements = document.Root?.Element("Data")?.Elements("StructureObject").ToList() ?? new List<XElement>();
            var objects = new List<StructureObject>();
            var byId = new Dictionary<string, StructureObject>();
            foreach (var element in elements)
            {
                var measurements = element.Element("Measurements")?.Elements("Measurement").Select(ReadMeasurement).ToList();
                var structureObject = new StructureObject((string)element.Attribute("Id"), (string)element.Element("Name"), measurements ?? new List<Measurement>());
                objects.Add(structureObject);
                // Objects without an Id share the empty-string key. When ids repeat, the last
                // object stored wins, so children link to the last object with that id.
                byId[structureObject.Guid ?? string.Empty] = structureObject;
            }

            // The root's ParentID is -1; an object whose parent is not in the file stands at the top as well.
            var roots = new List<StructureObject>();
            // elements[i] and objects[i] line up because the first loop adds one object per
            // element, in order. All objects exist before linking starts, so a parent listed after
            // its child still receives it. Children are added in file order.
            for (var i = 0; i < objects.Count; i++)
            {
                var parentId = (string)elements[i].Element("ParentID");
                // The self check stops an object whose ParentID equals its own Id from becoming
                // its own child and dropping out of the roots.
                if (parentId != null && byId.TryGetValue(parentId, out var parent) && parent != objects[i])
                    parent.AddChild(objects[i]);
                else
                    roots.Add(objects[i]);
            }

            return new Workspace(roots);
        }

        private static Measurement ReadMeasurement(XElement element)
        {
            var parameters = element.Element("MeasurementParameters")?.Elements("MeasurementParameter").Select(ReadParameter).ToList();
            var results = element.Element("MeasurementResults")?.Elements("MeasurementResult")
                .Select(r => new MeasurementResult((int)r.Attribute("Id"), new DataValue((string)r.Element("Value")))).ToList();
            var graphs = element.Element("Graphs")?.Elements("Graph").Select(ReadGraph).ToList();
            return new Measurement((string)element.Attribute("Id"), parameters ?? new List<MeasurementParameter>(),
                results ?? new List<MeasurementResult>(), graphs ?? new List<MeasurementGraph>());
        }

        /// <summary>
        /// A parameter holds one Value, or a GenericValue whose Values (keyed by AttributeID) are its contained parameters.
        /// </summary>
        private static MeasurementParameter ReadParameter(XElement element)
        {
            var contained = element.Element("GenericValue")?.Elements("Value")
                .Select(v => new MeasurementParameter((int)v.Attribute("AttributeID"), new DataValue(v.Value), new List<MeasurementParameter>())).ToList();
            return new MeasurementParameter((int)element.Attribute("Id"), new DataValue((string)element.Element("Value")), contained ?? new List<MeasurementParameter>());
        }

        /// <summary>
        /// Each point of a stream holds one value per axis, separated by ';'.
        /// </summary>
        private static MeasurementGraph ReadGraph(XElement element)
        {
            var streams = element.Element("Streams")?.Elements("Stream")
                .Select(s => new GraphStream((s.Element("Points")?.Elements("Point") ?? Enumerable.Empty<XElement>())
                    .Select(p => new GraphPoint(p.Value.Split(';').Select(c => new DataValue(c)).ToList())).ToList())).ToList();
            return new MeasurementGraph((int)element.Element("GraphID"), streams ?? new List<GraphStream>());
        }
    }
}
