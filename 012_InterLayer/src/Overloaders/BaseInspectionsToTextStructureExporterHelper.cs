/*
 * Flattens an inspection tree into text lines. The collection overload walks inspections in
 * ascending Id order and writes each one. It then recurses into that inspection's Childs and
 * passes the parent's Id, so every child line carries a parent tag. The single-inspection overload
 * builds one line from the lead string, the optional parent tag, the type id, the name/key/caption
 * block and the region text. That line can be preceded by a lock marker line.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using InterLayer.BaseClasses;
using InterLayer.Inspections;
using InterLayer.Measurements.DataSets.Inspections;

namespace InterLayer.Overloaders
{
    public static class BaseInspectionsToTextStructureExporterHelper
    {
        public static string ToTextStructure(this IEnumerable<BaseInspection> inspections, bool includeCaption = true, string leadStr = null, int parrentId = -1)
        {
            StringBuilder sb = new StringBuilder();

            foreach (BaseInspection inspection in inspections.OrderBy(x => x.Id))
            {
                sb.Append(inspection.ToTextStructure(includeCaption, leadStr, parrentId));
                if (inspection.Childs.Any())
                {
                    // Children are written right after their parent, so the output is depth-first
                    // and nesting depth sets the recursion depth.
                    sb.Append(inspection.Childs.ToTextStructure(includeCaption, leadStr, inspection.Id));
                }
            }
            return sb.ToString();
        }

        public static string ToTextStructure(this BaseInspection inspection, bool includeCaption = true, string leadStr = "", int parrentId = -1, bool isLockedForEditing = false)
        {
            StringBuilder sb = new StringBuilder();
               
            string strLead = leadStr + string.Format(".BaseInsp[Id={0:D3}]", inspection.Id);
            // The lock line is built before the parent and type tags are added, so it holds only
            // the lead and the BaseInsp id. The collection overload never passes this flag, so
            // only direct callers get this line.
            if (isLockedForEditing)
            {
                string t = strLead + ".IsLockedForEditing=[True]";
                sb.AppendLine(t);
            }

            // -1 is the default and means no parent. Any Id of zero or above adds the tag, so
            // parent 12 gives PInsp[Id=12], with no padding and no leading dot.
            if (parrentId > -1)
            {
                strLead += string.Format("PInsp[Id={0}]", parrentId);
            }

            strLead += $".InspTyp[TypId={inspection.InspectionType}]";
            // When the caption is excluded, the block closes with "];" instead of "|C=...]".
            string issueLine = strLead + ".NKC[N=" + inspection.Name + "|KSN=" + inspection.KeyStringName + (includeCaption ? "|C=" + inspection.Caption + "]" : "];");

            //Inspection                
            issueLine += inspection.InRegions.ToTextStructure();  
            sb.AppendLine(issueLine);
            return sb.ToString();
        }
    }
}
