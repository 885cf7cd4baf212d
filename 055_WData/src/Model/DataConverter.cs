using System;
using InterLayer.Wizard.WizardParameters;
using Manager.Util;

namespace WData
{
    /// <summary>
    /// Turns stored wizard values into the text a page prints.
    /// </summary>
    public static class DataConverter
    {
        /// <summary>
        /// A stored date ("dd.MM.yyyy[ HH:mm:ss]") in the current culture: the short date, with the short time when the
        /// value has a time of day. Text that is no stored date is returned as it is.
        /// </summary>
        public static string GetDateString(WizardParameter wizardParameter, string value)
        {
            if (!MDateTime.TryParsePADFXDateTime(value, out DateTime date))
            {
                return value;
            }
            return date.TimeOfDay == TimeSpan.Zero ? date.ToShortDateString() : date.ToShortDateString() + " " + date.ToShortTimeString();
        }

        /// <summary>
        /// A value as the wizard parameter stores it: a value with unit in the parameter's unit and prefix when it has
        /// one, anything else as its text; no value gives an empty text.
        /// </summary>
        public static string ConvertStoredValue(WizardParameter wizardParameter, object value)
        {
            string text = value?.ToString() ?? string.Empty;
            if (string.IsNullOrEmpty(wizardParameter?.UnitAndPrefix?.Unit?.CodedValue))
            {
                return text;
            }
            var stored = new StoredValue(text);
            return stored.IsFloat && stored.UnitPrefix != null ? stored.ConvertToNewPrefix(wizardParameter.UnitAndPrefix).ToString() : text;
        }
    }
}
