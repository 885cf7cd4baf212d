using System.Xml.Linq;

namespace SmartHelpers
{
    public static class StringExtension
    {
        /// <summary>
        /// True for null, and for a string, XML element or XML attribute with an empty value.
        /// </summary>
        public static bool IsObjNullOrEmpty(this object obj)
        {
            switch (obj)
            {
                case null:
                    return true;
                case string text:
                    return text.Length == 0;
                case XElement element:
                    return string.IsNullOrEmpty(element.Value) && !element.HasAttributes;
                case XAttribute attribute:
                    return string.IsNullOrEmpty(attribute.Value);
                default:
                    return string.IsNullOrEmpty(obj.ToString());
            }
        }

        /// <summary>
        /// True when every character lies in the single-byte (Latin-1) range.
        /// </summary>
        public static bool TextContainsOnlyAnsiCcharachters(this string text)
        {
            if (text == null)
            {
                return true;
            }
            foreach (char c in text)
            {
                if (c > 255)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
