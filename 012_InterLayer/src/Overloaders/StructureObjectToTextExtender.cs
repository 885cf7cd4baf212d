/*
 * Writes structure objects as text lines, sorted by id, each with a header such as "SO[Id=007]".
 * Each header is followed by one line per parent with its region text, then the object's
 * parameters with the header as lead string, then one line per area group. Parents, parameters and
 * area groups are each sorted by id, so the text is stable.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using InterLayer.Common;
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.Common.ExtendedObjects.InterLayerSoftware.Common.ExportInterface;
using InterLayer.DBParameters.DataSets.StructureObjects;
using InterLayer.DBParameters.DataSets.StructureParameters;

namespace InterLayer.Overloaders
{
  
   public static class StructureObjectToTextExtender
   {
      public static string ToTextStructure(this IEnumerable<StructureObject> structureObjects, bool includeCaption = true)
      {
         StringBuilder sb = new StringBuilder();
         foreach (var so in structureObjects.OrderBy(x => x.Id))
         {
            sb.Append(so.ToTextStructure(includeCaption));
         }

         return sb.ToString();
      }

      public static string ToTextStructure(this StructureObject structureObject, bool includeCaption = true)
      {
         StringBuilder sb = new StringBuilder();

         string s1 = "SO[Id=" + structureObject.Id.ToString("D3") + "]";
         sb.AppendLine(s1);
         // The parent id is not padded, so parent 7 of object 7 prints "SO[Id=007].PP[Id=7]"
         // followed by the region text.
         foreach (var pnode in structureObject.Parents.OrderBy(x => x.BaseObject.Id))
         {
            string pn = $"{s1}.PP[Id={pnode.BaseObject.Id}]" + pnode.InRegions.ToTextStructure();
            sb.AppendLine(pn);
         }

         foreach (var paramNode in structureObject.Parameters.OrderBy(x => x.Parameter.Id))
         {
            // These settings carry only the header and the caption flag.
            ExportSettings settings = new ExportSettings { LeadStr = s1, IncludeCaption = includeCaption };
            string         sp       = BaseBuildingBlockExporter.ToTextStructure<StructureParameter, SimpleNode, SimpleNodes>(paramNode.Parameter, "SP", settings);
            sb.Append(sp);
         }

         foreach (var agNode in structureObject.AreaGroups.OrderBy(x => x.Id))
         {
            // Area group lines repeat the header but have no "Id=", for example
            // "SO[Id=007].AG[012]".
            string ag = $"SO[Id={structureObject.Id.ToString("D3")}].AG[{agNode.Id.ToString("D3")}]";
            sb.AppendLine(ag);
         }

         return sb.ToString();
      }
   }
}
