/*
 * Text exports for status values, global parameter data types with their predefined values, units
 * and unit prefixes. Each method returns newline-terminated lines built from a tag with a
 * three-digit padded id and an .NKC block. The language variant adds a caption. It looks the
 * caption up among the reserved words in translation, or uses the status name itself when the
 * language id is -1.
 */
using System.Linq;
using System.Text;
using InterLayer.Common;
using InterLayer.LanguageSupport;
using UnitsAndPrefixes = InterLayer.Common.UnitsAndPrefixes;

namespace InterLayer.Overloaders
{
    public static class EnumsToExportHelper
    {
        public static string ToTextStructure(this object status)
        {
            StringBuilder sb = new StringBuilder();
            // The id is the numeric value of the status and the name is its ToString text, so a
            // status with value 3 named Open gives GS[Id=003].NKC[N=Open].
            string line = string.Format("GS[Id={0:D3}]", (int)status);
            line = line + string.Format(".NKC[N={0}]", status);
            sb.AppendLine(line);
            return sb.ToString();
        }

        public static string ToTextLangStructure(this object status, int languageId)
        {
            StringBuilder sb = new StringBuilder();
            string line = string.Format("GS[Id={0:D3}]", (int)status);
            line += string.Format(".NKC[N={0}|C={1}]", status, GetTextGeneralStatus(status, languageId));
            sb.AppendLine(line);
            return sb.ToString();
        }

        /// <summary>
        /// -1 means no translation, so the caption simply repeats the name.
        /// </summary>
        private static string GetTextGeneralStatus(object status, int languageId)
        {
            if (languageId == -1)
            {
                return status.ToString();
            }
            else
            {
                // Keeps the reserved words whose Name equals the status text. Single then requires
                // exactly one ordinal match, so a missing or duplicated entry throws
                // InvalidOperationException.
                return (from a in IntLayer.ReservedWordsInTranslation where a.Name == status.ToString() select a).ToList().Single(a => string.CompareOrdinal(a.Name, status.ToString()) == 0).Caption;
            }
        }

        /// <summary>
        /// The data type line is written once on its own. It is then repeated as the prefix of each
        /// predefined value line, joined by "|", so every value line names its type.
        /// </summary>
        public static string ToTextStructure(this GlobalParameterDataType dataType)
        {
            StringBuilder sb = new StringBuilder();
            string line = string.Format("MIDT[Id={0:D3}]", dataType.Id);
            line += ".NKC[N=" + dataType.Name + "|C=" + dataType.Caption + "]";
            sb.AppendLine(line);
            foreach(var predefinedValue in dataType.PredefinedValues)
            {
                string line2 = string.Format("{0}|MIDTPV[Id={1:D3}].NKC[N={2}|C={3}]", line, predefinedValue.Id, predefinedValue.Name, predefinedValue.Caption);
                sb.AppendLine(line2);
            }
            return sb.ToString();
        }

        public static string ToTextStructure(this GlobalParameterDataTypePredefinedValue predefinedValue)
        {
            StringBuilder sb = new StringBuilder();
            // Writes the same value line without the data type prefix used by the data type
            // export.
            string line = string.Format("MIDTPV[Id={0:D3}]", predefinedValue.Id);
            line += ".NKC[N=" + predefinedValue.Name + "|C=" + predefinedValue.Caption + "]";
            sb.AppendLine(line);           
            return sb.ToString();
        }

        public static string ToTextStructure(this UnitsAndPrefixes.Unit unit)
        {
            StringBuilder sb = new StringBuilder();
            string line = string.Format("UNIT[Id={0:D3}]", unit.Id);
            line += ".NKC[N=" + unit.Name + "|C=" + unit.Caption + "]";
            // Units add a .DC block with display and coded values after the name block, which the
            // other exports here lack.
            line += ".DC[DV=" + unit.DisplayValue + "|CV=" + unit.CodedValue + "]";
            sb.AppendLine(line);
            return sb.ToString();
        }

        public static string ToTextStructure(this UnitsAndPrefixes.UnitPrefix unitPrefix)
        {
            StringBuilder sb = new StringBuilder();
            string line = string.Format("UnitP[Id={0:D3}]", unitPrefix.Id);
            line += ".NKC[N=" + unitPrefix.Name + "|C=" + unitPrefix.Caption + "]";
            // A null CodedValue is not equal to string.Empty, so it takes this branch and is
            // written as an empty CV. Only an empty string gets CV=-1.
            if (unitPrefix.CodedValue != string.Empty)
            {
                line += string.Format(".FC[F={0}|CV={1}]", unitPrefix.Factor, unitPrefix.CodedValue);
            }
            else
            {
                line += string.Format(".FC[F={0}|CV=-1]", unitPrefix.Factor);
            }
            sb.AppendLine(line);
            return sb.ToString();
        }

    }

}
