using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using InterLayer.BaseClasses.Regions;
using InterLayer.Common;
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.InterLayer;
using Manager.Util;

namespace Manager.AppUtility
{
    /// <summary>
    /// A value the user sets once in the settings for a global parameter of the definitions (structure, measurement
    /// or profile parameter), used wherever that parameter is filled in.
    /// </summary>
    public class GlobalParameter
    {
        public GlobalParameter(GlobalParameterType type, int id)
        {
            Type = type;
            Id = id;
        }

        /// <summary>
        /// Reads an entry as ApplicationSettings.Serialize writes it: Id attribute, Type and Value elements.
        /// </summary>
        public GlobalParameter(XElement element)
        {
            Id = int.Parse(element.Attribute(MStructure.Id.StringValue).Value);
            Type = (GlobalParameterType)Enum.Parse(typeof(GlobalParameterType), element.Element("Type").Value);
            Value = element.Element("Value")?.Value;
        }

        public int Id { get; }

        public GlobalParameterType Type { get; }

        public object Value { get; set; }

        public bool Visible { get; set; }

        public bool Editable { get; set; }

        public SimpleRegions InRegions { get; set; }
    }

    public class GlobalParameterCollection : List<GlobalParameter>
    {
        /// <summary>
        /// Parameters without a value take their definition's default value: the predefined value marked as default,
        /// shown by its caption and stored by its name.
        /// </summary>
        public void SetDefaultValues()
        {
            foreach (GlobalParameter parameter in this.Where(x => string.IsNullOrEmpty(x.Value?.ToString())))
            {
                SimpleNode defaultValue = DefaultValuesOf(parameter)?.FirstOrDefault();
                if (defaultValue != null)
                {
                    parameter.Value = new CaptionNamePair(defaultValue.Caption, defaultValue.Name);
                }
            }
        }

        private static List<SimpleNode> DefaultValuesOf(GlobalParameter parameter)
        {
            switch (parameter.Type)
            {
                case GlobalParameterType.StructureParameter:
                    return IntLayer.StructureParameters.GetById(parameter.Id)?.DefaultValues;
                case GlobalParameterType.MeasurementParameter:
                    return IntLayer.MeasurementParameters.GetById(parameter.Id)?.DefaultValues;
                case GlobalParameterType.ProfilGlobalParameter:
                    return IntLayer.ProfileParameters.GetById(parameter.Id)?.DefaultValues;
                default:
                    return null;
            }
        }
    }
}
