/*
 * Represents one reserved attribute entry, an attribute string with an example and notes, and
 * converts it to and from XML. FromXml and ToXML share the same child element names, so written
 * entries read back.
 */
using System;
using System.Data;
using System.Xml.Linq;
using InterLayer.Core;
using SmartHelpers;

namespace InterLayer.Support.ReservedAttributes
{
   [Serializable]
   public class ReservedAttribute : CoreEntity<ReservedAttribute>
   {
      public const string rootXmlElement = "ReservedAttribute";

      public string Attribute
      {
         get;
         set;
      }

      public string Example
      {
         get;
         set;
      }

      public string Notes
      {
         get;
         set;
      }


      public ReservedAttribute(int id, string name) : base(id, name)
      {
      }

      public ReservedAttribute(int id, string name, ReservedAttribute parrent) : base(id, name, parrent)
      {
      }

      public ReservedAttribute(XElement xElement) : base(xElement)
      {
      }

      public ReservedAttribute(DataRow row) : base(row)
      {
      }


      public static ReservedAttribute FromXml(XElement element)
      {
         // Fails early with its own message when the Id attribute is absent or empty, before
         // Convert runs.
         if (element.Attribute("Id").IsObjNullOrEmpty())
         {
            throw new Exception("Id not defined in public static ReservedAttribute FromXml(XElement element)");
         }

         int id = Convert.ToInt32(element.Attribute("Id").Value);
         // The name is rebuilt from the id, so id 4 gives "AttribRes_4", because ToXML stores no
         // name. A missing child element throws when its Value is read.
         return new ReservedAttribute(id, "AttribRes_" + id)
         {
            Attribute = element.Element("Attrib").Value,
            Example   = element.Element("AttribExample").Value,
            Notes     = element.Element("AttribComment").Value
         };
      }

      public XElement ToXML()
      {
         XElement element = new XElement(rootXmlElement,
                                         new XAttribute("Id", Id));
         element.Add(new XElement("Attrib", Attribute));
         element.Add(new XElement("AttribExample", Example));
         element.Add(new XElement("AttribComment", Notes));
         return element;
      }
   }
}
