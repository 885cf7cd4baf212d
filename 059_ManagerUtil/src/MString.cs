using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Manager.Util
{
    public static class MString
    {
        /// <summary>
        /// True for a plain number in the stored (invariant) form, e.g. "-1.5" or "3".
        /// </summary>
        public static bool IsNumber(string text)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out _);
        }

        /// <summary>
        /// True when the name has only letters, digits, '_' and '-': an instrument takes no spaces or other special
        /// characters in the names sent to it.
        /// </summary>
        public static bool AllCharactersAreLegal(string text)
        {
            return text != null && text.All(a => char.IsLetterOrDigit(a) || a == '_' || a == '-');
        }

        /// <summary>
        /// The text with only letters, digits, '_', '-', '.' and spaces, e.g. "a/b:c.png" gives "abc.png": usable as a
        /// file or entry name.
        /// </summary>
        public static string RemoveSpecialCharacters(string text)
        {
            return text == null ? null : new string(text.Where(a => char.IsLetterOrDigit(a) || a == '_' || a == '-' || a == '.' || a == ' ').ToArray());
        }

        /// <summary>
        /// The text without its HTML tags, e.g. "&lt;b&gt;News&lt;/b&gt;" gives "News".
        /// </summary>
        public static string StripHTML(string text)
        {
            return text == null ? null : Regex.Replace(text, "<[^>]*>", string.Empty);
        }
    }
}
