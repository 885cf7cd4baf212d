using InterLayer.Common;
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
}
