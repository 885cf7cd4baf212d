/*
 * Builds the definition model of graphs, measurements, inspections, fuses, structure objects and
 * instruments from XML. Each entity reads its own element in its constructor, and each list class
 * passes its element names and a factory to LoadItemsFromXml. Most cross-references arrive as ids
 * and are turned into objects at once through the IntLayer lists, so a list must be loaded after
 * the lists it points into: streams before graphs, graphs before measurements, profiles before
 * instruments. Axes and fuses are built inline from nested elements. Structure objects point at
 * each other, so their parent ids wait until the whole list is loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using InterLayer.Core;

namespace InterLayer.Measurements.DataSets.Graphs
{
    using global::InterLayer.Common;

    /// <summary>
    /// An axis of a graph stream; AssociatedObject is the measurement parameter, result or limit
    /// whose values the axis shows.
    /// </summary>
    [Serializable]
    public class MeasurementGraphStreamAxis : CoreEntity<MeasurementGraphStreamAxis>
    {
        public MeasurementGraphStreamAxis(XElement element) : base(element)
        {
            // The data type id is looked up in IntLayer.ParameterDataTypes, so data types must be
            // loaded before any axis is built.
            ValueDataType = IntLayer.ParameterDataTypes.GetById(XmlValues.Int(element, "ValueDataType"));
            var id = XmlValues.Int(element, "AssociatedObjectId");
            // The attribute chooses the list that AssociatedObjectId is looked up in. An absent
            // attribute casts to null and, like an unknown name, matches no case, so
            // AssociatedObject stays null.
            switch ((string)element.Attribute("AssociatedObjectType"))
            {
                case "MeasurementParameter":
                    AssociatedObject = IntLayer.MeasurementParameters.GetById(id);
                    break;
                case "MeasurementResult":
                    AssociatedObject = IntLayer.MeasurementResults.GetById(id);
                    break;
                case "MeasurementResultLimit":
                    AssociatedObject = IntLayer.MeasurementResultLimits.GetById(id);
                    break;
            }
        }

        public GlobalParameterDataType ValueDataType { get; set; }

        /// <summary>
        /// Typed object because it holds whatever the chosen list's GetById returned, or null;
        /// callers have to test its runtime type before using it.
        /// </summary>
        public object AssociatedObject { get; set; }
    }

    [Serializable]
    public class MeasurementGraphStream : CoreEntity<MeasurementGraphStream>
    {
        public MeasurementGraphStream(XElement element) : base(element)
        {
            // Axes are nested inside the stream element and constructed here rather than looked up
            // by id; a stream without a StreamAxes element simply has no axes.
            var axes = element.Element("StreamAxes");
            if (axes != null)
            {
                StreamAxes.AddRange(axes.Elements("Axis").Select(a => new MeasurementGraphStreamAxis(a)));
            }
        }

        public List<MeasurementGraphStreamAxis> StreamAxes { get; } = new List<MeasurementGraphStreamAxis>();
    }

    [Serializable]
    public class MeasurementGraphStreams : CoreEntities<MeasurementGraphStream, MeasurementGraphStreams>
    {
        public override void LoadFromXml(XElement element)
        {
            // Must run before MeasurementGraphs loads, because each MeasurementGraph resolves its
            // stream ids through this list.
            LoadItemsFromXml(element, "MeasurementGraphStreams", "MeasurementGraphStream", a => new MeasurementGraphStream(a));
        }
    }

    [Serializable]
    public class MeasurementGraph : CoreEntity<MeasurementGraph>
    {
        public MeasurementGraph(XElement element) : base(element)
        {
            ValueDataType = IntLayer.ParameterDataTypes.GetById(XmlValues.Int(element, "ValueDataType"));
            // Stream ids are resolved in document order, so GraphStreams keeps the order of the
            // Stream children and keeps duplicates if an id is listed twice.
            GraphStreams.AddRange(XmlValues.Ids(element, "GraphStreams", "Stream").Select(a => IntLayer.MeasurementGraphStreams.GetById(a)));
        }

        public GlobalParameterDataType ValueDataType { get; set; }

        public List<MeasurementGraphStream> GraphStreams { get; } = new List<MeasurementGraphStream>();
    }

    [Serializable]
    public class MeasurementGraphs : CoreEntities<MeasurementGraph, MeasurementGraphs>
    {
        public override void LoadFromXml(XElement element)
        {
            // Needs the graph streams already loaded; Measurement in turn looks its graphs up in
            // this list.
            LoadItemsFromXml(element, "MeasurementGraphs", "MeasurementGraph", a => new MeasurementGraph(a));
        }
    }
}

namespace InterLayer.Measurements.DataSets.Measurement
{
    using global::InterLayer.AreaGroups;
    using global::InterLayer.BaseClasses.Formulas;
    using global::InterLayer.Measurements.DataSets.Graphs;
    using global::InterLayer.Measurements.DataSets.Limits;
    using global::InterLayer.Measurements.DataSets.Parameter;
    using global::InterLayer.Measurements.DataSets.Result;

    /// <summary>
    /// A limit of a measurement, the result it is checked on and how (Comparer, e.g. "&lt;=").
    /// </summary>
    [Serializable]
    public class MeasurementResultLimitPair
    {
        public MeasurementResultLimit ResultLimit { get; set; }

        public MeasurementResult Result { get; set; }

        /// <summary>
        /// Raw text of the Comparer attribute, null when the attribute is absent; nothing here
        /// checks that it is a known operator.
        /// </summary>
        public string Comparer { get; set; }
    }

    /// <summary>
    /// A measurement (function) of an instrument with its parameters, results, limits, graphs,
    /// area groups and formulas.
    /// </summary>
    [Serializable]
    public class Measurement : CoreEntity<Measurement>
    {
        public Measurement(XElement element) : base(element)
        {
            // Each collection is filled from a container of id children, resolved in document
            // order against the matching IntLayer list, so every one of those lists has to be
            // loaded before measurements.
            Parameters.AddRange(XmlValues.Ids(element, "Parameters", "Parameter").Select(a => IntLayer.MeasurementParameters.GetById(a)));
            Results.AddRange(XmlValues.Ids(element, "Results", "Result").Select(a => IntLayer.MeasurementResults.GetById(a)));
            // SubResults use the same Result child name and the same results list as Results; only
            // the container element differs.
            SubResults.AddRange(XmlValues.Ids(element, "SubResults", "Result").Select(a => IntLayer.MeasurementResults.GetById(a)));
            // Limit entries carry a result id and a comparer as well as their own id, so they go
            // through ReadLimits instead of the plain id reader.
            ResultLimits.AddRange(ReadLimits(element.Element("ResultLimits")));
            SubResultLimits.AddRange(ReadLimits(element.Element("SubResultLimits")));
            AreaGroups.AddRange(XmlValues.Ids(element, "AreaGroups", "AreaGroup").Select(a => IntLayer.AreaGroups.GetById(a)));
            Formulas.AddRange(XmlValues.Ids(element, "Formulas", "Formula").Select(a => IntLayer.Formulas.GetById(a)));
            MeasurementGraphs.AddRange(XmlValues.Ids(element, "Graphs", "Graph").Select(a => IntLayer.MeasurementGraphs.GetById(a)));
        }

        /// <summary>
        /// Returns an empty sequence when the container element is missing, so measurements without
        /// limits or sub-limits get empty lists rather than failing.
        /// </summary>
        private static IEnumerable<MeasurementResultLimitPair> ReadLimits(XElement element)
        {
            if (element == null)
            {
                return Enumerable.Empty<MeasurementResultLimitPair>();
            }
            // Each Limit becomes one pair: its Id is looked up as a limit, its Result attribute as
            // a result, and Comparer is copied as text. ToList runs the lookups at once, while the
            // measurement is being constructed.
            return element.Elements("Limit").Select(a => new MeasurementResultLimitPair
            {
                ResultLimit = IntLayer.MeasurementResultLimits.GetById(XmlValues.Int(a, "Id")),
                Result = IntLayer.MeasurementResults.GetById(XmlValues.Int(a, "Result")),
                Comparer = (string)a.Attribute("Comparer")
            }).ToList();
        }

        public List<MeasurementParameter> Parameters { get; } = new List<MeasurementParameter>();

        public List<MeasurementResult> Results { get; } = new List<MeasurementResult>();

        public List<MeasurementResult> SubResults { get; } = new List<MeasurementResult>();

        public List<MeasurementResultLimitPair> ResultLimits { get; } = new List<MeasurementResultLimitPair>();

        public List<MeasurementResultLimitPair> SubResultLimits { get; } = new List<MeasurementResultLimitPair>();

        public List<AreaGroup> AreaGroups { get; } = new List<AreaGroup>();

        public List<DataDisplayFormula> Formulas { get; } = new List<DataDisplayFormula>();

        public List<MeasurementGraph> MeasurementGraphs { get; } = new List<MeasurementGraph>();
    }

    [Serializable]
    public class Measurements : CoreEntities<Measurement, Measurements>
    {
        protected override string TranslationFileTag => "Measurements";

        public override void LoadFromXml(XElement element)
        {
            LoadItemsFromXml(element, "Measurements", "Measurement", a => new Measurement(a));
        }
    }
}

namespace InterLayer.Measurements.DataSets.Inspections
{
    using global::InterLayer.Common;

    public enum InspectionType
    {
        Heading = 0,
        Check = 1
    }

    /// <summary>
    /// A visual inspection item (or a heading of items: Parrent); its answer is a value of
    /// ParameterValueDataType.
    /// </summary>
    [Serializable]
    public class Inspection : CoreEntity<Inspection>
    {
        public Inspection(XElement element, Inspection parrent) : base(element)
        {
            Parrent = parrent;
            // A missing attribute falls back to Check. Any other text must exactly match a member
            // name ("Heading" or "Check"), since Enum.Parse throws for anything else.
            InspectionType = (InspectionType)Enum.Parse(typeof(InspectionType), (string)element.Attribute("InspectionType") ?? nameof(InspectionType.Check));
            ParameterValueDataType = IntLayer.ParameterDataTypes.GetById(XmlValues.Int(element, "ValueDataType"));
            // Area groups are resolved by id, so IntLayer.AreaGroups has to be loaded before
            // inspections.
            AreaGroups.AddRange(XmlValues.Ids(element, "AreaGroups", "AreaGroup").Select(a => IntLayer.AreaGroups.GetById(a)));
        }

        public List<global::InterLayer.AreaGroups.AreaGroup> AreaGroups { get; } = new List<global::InterLayer.AreaGroups.AreaGroup>();

        public InspectionType InspectionType { get; set; }

        public GlobalParameterDataType ParameterValueDataType { get; set; }
    }

    /// <summary>
    /// All inspections, headings before their items (Inspection elements nest).
    /// </summary>
    [Serializable]
    public class Inspections : CoreEntities<Inspection, Inspections>
    {
        protected override string TranslationFileTag => "Inspections";

        public override void LoadFromXml(XElement element)
        {
            // Builds the tree itself instead of calling LoadItemsFromXml, so it clears the list
            // first; without that, a second load would append duplicates.
            Clear();
            LoadHeaderAndGroupDataFromXml(element);
            // Top-level inspections get a null parent.
            AddAll(element.Element("Inspections"), null);
        }

        /// <summary>
        /// Walks the nesting depth first and adds each inspection before its children. For A
        /// containing B, followed by C, the order is A, B (parent A), C (parent null).
        /// </summary>
        private void AddAll(XElement element, Inspection parrent)
        {
            foreach (var child in element.Elements("Inspection"))
            {
                var inspection = new Inspection(child, parrent);
                Add(inspection);
                // Recursing only after Add keeps every heading ahead of the items nested in it.
                AddAll(child, inspection);
            }
        }
    }
}

namespace InterLayer.Fuses
{
    public enum FuseValueType
    {
        ShortCircuitCurrent,
        LoopImpedance
    }

    /// <summary>
    /// A fuse of a type: rated current (A), disconnection time (s) and the value (Isc in A or Zs
    /// in Ω, per the type's FuseValueType) it needs to trip in that time.
    /// </summary>
    [Serializable]
    public class Fuse : CoreEntity<Fuse>
    {
        /// <summary>
        /// Creates a fuse with only an id and a name; RatedCurrent, DisconnectionTime and Value
        /// stay 0.
        /// </summary>
        public Fuse(int id, string name) : base(id, name)
        {
        }

        public Fuse(XElement element) : base(element)
        {
            RatedCurrent = XmlValues.Double(element, "RatedCurrent");
            DisconnectionTime = XmlValues.Double(element, "DisconnectionTime");
            Value = XmlValues.Double(element, "Value");
        }

        public double RatedCurrent { get; set; }

        public double DisconnectionTime { get; set; }

        public double Value { get; set; }
    }

    [Serializable]
    public class FuseType : CoreEntity<FuseType>
    {
        public FuseType(XElement element) : base(element)
        {
            Unit = (string)element.Attribute("Unit");
            // The FuseValueType attribute is required and must exactly name ShortCircuitCurrent or
            // LoopImpedance; Enum.Parse throws when it is missing or matches no member.
            FuseValueType = (FuseValueType)Enum.Parse(typeof(FuseValueType), (string)element.Attribute("FuseValueType"));
            var fuses = element.Element("Fuses");
            if (fuses != null)
            {
                // Fuses are nested inside their type and built inline; a type without a Fuses
                // element has an empty list.
                Fuses.AddRange(fuses.Elements("Fuse").Select(a => new Fuse(a)));
            }
        }

        public string Unit { get; set; }

        public FuseValueType FuseValueType { get; set; }

        public List<Fuse> Fuses { get; } = new List<Fuse>();
    }

    [Serializable]
    public class FuseTypes : CoreEntities<FuseType, FuseTypes>
    {
        public override void LoadFromXml(XElement element)
        {
            // Fuse types need no other lists, because their fuses are parsed inline.
            LoadItemsFromXml(element, "FuseTypes", "FuseType", a => new FuseType(a));
        }
    }
}

namespace InterLayer.DBParameters.DataSets.StructureObjects
{
    using global::InterLayer.AreaGroups;
    using global::InterLayer.BaseClasses.GenericGroups;
    using global::InterLayer.BaseClasses.Regions;
    using global::InterLayer.DBParameters.DataSets.StructureParameters;

    /// <summary>
    /// A structure object a parent may hold, and in which regions.
    /// </summary>
    [Serializable]
    public class StructureObjectParent
    {
        public StructureObject BaseObject { get; set; }

        /// <summary>
        /// Starts as an empty region set; ResolveParents replaces it with the regions read from the
        /// Parent element.
        /// </summary>
        public SimpleRegions InRegions { get; set; } = new SimpleRegions();
    }

    /// <summary>
    /// A parameter of a structure object; ParameterBaseObjectsGroupGuId is the parameter group it
    /// is shown in (null for none).
    /// </summary>
    [Serializable]
    public class DataBaseBaseObjectParameter
    {
        public StructureParameter Parameter { get; set; }

        /// <summary>
        /// Matched against StructureParameters.GenericNamedGroups when StructureObjects loads, so a
        /// non-null value must name exactly one existing group.
        /// </summary>
        public string ParameterBaseObjectsGroupGuId { get; set; }
    }

    /// <summary>
    /// A grouped parameter together with the structure object it belongs to.
    /// </summary>
    [Serializable]
    public class DataBaseObjectParameterWithBaseObject
    {
        public StructureObject BaseObject { get; set; }

        public DataBaseBaseObjectParameter Parameter { get; set; }
    }

    /// <summary>
    /// What kind of equipment a structure object stands for (EquipmentType attribute).
    /// </summary>
    public enum EquipmentType
    {
        Appliance,
        Установка,
        Оборудование,
        Технология,
        Цех,
        Стенд
    }

    /// <summary>
    /// A kind of node of the installation structure (project, object, distribution board,
    /// circuit ...) with its parameters and the kinds it may be placed under.
    /// </summary>
    [Serializable]
    public class StructureObject : CoreEntity<StructureObject>
    {
        /// <summary>
        /// Parent id and regions read from XML, kept until ResolveParents can turn the ids into
        /// objects of the same list.
        /// </summary>
        private readonly List<Tuple<int, SimpleRegions>> _parentIds = new List<Tuple<int, SimpleRegions>>();

        public StructureObject(XElement element) : base(element)
        {
            var naming = XmlValues.NullableInt(element, "NamingParameter");
            // No NamingParameter attribute means no naming parameter; otherwise the id is looked
            // up, so structure parameters must be loaded first.
            ObjectNamingParameter = naming == null ? null : IntLayer.StructureParameters.GetById(naming.Value);
            var equipmentType = (string)element.Attribute("EquipmentType");
            // The attribute must exactly match a member name, such as "Цех", or Enum.Parse throws;
            // when it is absent the value stays null.
            EquipmentType = equipmentType == null ? (EquipmentType?)null : (EquipmentType)Enum.Parse(typeof(EquipmentType), equipmentType);
            var parameters = element.Element("Parameters");
            if (parameters != null)
            {
                // Each entry pairs the looked-up parameter with its GroupGuId attribute, which is
                // null when the attribute is absent.
                Parameters.AddRange(parameters.Elements("Parameter").Select(a => new DataBaseBaseObjectParameter
                {
                    Parameter = IntLayer.StructureParameters.GetById(XmlValues.Int(a, "Id")),
                    ParameterBaseObjectsGroupGuId = (string)a.Attribute("GroupGuId")
                }));
            }
            var parents = element.Element("Parents");
            if (parents != null)
            {
                // Only the id is stored, because the parent may appear later in the same file and
                // cannot be looked up yet.
                _parentIds.AddRange(parents.Elements("Parent").Select(a => Tuple.Create(XmlValues.Int(a, "Id"), SimpleRegions.FromXml(a.Element("InRegions")))));
            }
            AreaGroups.AddRange(XmlValues.Ids(element, "AreaGroups", "AreaGroup").Select(a => IntLayer.AreaGroups.GetById(a)));
        }

        public StructureParameter ObjectNamingParameter { get; set; }

        /// <summary>
        /// Null for a structure object that stands for no equipment.
        /// </summary>
        public EquipmentType? EquipmentType { get; set; }

        public List<StructureObjectParent> Parents { get; } = new List<StructureObjectParent>();

        public List<DataBaseBaseObjectParameter> Parameters { get; } = new List<DataBaseBaseObjectParameter>();

        public List<AreaGroup> AreaGroups { get; } = new List<AreaGroup>();

        /// <summary>
        /// Called by StructureObjects.LoadFromXml after every object has been created. It clears
        /// Parents first, so calling it again replaces the parents instead of adding them twice.
        /// </summary>
        internal void ResolveParents(StructureObjects objects)
        {
            Parents.Clear();
            Parents.AddRange(_parentIds.Select(a => new StructureObjectParent { BaseObject = objects.GetById(a.Item1), InRegions = a.Item2 }));
        }
    }

    [Serializable]
    public class StructureObjects : CoreEntities<StructureObject, StructureObjects>
    {
        protected override string TranslationFileTag => "StructureObjects";

        /// <summary>
        /// The parameter groups of the structure objects, with each grouped parameter and its object.
        /// </summary>
        public List<GenericNamedGroup<DataBaseObjectParameterWithBaseObject>> InternalDataBaseParameterGroups { get; } = new List<GenericNamedGroup<DataBaseObjectParameterWithBaseObject>>();

        /// <summary>
        /// A parameter's GroupGuId names a group of the structure parameters list.
        /// </summary>
        public override void LoadFromXml(XElement element)
        {
            // Parents and parameter groups are worked out only after LoadItemsFromXml has built
            // every object, so forward references between objects resolve.
            LoadItemsFromXml(element, "StructureObjects", "StructureObject", a => new StructureObject(a));
            // The groups are rebuilt on each load; without the Clear a reload would add every
            // grouped parameter again.
            InternalDataBaseParameterGroups.Clear();
            foreach (var structureObject in this)
            {
                structureObject.ResolveParents(this);
                // Parameters without a GroupGuId belong to no group and are skipped here.
                foreach (var parameter in structureObject.Parameters.Where(a => a.ParameterBaseObjectsGroupGuId != null))
                {
                    // Groups are created the first time their GroupGuId is met. For example,
                    // object 1 with parameters in G1 and G2 and object 2 with one in G1 give
                    // groups G1 (two entries) and G2 (one entry), in that order.
                    var group = InternalDataBaseParameterGroups.FirstOrDefault(a => a.GroupGuId == parameter.ParameterBaseObjectsGroupGuId);
                    if (group == null)
                    {
                        // Single throws unless exactly one structure-parameter group has this
                        // GroupGuId, so a dangling or duplicated guid stops the whole load.
                        var parameterGroup = IntLayer.StructureParameters.GenericNamedGroups.Single(a => a.GroupGuId == parameter.ParameterBaseObjectsGroupGuId);
                        group = new GenericNamedGroup<DataBaseObjectParameterWithBaseObject>(parameterGroup.GroupGuId, parameterGroup.GroupName, parameterGroup.GroupCaption);
                        InternalDataBaseParameterGroups.Add(group);
                    }
                    group.Add(new DataBaseObjectParameterWithBaseObject { BaseObject = structureObject, Parameter = parameter });
                }
            }
        }
    }
}

namespace InterLayer.Instruments
{
    using global::InterLayer.DBParameters.DataSets.ProfileParameters;
    using global::InterLayer.Measurements.DataSets.Inspections;
    using global::InterLayer.Measurements.DataSets.Measurement;

    /// <summary>
    /// A variant (profile) of an instrument: its code, settings and the measurements and
    /// inspections it offers.
    /// </summary>
    [Serializable]
    public class InstrumentProfile : CoreEntity<InstrumentProfile>
    {
        /// <summary>
        /// Profile parameters, measurements, inspections and area groups are all looked up by id
        /// here, so those lists must be loaded before profiles.
        /// </summary>
        public InstrumentProfile(XElement element) : base(element)
        {
            ProfileCode = (string)element.Attribute("ProfileCode");
            ProfileParameters.AddRange(XmlValues.Ids(element, "ProfileParameters", "Parameter").Select(a => IntLayer.ProfileParameters.GetById(a)));
            ActiveMeasurements.AddRange(XmlValues.Ids(element, "ActiveMeasurements", "Measurement").Select(a => IntLayer.Measurements.GetById(a)));
            ActiveInspections.AddRange(XmlValues.Ids(element, "ActiveInspections", "Inspection").Select(a => IntLayer.Inspections.GetById(a)));
            AreaGroups.AddRange(XmlValues.Ids(element, "AreaGroups", "AreaGroup").Select(a => IntLayer.AreaGroups.GetById(a)));
        }

        public string ProfileCode { get; set; }

        public List<ProfileParameter> ProfileParameters { get; } = new List<ProfileParameter>();

        public List<Measurement> ActiveMeasurements { get; } = new List<Measurement>();

        public List<Inspection> ActiveInspections { get; } = new List<Inspection>();

        /// <summary>
        /// The area groups whose measurements the profile lists.
        /// </summary>
        public List<global::InterLayer.AreaGroups.AreaGroup> AreaGroups { get; } = new List<global::InterLayer.AreaGroups.AreaGroup>();
    }

    [Serializable]
    public class InstrumentProfiles : CoreEntities<InstrumentProfile, InstrumentProfiles>
    {
        /// <summary>
        /// Returns the first profile whose ProfileCode equals the code by case-sensitive string
        /// comparison, or null when none does.
        /// </summary>
        public InstrumentProfile GetByCode(string code)
        {
            return this.FirstOrDefault(a => a.ProfileCode == code);
        }

        public override void LoadFromXml(XElement element)
        {
            LoadItemsFromXml(element, "InstrumentProfiles", "InstrumentProfile", a => new InstrumentProfile(a));
        }
    }

    [Serializable]
    public class Instrument : CoreEntity<Instrument>
    {
        public Instrument(XElement element) : base(element)
        {
            // Profiles are resolved by id, so InstrumentProfiles must be loaded before
            // instruments.
            Profiles.AddRange(XmlValues.Ids(element, "Profiles", "Profile").Select(a => IntLayer.InstrumentProfiles.GetById(a)));
            // Always creates a KopaInfoData; its KopaItemCode is null when the element or its
            // attribute is missing.
            KopaInfoData = new KopaInfoData((string)element.Element("KopaInfoData")?.Attribute("KopaItemCode"));
        }

        public List<InstrumentProfile> Profiles { get; } = new List<InstrumentProfile>();

        /// <summary>
        /// The instrument's product data (&lt;KopaInfoData KopaItemCode="..."/&gt;).
        /// </summary>
        public KopaInfoData KopaInfoData { get; }
    }

    [Serializable]
    public class Instruments : CoreEntities<Instrument, Instruments>
    {
        public override void LoadFromXml(XElement element)
        {
            // Instruments come last in the chain, after profiles and everything the profiles point
            // to.
            LoadItemsFromXml(element, "Instruments", "Instrument", a => new Instrument(a));
        }
    }
}
