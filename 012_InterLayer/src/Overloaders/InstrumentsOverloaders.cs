/*
 * Renders instrument profiles, their profile parameters and instrument measurements as text lines
 * for export, sorting each collection by id before its items are appended. A profile writes its
 * own header line, then its profile parameters, global parameters, active measurements and
 * inspections, in that order. The header becomes the lead string of a copy of the export settings,
 * so nested lines are prefixed by it. The inspections still get the caller's lead string and
 * caption flag. When the settings name a region, global parameters outside it are left out.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using InterLayer.AreaGroups;
using InterLayer.AreaGroups.Overloaders;
using InterLayer.BaseClasses;
using InterLayer.Common;
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.DBParameters.DataSets.ProfileParameters;
using InterLayer.DBParameters.DataSets.StructureObjects;
using InterLayer.DBParameters.DataSets.StructureParameters;
using InterLayer.Instruments;
using InterLayer.Measurements.DataSets.Fuses;
using InterLayer.Measurements.DataSets.Measurement;
using InterLayer.Measurements.DataSets.Parameter;

namespace InterLayer.Overloaders
{
   public static class InstrumentProfileToTextExtender
   {
      /// <summary>
      /// Sorting by Id keeps the output order stable whatever order the source holds; an empty
      /// sequence yields an empty string.
      /// </summary>
      public static string ToTextStructure(this IEnumerable<InstrumentProfile> structureObjects, ExportSettings settings)
      {
         StringBuilder sb = new StringBuilder();
         foreach (var so in structureObjects.OrderBy(x => x.Id))
         {
            sb.Append(so.ToTextStructure(settings));
         }

         return sb.ToString();
      }

      public static string ToTextStructure(this InstrumentProfile instrumentProfile, ExportSettings settings)
      {
         StringBuilder sb = new StringBuilder();
         // D3 pads the id to at least three digits, so with LeadStr "X" and Id 7 the line is
         // "X.IP[Id=007]"; an id of 1234 prints in full.
         string        s1 = settings.LeadStr + $".IP[Id={instrumentProfile.Id:D3}]";
         sb.AppendLine(s1);
         // The copy keeps every other setting of the caller but swaps in the header as lead
         // string, so child lines print under it.
         ExportSettings iSettings = new ExportSettings(settings) { LeadStr = s1 };
         // Profile parameters always get captions here, whatever settings.IncludeCaption holds.
         string profPText = instrumentProfile.ProfileParameters.ToTextStructure(true, s1);
         sb.Append(profPText);
         foreach (var globalParameter in instrumentProfile.GlobalParameters)
         {
            string t = "";
            // With no region set, every global parameter is exported through t. Otherwise only
            // those whose regions contain the set one are exported, and that branch appends
            // directly, leaving t empty.
            if (iSettings.InRegion == null)
            {
               t = BaseBuildingBlockExporter.ToTextStructure<MeasurementParameter, SimpleNode, SimpleNodes>(globalParameter.ModifiedHolderObject, "GP",
                                                                                                            iSettings);
            }
            else if (globalParameter.ModifiedHolderObject.InRegions.ContainsRegions(iSettings.InRegion))
            {
               sb.Append(
                  BaseBuildingBlockExporter.ToTextStructure<MeasurementParameter, SimpleNode, SimpleNodes>(globalParameter.ModifiedHolderObject, "GP",
                                                                                                           iSettings));
            }

            sb.Append(t);
         }

         foreach (var measurement in instrumentProfile.ActiveMeasurements)
         {
            string msr = measurement.ModifiedHolderObject.ToTextStructure(iSettings);
            sb.Append(msr);
         }

         sb.Append(BaseInspectionsToTextStructureExporterHelper.ToTextStructure(instrumentProfile.ActiveInspections, settings.IncludeCaption, settings.LeadStr));

         return sb.ToString();
      }
   }

   public static class ProfileParameterHolderToTextExtender
   {
      /// <summary>
      /// Ordered by the id of each holder's modified object, not of the holder itself.
      /// </summary>
      public static string ToTextStructure(this ProfileParameterList profileParameters, bool includeCaption = true, string leadStr = null)
      {
         StringBuilder sb = new StringBuilder();
         foreach (BaseHolderBlock<ProfileParameter> profileParam in profileParameters.OrderBy(x => x.ModifiedHolderObject.Id))
         {
            sb.Append(profileParam.ModifiedHolderObject.ToTextStructure(includeCaption, leadStr));
         }

         return sb.ToString();
      }

      public static string ToTextStructure(this ProfileParameter profileParam, bool includeCaption = true, string leadStr = null)
      {
         // Only the lead string and caption flag carry over; every other export setting takes its
         // default.
         ExportSettings settings = new ExportSettings { LeadStr = leadStr, IncludeCaption = includeCaption };
         StringBuilder  sb       = new StringBuilder();
         sb.Append(BaseBuildingBlockExporter.ToTextStructure<ProfileParameter, SimpleNode, SimpleNodes>(profileParam, "ProfP",settings));
         return sb.ToString();
      }
   }

   public static class InstrumentMeasurementHolderToTextExtender
   {
      public static string ToTextStructure(this IEnumerable<InstrumentMeasurementHolder> measurementHolders, ExportSettings exportSettings)
      {
         StringBuilder sb = new StringBuilder();
         foreach (var measurementHolder in measurementHolders.OrderBy(x => x.ModifiedHolderObject.Id))
         {
            sb.Append(measurementHolder.ToTextStructure(exportSettings));
         }

         return sb.ToString();
      }

      public static string ToTextStructure(this InstrumentMeasurementHolder measurementHolder, ExportSettings exportSettings)
      {
         StringBuilder sb = new StringBuilder();
         sb.Append(measurementHolder.ModifiedHolderObject.ToTextStructure(exportSettings));
         return sb.ToString();
      }
   }
}
