// Stands in for the SDK's (Ion.Sdk.Ici) translator helpers.
namespace Ion.Sdk.Ici.Communication.Standard.BaseTranslator
{
    using System.Xml.Linq;

    public static class XmlExtensions
    {
        public static bool IsObjNullOrEmpty(this XAttribute attribute)
        {
            return attribute == null || string.IsNullOrEmpty(attribute.Value);
        }
    }
}
