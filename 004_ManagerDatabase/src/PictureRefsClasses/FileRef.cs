/*
 * Holds named references to picture files, built from an XML reader, from given values, from a
 * path or from an XML element, and keeps them in a list that can drop an entry together with its
 * element in the XML tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Linq;
using System.Xml;

namespace Manager.Database.PictureRefsClasses
{
    public class FileRef
    {
        string filePath;
        public string FilePath { get { return filePath; } set { filePath = value; } }

        string name;
        public string Name { get { return name; } set { name = value; } }

        XElement xelement;
        public XElement Xelement { get { return xelement; } set { xelement = value; } }

        public FileRef(XmlReader xmlReader)
        {
            name = xmlReader["Name"];
            filePath = xmlReader.ReadString();
        }

        public FileRef(string _name, string _filePath)
        {
            name = _name;
            filePath = _filePath;
        }

        /// <summary>
        /// Creates a filref from a path to a picture
        /// </summary>
        /// <param name="filePath"></param>
        public FileRef(string filePath)
        {
            // Only forward slashes split the path: "pics/12_front.jpg" gives "12_front.jpg" and
            // Name "front.jpg"; with no slash or no underscore, IndexOf returns -1 and the +1
            // makes it 0, so the whole string is kept.
            string fileName = filePath.Substring(filePath.LastIndexOf("/") + 1);
            Name = fileName.Substring(fileName.IndexOf("_") + 1);
            this.filePath = filePath;
        }

        /// <summary>
        /// Creates a filref from an xml element
        /// </summary>
        /// <param name="el"></param>
        public FileRef(XElement el)
            : this(el.Value)
        {
            xelement = el;
        }
    }

    public class FileRefCollection : List<FileRef>
    {
        public FileRefCollection(IEnumerable<XElement> elements) : base()
        {
            FileRef fileRef=null;
            foreach (var item in elements)
            {
                fileRef = new FileRef(item);
                this.Add(fileRef);
            }
        }

        public FileRefCollection() : base()
        { }

        /// <summary>
        /// Detaches the element from its XML parent before taking the entry out of the list, so it
        /// expects an entry that was built from an XElement.
        /// </summary>
        public void RemoveItem(FileRef item)
        {
            item.Xelement.Remove();
            this.Remove(item);
        }
    }

}
