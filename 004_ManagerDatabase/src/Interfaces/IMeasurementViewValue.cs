using System.Linq;
using InterLayer.Common;
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.Common.Statuses;
using InterLayer.LanguageSupport;
using Manager.Database.GUIDataHelper;

namespace Manager.Database.Interfaces
{
    /// <summary>
    /// One value of a measurement as it is shown and edited: a parameter, result or limit.
    /// </summary>
    public interface IMeasurementViewValue
    {
        DataHelper.CategoryIndex CategoryIndex { get; }

        object Value { get; }

        GeneralStatusWraper Status { get; }

        bool Visible { get; }

        bool Editable { get; }

        bool HasStatus { get; }

        GlobalParameterDataType ValueType { get; }

        string GetCaption(Language language);
    }

    public static class MeasurementViewValueExtensions
    {
        /// <summary>
        /// The measurement's parameter that the chosen value of this parameter opens (its definition value's child
        /// measurement parameter), or null.
        /// </summary>
        public static IMeasurementViewValue GetChildViewValue(this IMeasurementViewValue value)
        {
            if (!(value is MvvParameter parameter) || parameter.ObjectDefinition == null || parameter.ObjFunctionViewData == null)
            {
                return null;
            }
            var chosen = parameter.ObjectDefinition.Values.FirstOrDefault(x => x.Name == parameter.Value?.ToString());
            if (chosen?.DataParameterChildType != ParameterChildType.MeasurementParameter)
            {
                return null;
            }
            return parameter.ObjFunctionViewData.Values.OfType<MvvParameter>().FirstOrDefault(x => x.ObjectDefinition?.Id == chosen.DataParameterChildsId);
        }
    }
}
