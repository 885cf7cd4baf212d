/*
 * Concrete parameter kinds of measurements, result limits, structure objects, instrument profiles
 * and extended options, each an item type on ParameterBase. All kinds but results also get a
 * matching list type on ParameterList. Each list's LoadFromXml hands the shared loader three
 * things: its list element name, its item element name, and a factory that builds one item from
 * one item element. Each list's translation tag repeats its list element name. Results have no
 * list here: they are built from an id and name, from a database row with its related rows, or
 * from XML through FromXml. ToXml writes a result back with its position either on the result
 * element or on its GroupGuId child.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Linq;
using InterLayer.Core;
using InterLayer.Parameters;

namespace InterLayer.Measurements.DataSets.Parameter
{
    /// <summary>
    /// A parameter a measurement is run with.
    /// </summary>
    [Serializable]
    public class MeasurementParameter : ParameterBase<MeasurementParameter>
    {
        public MeasurementParameter(XElement element) : base(element)
        {
        }
    }

    [Serializable]
    public class MeasurementParameters : ParameterList<MeasurementParameter, MeasurementParameters>
    {
        /// <summary>
        /// Overrides the translation tag with the same text as the XML list element name read
        /// below.
        /// </summary>
        protected override string TranslationFileTag => "MeasurementParameters";

        public override void LoadFromXml(XElement element)
        {
            // Reads the MeasurementParameter children of a MeasurementParameters element, turning
            // each child into one item through the constructor that takes its element.
            LoadParametersFromXml(element, "MeasurementParameters", "MeasurementParameter", a => new MeasurementParameter(a));
        }
    }
}

namespace InterLayer.Measurements.DataSets.Result
{
    using SmartHelpers;

    /// <summary>
    /// A value a measurement produces.
    /// </summary>
    [Serializable]
    public class MeasurementResult : ParameterBase<MeasurementResult>
    {
        public MeasurementResult(int id, string name) : base(id, name)
        {
        }

        /// <summary>
        /// Private, so results come from XML only through FromXml; besides what the base
        /// constructor reads, it takes the group code from the GroupGuId child element.
        /// </summary>
        private MeasurementResult(XElement element) : base(element)
        {
            // Without a usable GroupGuId element no group code is taken here.
            if (!element.Element("GroupGuId").IsObjNullOrEmpty())
            {
                // Only the element's text is kept; the pIndex attribute ToXml puts on this element
                // is not read back here.
                groupGuIdCode = element.Element("GroupGuId").Value;
            }
        }

        public MeasurementResult(DataRow row, Dictionary<OnInitFinishedParameterEnum, IEnumerable<DataRow>> related) : base(row, related)
        {
        }

        /// <summary>
        /// A &lt;MeasurementResult&gt; element; its group, if any, is the GroupGuId element.
        /// </summary>
        public static MeasurementResult FromXml(XElement element)
        {
            return new MeasurementResult(element);
        }

        /// <summary>
        /// The element FromXml reads: pIndex is the position in the list, or for a grouped result
        /// the GroupGuId element's pIndex is the position in the group.
        /// </summary>
        public XElement ToXml(int index, int groupIndex)
        {
            var element = new XElement("MeasurementResult");
            WriteParameterXml(element);
            // A null or empty group code marks an ungrouped result, whose position goes on the
            // result element itself; e.g. index 3 gives pIndex 3, and groupIndex is ignored.
            if (string.IsNullOrEmpty(groupGuIdCode))
            {
                element.Add(new XAttribute("pIndex", index));
            }
            else
            {
                // Grouped: a GroupGuId child carries the group code as text and groupIndex as its
                // pIndex; e.g. code G1 and groupIndex 0 give a child with pIndex 0 and text G1,
                // and index is ignored.
                element.Add(new XElement("GroupGuId", new XAttribute("pIndex", groupIndex), groupGuIdCode));
            }
            return element;
        }
    }
}

namespace InterLayer.Measurements.DataSets.Limits
{
    /// <summary>
    /// A limit a measurement result is compared with.
    /// </summary>
    [Serializable]
    public class MeasurementResultLimit : ParameterBase<MeasurementResultLimit>
    {
        public MeasurementResultLimit(XElement element) : base(element)
        {
        }
    }

    [Serializable]
    public class MeasurementResultLimits : ParameterList<MeasurementResultLimit, MeasurementResultLimits>
    {
        protected override string TranslationFileTag => "MeasurementResultLimits";

        public override void LoadFromXml(XElement element)
        {
            // Reads the MeasurementResultLimit children of a MeasurementResultLimits element, one
            // limit per child.
            LoadParametersFromXml(element, "MeasurementResultLimits", "MeasurementResultLimit", a => new MeasurementResultLimit(a));
        }
    }
}

namespace InterLayer.DBParameters.DataSets.StructureParameters
{
    /// <summary>
    /// A parameter of a structure object (project, object, circuit ...).
    /// </summary>
    [Serializable]
    public class StructureParameter : ParameterBase<StructureParameter>
    {
        public StructureParameter(XElement element) : base(element)
        {
        }
    }

    [Serializable]
    public class StructureParameters : ParameterList<StructureParameter, StructureParameters>
    {
        protected override string TranslationFileTag => "StructureParameters";

        public override void LoadFromXml(XElement element)
        {
            // Reads the StructureParameter children of a StructureParameters element.
            LoadParametersFromXml(element, "StructureParameters", "StructureParameter", a => new StructureParameter(a));
        }
    }
}

namespace InterLayer.DBParameters.DataSets.ProfileParameters
{
    /// <summary>
    /// A setting of an instrument profile.
    /// </summary>
    [Serializable]
    public class ProfileParameter : ParameterBase<ProfileParameter>
    {
        public ProfileParameter(XElement element) : base(element)
        {
        }
    }

    [Serializable]
    public class ProfileParameters : ParameterList<ProfileParameter, ProfileParameters>
    {
        protected override string TranslationFileTag => "ProfileParameters";

        public override void LoadFromXml(XElement element)
        {
            // Reads the ProfileParameter children of a ProfileParameters element.
            LoadParametersFromXml(element, "ProfileParameters", "ProfileParameter", a => new ProfileParameter(a));
        }
    }
}

namespace InterLayer.OptionalItems.Parameters
{
    /// <summary>
    /// An optional (extended) parameter.
    /// </summary>
    [Serializable]
    public class ExtendedParameter : ParameterBase<ExtendedParameter>
    {
        public ExtendedParameter(XElement element) : base(element)
        {
        }
    }

    [Serializable]
    public class ExtendedParameters : ParameterList<ExtendedParameter, ExtendedParameters>
    {
        protected override string TranslationFileTag => "ExtendedParameters";

        public override void LoadFromXml(XElement element)
        {
            // Reads the ExtendedParameter children of an ExtendedParameters element.
            LoadParametersFromXml(element, "ExtendedParameters", "ExtendedParameter", a => new ExtendedParameter(a));
        }
    }
}
