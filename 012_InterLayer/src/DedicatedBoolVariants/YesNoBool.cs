using System;
using System.Linq;
using InterLayer.InterLayer;

namespace InterLayer.DedicatedBoolVariants
{
    /// <summary>
    /// A value of the yes/no data type: how it is stored (Name, "Yes" or "No") and how it is shown.
    /// </summary>
    public class YesNoBool
    {
        public YesNoBool(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// The caption of the data types' predefined value of that name in the locked language, else the name.
        /// </summary>
        public string Caption
        {
            get
            {
                var predefined = IntLayer.ParameterDataTypes.PredefinedValues.FirstOrDefault(a => string.Equals(a.Name, Name, StringComparison.OrdinalIgnoreCase));
                return predefined?.GetCaption(IntLayer.LockedLanguage, false) ?? Name;
            }
        }
    }

    public static class BooleanDataTypeParsers
    {
        private const string Yes = "Yes";

        private const string No = "No";

        /// <summary>
        /// Reads a stored yes/no value ("Yes" or "No", in any case); false for any other text.
        /// </summary>
        public static bool TryParse(string text, out YesNoBool value)
        {
            if (string.Equals(text, Yes, StringComparison.OrdinalIgnoreCase))
            {
                value = new YesNoBool(Yes);
                return true;
            }
            if (string.Equals(text, No, StringComparison.OrdinalIgnoreCase))
            {
                value = new YesNoBool(No);
                return true;
            }
            value = null;
            return false;
        }
    }
}
