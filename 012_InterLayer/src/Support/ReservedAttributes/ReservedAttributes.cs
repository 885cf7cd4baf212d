/*
 * Keeps the list of reserved attributes, loading it from XML and saving it to an XML file whose
 * path comes from the app configuration. The entries sit in a "ReservedAttributes" element, which
 * ToXml wraps in a base node built from the header data, matching the layout LoadFromXml reads.
 */
using System.Xml.Linq;
using InterLayer.AppConfiguration.GeneralSupport;
using InterLayer.Common.Errors;
using InterLayer.Core;
using InterLayer.ParameterMappings;


namespace InterLayer.Support.ReservedAttributes
{
   public class ReservedAttributes : CoreEntities<ReservedAttribute, ReservedAttributes>
   {
      public const string rootXmlElement         = "ReservedAttributes";
      public const string c_rootFuseHolderList = "ReservedAttributesObjects";

      public override void LoadFromXml(XElement element)
      {
         // Clearing first makes a reload replace the list rather than append to it.
         Clear();
         LoadHeaderAndGroupDataFromXml(element);
         foreach (XElement attributeElement in element.Element(rootXmlElement).Elements("ReservedAttribute"))
         {
            Add(ReservedAttribute.FromXml(attributeElement));
         }
      }

      public override XElement ToXml()
      {
         XElement attributesElement = CreateBaseXmlNode(ObjectHeaderDataValues, c_rootFuseHolderList);
         XElement root              = new XElement(rootXmlElement);
         foreach (var reservedAttribute in this)
         {
            root.Add(reservedAttribute.ToXML());

         }
         attributesElement.Add(root);
         return attributesElement;
      }

      public override SavableErrors SaveList()
      {
         // The file is written only when IsSavable reports no errors; the errors are returned
         // either way.
         SavableErrors error = IsSavable();
         if (error.Count == 0)
         {
            ToXml().Save(AppConfigInstance.XmlAppConfig.GeneralSupport.XMLReservedAttributesFile);
         }

         return error;
      }
   }
}
