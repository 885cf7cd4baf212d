/*
 * Exports OEM profiles in ascending Id order. For each profile it writes these lines: a region
 * line, a line with the regions plus name/key/caption, a measurement-region line, and a
 * structure-region line. One line per OEM language and one per map follow, each sorted by Id.
 * Every line starts with the profile's .OemP tag. Regions are written as Id-ChildMaskValue entries
 * ending in "|", and TrimCheck drops trailing separators before closing a bracketed list.
 */
using System.Linq;
using System.Text;
using InterLayer.BaseClasses.Regions;
using InterLayer.ExternalOem;

namespace InterLayer.Overloaders
{
    public static class OemProfilesToTextExtender
    {
        public static string ToTextStructure(this OemProfiles oemProfiles)
        {
            var sb = new StringBuilder();
            foreach (var oemProfile in oemProfiles.OrderBy(x => x.Id))
            {
                sb.Append(oemProfile.ToTextStructure());
            }
            return sb.ToString();
        }
     
        public static string ToTextStructure(this OemProfile oemProfile)
        {
            var sb = new StringBuilder();

            // line2 keeps the bare tag for the later lines, while line grows with the region
            // entries and then the name block.
            string line2 = string.Format(".OemP[Id={0:D3}]", oemProfile.Id);
            string line = string.Format(".OemP[Id={0:D3}]", oemProfile.Id);
            foreach (var deviceRegion in oemProfile.InRegions)
            {
                line += ToTextStructure(deviceRegion);
            }
            // With no regions the first line ends in .R[]. With regions, the entries follow the
            // tag with no brackets, so regions 1 (mask 3) and 2 (mask 0) of profile 5 give
            // .OemP[Id=005]1-3|2-0|.
            sb.AppendLine(oemProfile.InRegions.Count == 0 ? line + ".R[]" : line);

            // The second line reuses line, so it repeats the region entries, trailing | included,
            // before the NKC block. It has no .R[] when the profile has no regions.
            line += ".NKC[N=" + oemProfile.Name + "|KSN=" + oemProfile.KeyStringName;
            line += "|C=" + oemProfile.Caption + "]";
            sb.AppendLine(line);
            string oemMeasRegions = line2 + ".MeasR[";
            foreach (var oemMeasR in oemProfile.OemMeasurementRegionsUsed.OrderBy(a => a.Id))
            {
                oemMeasRegions += ToTextStructure(oemMeasR);
            }
            oemMeasRegions = TrimCheck(oemMeasRegions);
            sb.AppendLine(oemMeasRegions ?? "");

            string oemStructRegions = line2 + ".StructR[";
            foreach (var oemstructR in oemProfile.OemStructuresRegionsUsed.OrderBy(a => a.Id))
            {
                oemStructRegions += ToTextStructure(oemstructR);
            }

            oemStructRegions = TrimCheck(oemStructRegions);
            sb.AppendLine(oemStructRegions ?? "");

            foreach (var lang in oemProfile.OemLanguages.OrderBy(a => a.Id))
            {
                string langLine = line2 + ToTextStructure(lang);
                sb.AppendLine(langLine);
            }

            foreach (var map in oemProfile.OemProfileMaps.OrderBy(a => a.Id))
            {
                string mapLine = line2 + ToTextStructure(map);
                sb.AppendLine(mapLine);
            }
            return sb.ToString();
        }

        /// <summary>
        /// TrimEnd removes every trailing |, not just one. With no entries the input ends in [ and
        /// becomes an empty [] block, and .StructR[1-3|2-0| becomes .StructR[1-3|2-0].
        /// </summary>
        private static string TrimCheck(string input)
        {
            if (input.EndsWith("|"))
            {
                input = input.TrimEnd('|');
            }
            input += "]";
            return input;
        }

        public static string ToTextStructure(this OemProfileLanguage language)
        {
            string line = string.Format(".Lang[Id={0:D3}]", language.Id);
            // Name, key, caption and code come from the wrapped Lang, while the id is the
            // OemProfileLanguage's own.
            line += ".NKC[N=" + language.Lang.Name + "|KSN=" + language.Lang.KeyStringName;
            line += "|C=" + language.Lang.Caption + "]";
            line += ".Code[" + language.Lang.LanguageCode + "]";
            return line;
        }

        public static string ToTextStructure(this OemProfileMap map)
        {
            string line = string.Format(".Map[Id={0:D3}]", map.Id);
            line += ".Code[" + map.Code + "]";
            return line;
        }

        public static string ToTextStructure(this SimpleRegion dataRegion)
        {
            // Each region yields its id, a dash, its mask and a separator, so Id 2 with mask 6
            // gives 2-6|. TrimCheck strips the last separator at the end of a bracketed list.
            return dataRegion.Id + "-" + dataRegion.ChildMaskValue + "|";
        }
    }
}
