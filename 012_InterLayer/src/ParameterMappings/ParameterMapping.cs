/*
 * Defines a serializable mapping that ties one structure parameter to one measurement parameter,
 * and lists which attribute of the one corresponds to which attribute of the other.
 */
using System;
using System.Collections.Generic;
using InterLayer.Core;
using InterLayer.DBParameters.DataSets.StructureParameters;
using InterLayer.Measurements.DataSets.Parameter;

namespace InterLayer.ParameterMappings
{
   [Serializable]
   public class ParameterMapping : CoreEntity<ParameterMapping>
   {
      public StructureParameter StructureParameter
      {
         get;
         set;
      }

      public MeasurementParameter MeasurementParameter
      {
         get;
         set;
      }


      /// <summary>
      /// Starts empty so loaders can add pairs at once; a mapping may keep zero pairs.
      /// </summary>
      public List<AttributeMap> AttributeMaps { get; set; } = new List<AttributeMap>();

      public ParameterMapping()
      {
      }

      public ParameterMapping(int id, string name, string caption, StructureParameter structureParameter,
                              MeasurementParameter measurementParameter) : base(id, name)
      {
         Caption             = caption;
         StructureParameter  = structureParameter;
         MeasurementParameter = measurementParameter;
      }
   }


   /// <summary>
   /// Holds names only, no references; the loaders check them against the KeyStringName of the two
   /// parameters' values before adding.
   /// </summary>
   public class AttributeMap
   {
      public string SpAttribute
      {
         get;
         set;
      }

      public string MpAttribute
      {
         get;
         set;
      }

      public AttributeMap()
      {
      }

      public AttributeMap(string spAttribute, string mpAttribute)
      {
         SpAttribute = spAttribute;
         MpAttribute = mpAttribute;
      }
   }
}
