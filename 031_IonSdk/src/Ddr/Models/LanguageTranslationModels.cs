/*
 * Declares one TranslationModel subclass per kind of translated text, so each kind gets its own
 * type key in the translation caches. Classes derived from AttributeTranslationModel describe a
 * value inside a parent model; the others translate a whole model. LanguageInfo and AreaGroupInfo
 * repeat names from CommonModels, and only the namespace tells them apart.
 */
using Ion.Sdk.Ddr.Models.Base;

namespace Ion.Sdk.Ddr.Models.LanguageTranslationModels
{
    /// <summary>
    /// Text of a value inside a parent model; BaseId is the parent (-1 for none).
    /// </summary>
    public abstract class AttributeTranslationModel : TranslationModel
    {
        /// <summary>
        /// Parent model id, -1 when there is none; AsyncDataHolder takes the parent id as a
        /// separate argument rather than reading it from here.
        /// </summary>
        public int BaseId { get; set; }
    }

    public class LanguageInfo : TranslationModel
    {
        /// <summary>
        /// Adds the language code to the inherited caption, description and LangId.
        /// </summary>
        public string Code { get; set; }
    }

    public class AreaGroupInfo : TranslationModel
    {
    }

    public class DataRegionsInfo : AttributeTranslationModel
    {
    }

    public class InspectionsInfo : TranslationModel
    {
    }

    public class ObjectMeasurementsInfo : TranslationModel
    {
    }

    public class ObjectMeasurementResultInfo : TranslationModel
    {
    }

    public class ObjectStructureObjectsInfo : TranslationModel
    {
    }

    public class ParameterParametersInfo : TranslationModel
    {
    }

    public class ParameterMeasurementParameterInfo : TranslationModel
    {
    }

    public class ParameterMeasurementLimitInfo : TranslationModel
    {
    }

    public class ParameterProfileParametersInfo : TranslationModel
    {
    }

    public class ParameterOptionalParametersInfo : TranslationModel
    {
    }

    public class AttributeValueParametersInfo : AttributeTranslationModel
    {
    }

    public class AttributeValueMeasurementParameterInfo : AttributeTranslationModel
    {
    }

    public class AttributeValueMeasurementResultInfo : AttributeTranslationModel
    {
    }

    public class AttributeValueMeasurementLimitInfo : AttributeTranslationModel
    {
    }

    public class AttributeValueProfileParametersInfo : AttributeTranslationModel
    {
    }

    public class AttributeValueOptionalParametersInfo : AttributeTranslationModel
    {
    }

    public class ReservedWordInfo : TranslationModel
    {
    }

    public class ReservedDataTypeInfo : TranslationModel
    {
    }
}
