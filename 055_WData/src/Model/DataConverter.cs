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
        /// A value as the wizard parameter stores it: a number with unit in the parameter's unit and prefix when it has
        /// one (not unit 0, "None"; e.g. "0.5 MOhm" for a kOhm parameter gives "500 kOhm"), anything else as text.
        /// </summary>
        /// <summary>
        /// A stored date ("dd.MM.yyyy[ HH:mm:ss]") in the current culture: the short date, with the short time when the
        /// value has a time of day. Text that is no stored date is returned as it is.
        /// </summary>
        public static string ConvertStoredValue(WizardParameter wizardParameter, object value)
        {
            if (value == null)
            {
                return null;
            }
            var stored = new StoredValue(value.ToString());
            return wizardParameter?.UnitAndPrefix?.Unit != null && wizardParameter.UnitAndPrefix.Unit.Id != 0 && stored.IsFloat ? stored.ConvertToNewPrefix(wizardParameter.UnitAndPrefix).ToString() : value.ToString();
        }

        public static string GetDateString(WizardParameter wizardParameter, string value)
        {
            if (!MDateTime.TryParsePADFXDateTime(value, out DateTime date))
            {
                return value;
            }
            return date.TimeOfDay == TimeSpan.Zero ? date.ToShortDateString() : date.ToShortDateString() + " " + date.ToShortTimeString();
        }
    }
}
