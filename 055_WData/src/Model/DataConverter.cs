using System;
using System.Globalization;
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
        /// The text a page shows of a value for that wizard parameter: a number with unit given in the parameter's unit
        /// and prefix (when it has one; unit 0 is none), a date in the stored form, anything else as its text.
        /// </summary>
        public static string ConvertStoredValue(WizardParameter wizardParameter, object value)
        {
            if (value == null)
            {
                return null;
            }
            if (value is DateTime date)
            {
                return date.ToString(MDateTime.PadfxFormats[0], CultureInfo.InvariantCulture);
            }
            string text = value is IFormattable formattable ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
            var stored = new StoredValue(text);
            // Unit 0 is none: such a value, or one that is no number, is shown as it is.
            if (wizardParameter?.UnitAndPrefix?.Unit == null || wizardParameter.UnitAndPrefix.Unit.Id == 0 || !stored.IsFloat)
            {
                return text;
            }
            return stored.ConvertToNewPrefix(wizardParameter.UnitAndPrefix).ToString();
        }
    }
}
