/*
 * Maps PV module parameters between two numeric id sets, one for measurements and one for
 * structure objects, and converts modules to and from an XML parameter element.
 * PvModuleParameterIds holds the two name-to-id tables, and ModuleParameterTranslator picks one of
 * them from a parameter type or a tree node and exposes one id per parameter. PvModuleFactory uses
 * these to build an element whose GenericValue child holds one Value per parameter keyed by
 * AttributeID, to read such an element back into a PvModule, and to rewrite an element from one id
 * set to the other. It also keeps a master list of modules with their JSON file paths and an
 * instrument list picked from it by list name and short name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Ion.PvDb.Core.Models;
using Manager.Database;

namespace CommonControls.Communication
{
    /// <summary>
    /// Most of the strings are written explicitly because these are exchanged ids and strings between instrument and inventor
    /// </summary>
    public class PvModuleParameterIds
    {
        /// <summary>
        /// lazy initialize all ids
        /// </summary>
        private Lazy<List<int>> allIds;

        /// <summary>
        /// Name-to-id table for measurement parameters. Its string keys match those of
        /// ParametersForStructureObjects, so a name links an id here to its counterpart there
        /// (Vmpp: 34 here, 628 there). The value -1 marks a name with no id, and four names share
        /// it.
        /// </summary>
        public Dictionary<string, int> ParametersForMeasurement = new Dictionary<string, int>()
        {            
            {"Module", 32 },
            {"Guid", 470 },  
            {"Supplier", 498 },          
            {"ShortName",463 },
            {"ModuleType",504 },
            {"NominalPower",33 },
            {"Vmpp",34 },
            {"Impp",35 },
            {"Voc",36 },
            {"Isc",37 },
            {"Noct",38 },
            {"CurrentCoefficient",39 },
            {"VoltageCoefficient",40 },
            {"PowerCoefficient",41},
            {"SerialResistance",42 },
            {"NegPowerTolerance",458 },
            {"BifacialityFactor",522 },
            {"PosPowerTolerance",-1 },
            {"CellType",-1},
            {"NumberOfCells",-1},
            {"MaxSystemVoltageEu",-1}
        };
        /// <summary>
        /// Name-to-id table for structure-object parameters, keyed by the same names as
        /// ParametersForMeasurement. GetOtherId and ToPvModule depend on both tables keeping
        /// identical key sets.
        /// </summary>
        public Dictionary<string, int> ParametersForStructureObjects = new Dictionary<string, int>()
        {
            {"Module", 626 },
            {"Guid", 660 },
            {"Supplier", 666 },
            {"ShortName", 638 },
            {"ModuleType", 667 },
            {"NominalPower", 627 },
            {"Vmpp", 628 },
            {"Impp", 629 },
            {"Voc", 630 },
            {"Isc", 631 },
            {"Noct", 632 },
            {"CurrentCoefficient", 633 },
            {"VoltageCoefficient", 634 },
            {"PowerCoefficient", 635 },
            {"SerialResistance", 636 },
            {"NegPowerTolerance", 637 },
            {"BifacialityFactor", 694 },
            {"PosPowerTolerance",-1 },
            {"CellType",-1},
            {"NumberOfCells",-1},
            {"MaxSystemVoltageEu",-1}

        };
        public PvModuleParameterIds()
        {
            // The list is built on the first read of AllIds from whatever the two public
            // dictionaries hold at that moment. Later edits to them are not reflected.
            allIds = new Lazy<List<int>>(() =>
            {
                List<int> ids = new List<int>();
                ids.AddRange(ParametersForMeasurement.Values);
                // Measurement ids come first, then structure ids: 42 entries in all, with -1
                // appearing eight times.
                ids.AddRange(ParametersForStructureObjects.Values);
                return ids;
            });
        }
        /// <summary>
        /// Safe way to get all ids
        /// </summary>
        public List<int> AllIds
        {
            get
            {
                return allIds?.Value;
            }
        }
        /// <summary>
        /// Any type other than Measurement reads the structure table. A name missing from the
        /// chosen table throws KeyNotFoundException.
        /// </summary>
        public int GetId(PvModuleParameterType type, string name)
        {
            if (type == PvModuleParameterType.Measurement)
                return ParametersForMeasurement[name];

            return ParametersForStructureObjects[name];
        }
        /// <summary>
        /// Finds a corresponding of the given id in oher dictionary
        /// </summary>
        /// <param name="sourceId"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public int GetOtherId(string sourceId, PvModuleParameterType target)
        {
            int id;
            string stringName = string.Empty;
            // The parse result is ignored, so a non-numeric sourceId is looked up as id 0.
            int.TryParse(sourceId, out id);
            if (target == PvModuleParameterType.Measurement)
            {
                // Finds the name whose structure id equals the given id, then returns the
                // measurement id for that name. Example: "628" gives "Vmpp", which gives 34. With
                // no match the key is null and the indexer throws. For -1 the first -1 entry
                // enumerated is used.
                stringName = ParametersForStructureObjects.FirstOrDefault(x => x.Value == id).Key;
                return ParametersForMeasurement[stringName];
            }
            else
            {
                // Mirror of the branch above: measurement id to name to structure id, so "34"
                // gives "Vmpp", which gives 628.
                stringName = ParametersForMeasurement.FirstOrDefault(x => x.Value == id).Key;
                return ParametersForStructureObjects[stringName];
            }
        }
    }


    /// <summary>
    /// Holds data about each module parameter is it is a structure or measurement
    /// </summary>
    public class ModuleParameterTranslator
    {
        /// <summary>
        /// Set once in either constructor. It decides which id table every id property and both key
        /// properties use.
        /// </summary>
        private PvModuleParameterType parameterType;
        public PvModuleParameterIds ParameterIds;

        public ModuleParameterTranslator(PvModuleParameterType parameterType)
        {
            this.parameterType = parameterType;
            ParameterIds = new PvModuleParameterIds();
        }
        public ModuleParameterTranslator(Manager.Database.Interfaces.ITreeViewData node)
        {
            // Only a TVDStructureObject selects structure ids. Every other node, null included,
            // falls through to Measurement.
            if (node is TVDStructureObject)
            {
                this.parameterType = PvModuleParameterType.StructureObject;
            }
            else
            {
                this.parameterType = PvModuleParameterType.Measurement;
            }
            ParameterIds = new PvModuleParameterIds();
        }
        /// <summary>
        /// Element name for a single parameter of the selected type. ToXML and
        /// TranslatePvModuleFromXML choose the same names inline.
        /// </summary>
        public string ParameterKey
        {
            get
            {
                if (parameterType == PvModuleParameterType.Measurement)
                    return Manager.Util.MStructure.MeasurementParameter.StringValue;
                else
                    return Manager.Util.MStructure.Parameter.StringValue;

            }
        }
        /// <summary>
        /// Plural counterpart of ParameterKey, for the element that contains the parameters.
        /// </summary>
        public string ParametersKey
        {
            get
            {
                if (parameterType == PvModuleParameterType.Measurement)
                    return Manager.Util.MStructure.MeasurementParameters.StringValue;
                else
                    return Manager.Util.MStructure.Parameters.StringValue;

            }
        }

        /// <summary>
        /// Each property below does a fresh dictionary lookup on every read. Names whose table
        /// value is -1 return -1.
        /// </summary>
        public int Module => ParameterIds.GetId(parameterType, "Module");
        public int ShortName => ParameterIds.GetId(parameterType, "ShortName");
        public int ModuleType => ParameterIds.GetId(parameterType, "ModuleType");
        public int Supplier => ParameterIds.GetId(parameterType, "Supplier");
        public int NominalPower => ParameterIds.GetId(parameterType, "NominalPower");
        public int Vmpp => ParameterIds.GetId(parameterType, "Vmpp");
        public int Impp => ParameterIds.GetId(parameterType, "Impp");
        public int Voc => ParameterIds.GetId(parameterType, "Voc");
        public int Isc => ParameterIds.GetId(parameterType, "Isc");
        public int Noct => ParameterIds.GetId(parameterType, "Noct");
        public int CurrentCoefficient => ParameterIds.GetId(parameterType, "CurrentCoefficient");
        public int VoltageCoefficient => ParameterIds.GetId(parameterType, "VoltageCoefficient");
        public int PowerCoefficient => ParameterIds.GetId(parameterType, "PowerCoefficient");
        public int SerialResistance => ParameterIds.GetId(parameterType, "SerialResistance");
        public int NegPowerTolerance => ParameterIds.GetId(parameterType, "NegPowerTolerance");
        public int PosPowerTolerance => ParameterIds.GetId(parameterType, "PosPowerTolerance");
        public int CellType => ParameterIds.GetId(parameterType, "CellType");
        public int NumberOfCells => ParameterIds.GetId(parameterType, "NumberOfCells");
        public int MaxSystemVoltageEu => ParameterIds.GetId(parameterType, "MaxSystemVoltageEu");
        public int Guid => ParameterIds.GetId(parameterType, "Guid");
        public int BifacialityFactor => ParameterIds.GetId(parameterType, "BifacialityFactor");
    }

    public partial class PvModuleFactory
    {
        /// <summary>
        /// Every module loaded, each with the path of the JSON file it came from. The instrument
        /// methods search this list.
        /// </summary>
        public List<PvModuleWithJsonInfo> PvModulesWithJsonInfos { get; set; } = new List<PvModuleWithJsonInfo>();
        /// <summary>
        /// Subset of PvModulesWithJsonInfos picked for the instrument. It holds the same object
        /// references, not copies.
        /// </summary>
        public List<PvModuleWithJsonInfo> PvInstrumentModules { get; set; } = new List<PvModuleWithJsonInfo>();

        public PvModuleFactory()
        {

        }
        /// <summary>
        /// Adds a module into instument list of modules based on a given list name and short name
        /// </summary>
        /// <param name="listName"></param>
        /// <param name="shortModuleName"></param>
        public void AddElementToInstrument(string listName, string shortModuleName)
        {
            // Matches on short name and on the list name taken from the path: text after the last
            // backslash with ".json" removed. For example "lists\Mono.json" gives "Mono". Only the
            // first match is taken.
            PvModuleWithJsonInfo findPvModule = PvModulesWithJsonInfos.Find(b =>
                b.PvModule.ModuleShortName == shortModuleName && b.JsonFileName.Substring(b.JsonFileName.LastIndexOf(@"\", System.StringComparison.Ordinal) + 1).Replace(".json", "") == listName);
            // An unknown list or short name leaves the instrument list unchanged.
            if (findPvModule != null)
                PvInstrumentModules.Add(findPvModule);
        }

        /// <summary>
        /// Removes modulle from the instrument list based on list name and short name
        /// </summary>
        /// <param name="listName"></param>
        /// <param name="shortModuleName"></param>
        public void RemoveElementFromInstrument(string listName, string shortModuleName)
        {
            // The master list is searched by list name and short name only to confirm that the
            // module exists.
            PvModuleWithJsonInfo pvModule = PvModulesWithJsonInfos.Find(b =>
                b.PvModule.ModuleShortName == shortModuleName && b.JsonFileName.Substring(b.JsonFileName.LastIndexOf(@"\", System.StringComparison.Ordinal) + 1).Replace(".json", "") == listName);
            if (pvModule != null)
            {
                   // The instrument list itself is searched by short name alone, so the first
                   // entry with that short name is removed whatever list it came from.
                   var item =  PvInstrumentModules.FirstOrDefault(b =>
                   b.PvModule.ModuleShortName == pvModule.PvModule.ModuleShortName);
                if(item != null)
                    PvInstrumentModules.Remove(item);
            }
        }
        /// <summary>
        /// Removes module from instument based on a passed object of PvModuleWithJsonInfo
        /// </summary>
        /// <param name="PvModuleWithJsonInfo"></param>
        public void RemoveElementFromInstrument(PvModuleWithJsonInfo PvModuleWithJsonInfo)
        {
            // Removal is by reference equality unless PvModule overrides Equals. An entry that is
            // not present is ignored.
            if (PvModuleWithJsonInfo != null)
                PvInstrumentModules.Remove(PvModuleWithJsonInfo);
        }
        /// <summary>
        /// Converts xml element to pvmodule
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public static PvModule ToPvModule(XElement element)
        {
            // Looks up the raw string by the enum member's name. A match therefore needs
            // PvModulePropertyType names to equal the id-table keys. A missing entry gives null.
            string GetPvPropertyFromDict(Dictionary<string, string> values, PvModulePropertyType property)
            {
                string text;
                values.TryGetValue(property.ToString(), out text);
                return text;
            }
            // Returns null only when the entry is absent. A present entry always yields a number.
            double? GetDoublePvPropertyFromDict(Dictionary<string, string> values, PvModulePropertyType property)
            {
                string text;
                values.TryGetValue(property.ToString(), out text);
                if (text == null)
                    return null;
                // Only the text before the first space is parsed, so "250 W" becomes 250.
                if (text.Contains(" "))
                    text = text.Split(' ')[0];
                double number;
                // Parsing uses the invariant culture, so "0.45" reads as 0.45 on any machine. If
                // parsing fails, number stays 0 and 0 is returned, so the property is set to 0
                // rather than left alone.
                double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
                return number;
            }

            PvModule ResultModule = null;
            if (element == null)
                return ResultModule;

            // The element must carry the Id attribute, or .Value throws NullReferenceException.
            string path = (string)element.Attribute(Manager.Util.MStructure.Id.StringValue).Value;
            PvModuleParameterType? typeModuleParameterType = null;
            PvModuleParameterIds pvModuleParameterIds = new PvModuleParameterIds();
            // The Id decides which table decodes the values: "32" means measurement and "626"
            // means structure object. Any other Id throws ArgumentException.
            if (path == pvModuleParameterIds.ParametersForMeasurement["Module"].ToString())
            {
                typeModuleParameterType = PvModuleParameterType.Measurement;

            }
            else if (path == pvModuleParameterIds.ParametersForStructureObjects["Module"].ToString())
            {
                typeModuleParameterType = PvModuleParameterType.StructureObject;
            }
            else
            {
                throw new ArgumentException();
            }
            // This table turns each AttributeID back into a parameter name, for example "629" into
            // "Impp" for a structure object.
            var dict = (typeModuleParameterType == PvModuleParameterType.Measurement ? pvModuleParameterIds.ParametersForMeasurement : pvModuleParameterIds.ParametersForStructureObjects);

            Dictionary<string, string> parameterValuePairs = new Dictionary<string, string>();

            if (typeModuleParameterType != null)
            {
                XElement GenericValue = element.Element(Manager.Util.MStructure.GenericValue.StringValue);
                if (GenericValue != null)
                {

                    var values = GenericValue.Descendants(Manager.Util.MStructure.Value.StringValue);
                    foreach (XElement value in values)
                    {
                        // Every Value element must carry AttributeID, or reading it throws.
                        string attributeId = value.Attribute(Manager.Util.MStructure.AttributeID.StringValue).Value;
                        string valueTag = value.Value;
                        // Compares ids as strings. An id absent from the table gives a null key.
                        string key = dict.FirstOrDefault(v => v.Value.ToString() == attributeId).Key;

                        // A null key, or the same id appearing twice, makes Add throw, so one bad
                        // or repeated Value aborts the whole conversion.
                        parameterValuePairs.Add(key, valueTag);
                    }
                }
            }
            PvModule NewPvModule = new PvModule();
            // Assigned even when null, unlike the guarded properties below, which keep the new
            // module's defaults when absent.
            NewPvModule.ShortName.Value = GetPvPropertyFromDict(parameterValuePairs, PvModulePropertyType.ShortName);

            var sup = GetPvPropertyFromDict(parameterValuePairs, PvModulePropertyType.Supplier);
            if (sup != null)
                NewPvModule.Supplier.Value = sup;
            var modType = GetPvPropertyFromDict(parameterValuePairs, PvModulePropertyType.ModuleType);
            if (modType != null)
                NewPvModule.ModuleType.Value = modType;
            var nomPower = GetDoublePvPropertyFromDict(parameterValuePairs, PvModulePropertyType.NominalPower);
            if (nomPower != null)
                NewPvModule.NominalPower.Value = nomPower;
            var vmpp = GetDoublePvPropertyFromDict(parameterValuePairs, PvModulePropertyType.Vmpp);
            if (vmpp != null)
                NewPvModule.Vmpp.Value = vmpp;
            var impp = GetDoublePvPropertyFromDict(parameterValuePairs, PvModulePropertyType.Impp);
            if (impp != null)
                NewPvModule.Impp.Value = impp;
            var voc = GetDoublePvPropertyFromDict(parameterValuePairs, PvModulePropertyType.Voc);
            if (voc != null)
                NewPvModule.Voc.Value = voc;
            var isc = GetDoublePvPropertyFromDict(parameterValuePairs, PvModulePropertyType.Isc);
            if (isc != null)
                NewPvModule.Isc.Value = isc;
            var noct = GetDoublePvPropertyFromDict(parameterValuePairs, PvModulePropertyType.Noct);
            if (noct != null)
                NewPvModule.Noct.Value = noct;
            var curCoeff = GetDoublePvPropertyFromDict(parameterValuePairs, PvModulePropertyType.CurrentCoefficient);
            if (curCoeff != null)
                NewPvModule.CurrentCoefficient.Value = curCoeff;
            var volCoeff = GetDoublePvPropertyFromDict(parameterValuePairs, PvModulePropertyType.VoltageCoefficient);
            if (volCoeff != null)
                NewPvModule.VoltageCoefficient.Value = volCoeff;
            var powCoeff = GetDoublePvPropertyFromDict(parameterValuePairs, PvModulePropertyType.PowerCoefficient);
            if (powCoeff != null)
                NewPvModule.PowerCoefficient.Value = powCoeff;
            var serRes = GetDoublePvPropertyFromDict(parameterValuePairs, PvModulePropertyType.SerialResistance);
            if (serRes != null)
                NewPvModule.SerialResistance.Value = serRes;

            var bifacialityFactor = GetDoublePvPropertyFromDict(parameterValuePairs, PvModulePropertyType.BifacialityFactor);
            if (bifacialityFactor != null)
                NewPvModule.BifacialityFactor.Value = bifacialityFactor;

            var tolPos = GetDoublePvPropertyFromDict(parameterValuePairs, PvModulePropertyType.PosPowerTolerance);
            if (tolPos != null)
                NewPvModule.PosPowerTolerance.Value = tolPos;
            var tolNeg = GetDoublePvPropertyFromDict(parameterValuePairs, PvModulePropertyType.NegPowerTolerance);
            if (tolNeg != null)
                NewPvModule.NegPowerTolerance.Value = tolNeg;
            var cellType = GetPvPropertyFromDict(parameterValuePairs, PvModulePropertyType.CellType);
            if (cellType != null)
                NewPvModule.CellType.Value = cellType; ;
            var numOfCells = GetDoublePvPropertyFromDict(parameterValuePairs, PvModulePropertyType.NumberOfCells);
            // The cast drops any fraction, so 60.0 becomes 60 and 60.9 also becomes 60.
            if (numOfCells != null)
                NewPvModule.NumberOfCells.Value = (long?)numOfCells;
            var maxSyVolt = GetDoublePvPropertyFromDict(parameterValuePairs, PvModulePropertyType.MaxSystemVoltageEu);
            // Assigned without a null check, so a missing value sets null explicitly.
            NewPvModule.MaxSystemVoltageEu.Value = maxSyVolt;
            return NewPvModule;
        }
        /// <summary>
        /// Builds the inverse of what ToPvModule reads: a parameter element with the module's Id,
        /// plus one Value per set property under a GenericValue. It uses the ids of the requested
        /// type.
        /// </summary>
        public static XElement ToXML(PvModule module, PvModuleParameterType parameterType)
        {
            ModuleParameterTranslator moduleTranslator = new ModuleParameterTranslator(parameterType);

            XElement parameter = new XElement(parameterType == PvModuleParameterType.Measurement ? Manager.Util.MStructure.MeasurementParameter.StringValue : Manager.Util.MStructure.Parameter.StringValue,
                  new XAttribute(Manager.Util.MStructure.Id.StringValue, moduleTranslator.Module));


            // The "KeyValuesArray" type attribute matches what TranslatePvModuleFromXML writes on
            // the elements it produces.
            XElement parameters = new XElement(Manager.Util.MStructure.GenericValue.StringValue,
                new XAttribute(Manager.Util.MStructure.GenericValueType.StringValue, "KeyValuesArray"));

            parameter.Add(parameters);

            // A null module still yields the parameter element with an empty GenericValue.
            if (module != null)
            {

                // Text fields are written only when not blank, and numeric fields only when their
                // Value is not null. An unset property therefore produces no Value element at all.
                if (!string.IsNullOrWhiteSpace(module.ModuleShortName))
                    parameters.Add(new XElement(Manager.Util.MStructure.Value.StringValue,
                         new XAttribute(Manager.Util.MStructure.AttributeID.StringValue, moduleTranslator.ShortName),
                        module.ModuleShortName));

                if (!string.IsNullOrWhiteSpace(module.ModuleTypeName))
                    parameters.Add(new XElement(Manager.Util.MStructure.Value.StringValue,
                        new XAttribute(Manager.Util.MStructure.AttributeID.StringValue, moduleTranslator.ModuleType),
                        module.ModuleTypeName));

                if (!string.IsNullOrWhiteSpace(module.SupplierName))
                    parameters.Add(new XElement(Manager.Util.MStructure.Value.StringValue,
                        new XAttribute(Manager.Util.MStructure.AttributeID.StringValue, moduleTranslator.Supplier),
                        module.SupplierName));

                if (module.NominalPower.Value != null)
                    parameters.Add(new XElement(Manager.Util.MStructure.Value.StringValue,
                        new XAttribute(Manager.Util.MStructure.AttributeID.StringValue, moduleTranslator.NominalPower),
                        FormatStructureString(module.NominalPower)));

                if (module.Vmpp.Value != null)
                    parameters.Add(new XElement(Manager.Util.MStructure.Value.StringValue,
                        new XAttribute(Manager.Util.MStructure.AttributeID.StringValue, moduleTranslator.Vmpp),
                        FormatStructureString(module.Vmpp)));

                if (module.Impp.Value != null)
                    parameters.Add(new XElement(Manager.Util.MStructure.Value.StringValue,
                        new XAttribute(Manager.Util.MStructure.AttributeID.StringValue, moduleTranslator.Impp),
                        FormatStructureString(module.Impp)));

                if (module.Voc.Value != null)
                    parameters.Add(new XElement(Manager.Util.MStructure.Value.StringValue,
                        new XAttribute(Manager.Util.MStructure.AttributeID.StringValue, moduleTranslator.Voc),
                        FormatStructureString(module.Voc)));

                if (module.Isc.Value != null)
                    parameters.Add(new XElement(Manager.Util.MStructure.Value.StringValue,
                        new XAttribute(Manager.Util.MStructure.AttributeID.StringValue, moduleTranslator.Isc),
                        FormatStructureString(module.Isc)));

                if (module.Noct.Value != null)
                    parameters.Add(new XElement(Manager.Util.MStructure.Value.StringValue,
                        new XAttribute(Manager.Util.MStructure.AttributeID.StringValue, moduleTranslator.Noct),
                        FormatStructureString(module.Noct)));

                if (module.CurrentCoefficient.Value != null)
                    parameters.Add(new XElement(Manager.Util.MStructure.Value.StringValue,
                        new XAttribute(Manager.Util.MStructure.AttributeID.StringValue, moduleTranslator.CurrentCoefficient),
                        FormatStructureString(module.CurrentCoefficient)));

                if (module.VoltageCoefficient.Value != null)
                    parameters.Add(new XElement(Manager.Util.MStructure.Value.StringValue,
                        new XAttribute(Manager.Util.MStructure.AttributeID.StringValue, moduleTranslator.VoltageCoefficient),
                        FormatStructureString(module.VoltageCoefficient)));

                if (module.PowerCoefficient.Value != null)
                    parameters.Add(new XElement(Manager.Util.MStructure.Value.StringValue,
                        new XAttribute(Manager.Util.MStructure.AttributeID.StringValue, moduleTranslator.PowerCoefficient),
                        FormatStructureString(module.PowerCoefficient)));

                if (module.SerialResistance.Value != null)
                    parameters.Add(new XElement(Manager.Util.MStructure.Value.StringValue,
                        new XAttribute(Manager.Util.MStructure.AttributeID.StringValue, moduleTranslator.SerialResistance),
                        FormatStructureString(module.SerialResistance)));

                if (module.BifacialityFactor.Value != null)
                    parameters.Add(new XElement(Manager.Util.MStructure.Value.StringValue,
                        new XAttribute(Manager.Util.MStructure.AttributeID.StringValue, moduleTranslator.BifacialityFactor),
                        FormatStructureString(module.BifacialityFactor)));

                if (module.NegPowerTolerance.Value != null)
                    parameters.Add(new XElement(Manager.Util.MStructure.Value.StringValue,
                        new XAttribute(Manager.Util.MStructure.AttributeID.StringValue, moduleTranslator.NegPowerTolerance),
                        FormatStructureString(module.NegPowerTolerance)));

                // The Guid entry uses IsNullOrEmpty, so a whitespace-only GuId is still written.
                if (!String.IsNullOrEmpty(module.GuId))
                    parameters.Add(new XElement(Manager.Util.MStructure.Value.StringValue,
                        new XAttribute(Manager.Util.MStructure.AttributeID.StringValue, moduleTranslator.Guid),
                        module.GuId));
            }
            return parameter;
        }
        /// <summary>
        /// Returns a new element in targetType's id set. The source element is not modified.
        /// </summary>
        public XElement TranslatePvModuleFromXML(XElement element, PvModuleParameterType targetType)
        {
            var parameterKey = targetType == PvModuleParameterType.Measurement ? Manager.Util.MStructure.MeasurementParameter.StringValue : Manager.Util.MStructure.Parameter.StringValue;
            ModuleParameterTranslator moduleTranslator = new ModuleParameterTranslator(targetType);

            var moduleId = moduleTranslator.Module;
            XElement newElement = new XElement(parameterKey);

            newElement.SetAttributeValue(Manager.Util.MStructure.Id.StringValue, moduleId);

            // The element must contain a GenericValue descendant. Without one, FirstOrDefault
            // gives null and the next call throws. Only the first GenericValue found is read.
            var oldValues = element.Descendants(Manager.Util.MStructure.GenericValue.StringValue).FirstOrDefault().Descendants(Manager.Util.MStructure.Value.StringValue);
            List<XElement> tempValues = new List<XElement>();
            foreach (var value in oldValues)
            {
                // The XElement copy constructor deep-copies the value, so renaming its attribute
                // leaves the source untouched.
                XElement temp = new XElement(value);
                XAttribute attAttribute = temp.Attribute(Manager.Util.MStructure.AttributeID.StringValue);
                // Each AttributeID is mapped to its counterpart in the other table. With a
                // Measurement target, structure id 628 becomes 34.
                attAttribute.Value = moduleTranslator.ParameterIds.GetOtherId(attAttribute.Value, targetType).ToString();
                tempValues.Add(temp);
            }

            XElement genericValue = new XElement(Manager.Util.MStructure.GenericValue.StringValue);
            genericValue.SetAttributeValue(Manager.Util.MStructure.GenericValueType.StringValue, "KeyValuesArray");
            // The copies keep their original order and text. Only their AttributeID values differ.
            genericValue.Add(tempValues);
            newElement.Add(genericValue);
            return newElement;
        }
    }
    /// <summary>
    /// Adds a path to a json file for a module
    /// </summary>
    [Serializable]
    public class PvModuleWithJsonInfo : PvModule, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Pairs a module with the path of the JSON file it was loaded from.
        /// </summary>
        public PvModuleWithJsonInfo(string jsonFileName, PvModule pvModule)
        {
            this.PvModule = pvModule;
            this.JsonFileName = jsonFileName;
        }

        /// <summary>
        /// AddElementToInstrument and RemoveElementFromInstrument derive the list name from this
        /// path by splitting on a backslash.
        /// </summary>
        public string JsonFileName { get; set; }
        public PvModule PvModule { get; set; }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {

        }
    }
}
