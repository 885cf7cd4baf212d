/*
 * Provides a dictionary of format providers keyed by name, where a key can be added without a
 * provider. Also provides a custom formatter that sends string arguments through StoredValue
 * formatting in the current culture and formats other values normally.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Manager.Util;

namespace Manager.Main.CustomFormatters
{
    public class FormatterDictionary : Dictionary<string, IFormatProvider>
    {
        public void Add(string key)
        {
            Add(key, null);
        }
    }

    public class StoredValueInfo : IFormatProvider, ICustomFormatter
    {
        public static StoredValueInfo Create()
        {
            return new StoredValueInfo();
        }

        public object GetFormat(Type formatType)
        {
            // Returns itself only when asked for an ICustomFormatter, so string.Format with this
            // provider calls Format below.
            if (typeof(ICustomFormatter).Equals(formatType))
            {
                return this;
            }
            return null;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg is string)
            {
                return StoredValue.Format(arg.ToString(), CultureInfo.CurrentCulture);
            }
            if (arg is IFormattable)
            {
                return ((IFormattable)arg).ToString(format, formatProvider);
            }
            return arg.ToString();
        }
    }
}
