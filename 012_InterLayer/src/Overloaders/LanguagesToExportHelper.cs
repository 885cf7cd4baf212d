/*
 * Writes one line per language in collection order with these parts: the padded id, the
 * name/key/caption block, the language code in .CODE[...], and the region text.
 */
using System.Text;
using InterLayer.BaseClasses;


namespace InterLayer.Overloaders
{
    public static class LanguagesToExportHelper
    {
        public static string ToTextStructure(this LanguageSupport.Languages languages)
        {
            StringBuilder sb = new StringBuilder();
            foreach (LanguageSupport.Language language in languages)
            {
                string line = string.Format("LANG[Id={0:D3}]", language.Id);
                line += ".NKC[N=" + language.Name + "|KSN=" + language.KeyStringName;
                line += "|C=" + language.Caption + "]";
                // The code block sits between the name block and the region text.
                line += ".CODE[" + language.LanguageCode + "]";
                line += language.InRegions.ToTextStructure();
                sb.AppendLine(line);             
            }

            return sb.ToString();

        }
    }
}
