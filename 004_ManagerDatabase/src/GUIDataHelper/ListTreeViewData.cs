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

        /// <summary>
        /// Notes about the file's data kept with the tree (merged along when another file is merged into it).
        /// </summary>
        public List<string> Log { get; } = new List<string>();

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
        /// Merges another project's trees (the given roots with their subtrees) into this one, under the given node (none:
        /// where they stand in the other project). A structure object already here (same Id) keeps its values and gets
        /// the measurements, autotests and inspections it lacks; other structure objects are added with all they hold.
        /// The attachments the added nodes refer to are copied from the other project's file, and its instruments and
        /// users join this one's.
        /// </summary>
        public void MergeRange(ITreeViewData parent, ListTreeViewData source, IEnumerable<RecursiveTreeViewData> items, bool markDirty)
        {
            var attachments = new List<string>();
            foreach (RecursiveTreeViewData item in items)
            {
                Merge(parent, item, attachments, markDirty);
            }

            Instruments.AddRange(source.Instruments.Except(Instruments, new InstrumentComparer()));
            Users.AddRange(source.Users.Except(Users, new UserDataComparer()));
            CopyAttachments(source, attachments);
        }

        private void Merge(ITreeViewData parent, RecursiveTreeViewData item, List<string> attachments, bool markDirty)
        {
            // Measurements, autotests and inspections come with the element of their structure object.
            if (!(item.iTVD is TVDStructureObject))
            {
                return;
            }

            ITreeViewData node = this.FirstOrDefault(a => a.Id == item.Id);
            if (node == null)
            {
                node = Add(new XElement(item.iTVD.Element), parent, markDirty);
                attachments.AddRange(node.Element.Descendants(MStructure.Attachment.StringValue).Select(a => a.Value));
            }
            else
            {
                foreach (XElement group in item.iTVD.Element.Elements())
                {
                    foreach (XElement child in group.Elements().Where(a => ChildElementNames.Contains(a.Name.LocalName)).ToList())
                    {
                        if (this.Any(a => a.Id == (string)child.Attribute(MStructure.Id.StringValue)))
                        {
                            continue;
                        }

                        XElement target = node.Element.Element(group.Name);
                        if (target == null)
                        {
                            target = new XElement(group.Name);
                            node.Element.Add(target);
                        }

                        var copy = new XElement(child);
                        target.Add(copy);
                        Add(copy, node, markDirty);
                        attachments.AddRange(copy.Descendants(MStructure.Attachment.StringValue).Select(a => a.Value));
                    }
                }
            }

            foreach (RecursiveTreeViewData child in item.Children)
            {
                Merge(node, child, attachments, markDirty);
            }
        }

        private void CopyAttachments(ListTreeViewData source, IEnumerable<string> attachments)
        {
            List<string> paths = attachments.Where(a => !string.IsNullOrWhiteSpace(a)).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            if (paths.Count == 0 || FileArchiveInfo == null || source.FileArchiveInfo == null)
            {
                return;
            }

            using (var from = new ZipArchive(new FileStream(source.WorkingFile.FullName, FileMode.Open, FileAccess.Read), ZipArchiveMode.Read))
            using (var to = new ZipArchive(new FileStream(WorkingFile.FullName, FileMode.Open), ZipArchiveMode.Update))
            {
                foreach (string path in paths)
                {
                    ZipArchiveEntry entry = from.Entries.FirstOrDefault(a => MPath.IsEqualRelativePath(a.FullName, path));
                    if (entry != null && !to.Entries.Any(a => MPath.IsEqualRelativePath(a.FullName, entry.FullName)))
                    {
                        using (Stream target = to.CreateEntryWithStandardizedPath(entry.FullName).Open())
                        using (Stream stream = entry.Open())
                        {
                            stream.CopyTo(target);
                        }
                    }
                }
            }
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
