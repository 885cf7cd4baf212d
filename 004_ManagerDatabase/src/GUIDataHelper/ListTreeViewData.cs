using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using InterLayer;
using Manager.Database.Interfaces;
using Manager.Util;
using Manager.Util.FileCompression;

namespace Manager.Database.GUIDataHelper
{
    /// <summary>
    /// A project file's tree as a flat list of nodes (structure objects, autotests, measurements, inspections), each
    /// linked to its parent by ParentID; loaded from and saved to the DataSource.padf entry of the file's zip.
    /// </summary>
    public class ListTreeViewData : List<ITreeViewData>
    {
        public const string DataSourceEntryName = "DataSource.padf";

        public ListTreeViewData()
        {
            Header = new Header();
        }

        /// <summary>
        /// Reads the tree from the file (its working copy when one is set).
        /// </summary>
        public ListTreeViewData(ZipFileInfo fileArchiveInfo) : this()
        {
            FileArchiveInfo = fileArchiveInfo;
            XDocument document;
            using (var zip = new ZipArchive(new FileStream(WorkingFile.FullName, FileMode.Open, FileAccess.Read), ZipArchiveMode.Read))
            {
                var entry = zip.Entries.FirstOrDefault(a => a.FullName.Equals(DataSourceEntryName, StringComparison.OrdinalIgnoreCase))
                    ?? throw new InvalidDataException(DataSourceEntryName + " is missing");
                using (var stream = entry.Open())
                {
                    document = XDocument.Load(stream);
                }
            }

            Header = new Header(document.Root.Element(MStructure.Header.StringValue));
            foreach (var structureObject in document.Root.Element(MStructure.Data.StringValue)?.Elements(MStructure.StructureObject.StringValue) ?? Enumerable.Empty<XElement>())
            {
                var node = new TVDStructureObject();
                node.LoadFromElement(structureObject, null);
                Add(node);
                AddChildren(node, node);
            }
        }

        public ZipFileInfo FileArchiveInfo { get; set; }

        public Header Header { get; set; }

        public Instruments Instruments { get; } = new Instruments();

        public Users Users { get; } = new Users();

        public string Name { get; set; }

        public bool IsDirty { get; set; }

        private FileInfo WorkingFile => FileArchiveInfo.TempFileInfo ?? FileArchiveInfo.FileInfo;

        /// <summary>
        /// Adds a node for the element under the given parent (its kind by the element's name).
        /// </summary>
        public ITreeViewData Add(XElement element, ITreeViewData parent, bool markDirty)
        {
            var node = CreateNode(element);
            node.LoadFromElement(element, parent?.Id);
            node.ObjectOwner = node is TVDStructureObject ? node : parent?.ObjectOwner;
            Add(node);
            AddChildren(node, node.ObjectOwner);
            IsDirty |= markDirty;
            return node;
        }

        /// <summary>
        /// Adds a copy of the element as a new node; with newId the copy gets its own key.
        /// </summary>
        public ITreeViewData AddNew(XElement element, ITreeViewData parent, bool newId, bool markDirty)
        {
            var copy = new XElement(element);
            if (newId)
            {
                copy.SetAttributeValue(MStructure.Id.StringValue, DatabaseUtils.GetUniqueKey());
            }

            return Add(copy, parent, markDirty);
        }

        /// <summary>
        /// The document as it is written to DataSource.padf, with the checksum of its content in the root's Id.
        /// </summary>
        public XDocument ToXDocument()
        {
            var database = new XElement("Database",
                Header.Element != null ? new XElement(Header.Element) : DatasourceHelper.createNewHeader(),
                new XElement(MStructure.Data.StringValue, this.OfType<TVDStructureObject>().Select(a => new XElement(a.Element))));
            var crc = new CRCheck();
            database.SetAttributeValue(MStructure.Id.StringValue, crc.ComputeCRC(crc.getContentForElsalixCrcChecking(database.ToString())));
            return new XDocument(new XDeclaration("1.0", "UTF-8", "yes"), database);
        }

        /// <summary>
        /// Writes the tree into the file's zip and saves the working copy to the file.
        /// </summary>
        public void Save()
        {
            StringWriter writer = new Utf8StringWriter();
            ToXDocument().Save(writer, SaveOptions.None);
            using (var zip = new ZipArchive(new FileStream(WorkingFile.FullName, FileMode.Open), ZipArchiveMode.Update))
            {
                zip.Entries.Where(a => a.FullName.Equals(DataSourceEntryName, StringComparison.OrdinalIgnoreCase)).ToList().ForEach(a => a.Delete());
                using (var entryWriter = new StreamWriter(zip.CreateEntryWithStandardizedPath(DataSourceEntryName).Open(), Encoding.UTF8))
                {
                    entryWriter.Write(writer.ToString());
                }
            }

            FileArchiveInfo.Save();
            FileArchiveInfo.IsVirtual = false;
            IsDirty = false;
        }

        /// <summary>
        /// Saves under another name: the file is copied there and from then on the tree belongs to it.
        /// </summary>
        public void SaveAs(string path)
        {
            if (FileArchiveInfo.TempFileInfo == null)
            {
                FileArchiveInfo.TempFileInfo = FileArchiveInfo.FileInfo;
            }

            FileArchiveInfo.FileInfo = new FileInfo(path);
            Name = Path.GetFileName(path);
            Save();
        }

        private void AddChildren(ITreeViewData parent, ITreeViewData owner)
        {
            foreach (var child in parent.Element.Elements().SelectMany(a => a.Elements()).Where(a => ChildElementNames.Contains(a.Name.LocalName)))
            {
                var node = CreateNode(child);
                node.LoadFromElement(child, parent.Id);
                node.ObjectOwner = owner;
                Add(node);
                AddChildren(node, owner);
            }
        }

        private static readonly string[] ChildElementNames =
        {
            MStructure.Autotest.StringValue, MStructure.Measurement.StringValue, MStructure.InspectionTest.StringValue, MStructure.CustomInspectionTest.StringValue
        };

        private static TreeViewData CreateNode(XElement element)
        {
            string name = element.Name.LocalName;
            if (name == MStructure.StructureObject.StringValue)
                return new TVDStructureObject();
            if (name == MStructure.Autotest.StringValue)
                return new TVDAutotest();
            if (name == MStructure.Measurement.StringValue)
                return new TVDMeasurement();
            if (name == MStructure.CustomInspectionTest.StringValue)
                return new TVDCustomInspection();
            if (name == MStructure.InspectionTest.StringValue)
                return new TVDInspection();
            throw new InvalidDataException("Unknown element " + name);
        }
    }
}
