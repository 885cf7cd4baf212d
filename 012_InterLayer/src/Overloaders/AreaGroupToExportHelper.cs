/*
 * Turns each area group into one text line: a three-digit padded id tag, a name/key/caption block,
 * and the text the group's InRegions export returns.
 */
using System.Text;
using InterLayer.AreaGroups;

namespace InterLayer.Overloaders
{
    public static class AreaGroupToExportHelper
    {
        public static string ToTextStructure(this AreaGroups.AreaGroups areaGroups)
        {
            StringBuilder sb = new StringBuilder();
            foreach (AreaGroup areaGroup in areaGroups)
            {                
                // {0:D3} pads the id to at least three digits, so Id 7 gives .AG[Id=007], while Id
                // 1234 keeps all four digits.
                string line = string.Format(".AG[Id={0:D3}]", areaGroup.Id);
                line += ".NKC[N=" + areaGroup.Name + "|KSN=" + areaGroup.KeyStringName;
                line += "|C=" + areaGroup.Caption + "]";

                line += areaGroup.InRegions.ToTextStructure();
                sb.AppendLine(line);
            }
            return sb.ToString(); 
        }
    }
}
