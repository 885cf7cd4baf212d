/*
 * Keeps one error text per property name for IDataErrorInfo. The whole-object Error is the entry
 * under the empty key, and a name with no entry gives an empty string.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Manager.AppUtility
{
    public class DataErrorInfo : IDataErrorInfo
    {
        private readonly Dictionary<string, string> propertyErrors = new Dictionary<string, string>();

        public string this[string propertyName] => GetError(propertyName);

        public string Error => GetError(string.Empty);

        public void Clear() => propertyErrors.Clear();

        public void SetError(string propertyName, string errorText)
        {
            // A null name is stored under the empty key, so it sets the whole-object Error.
            propertyErrors[propertyName ?? string.Empty] = errorText;
        }

        private string GetError(string propertyName)
        {
            if (!propertyErrors.ContainsKey(propertyName))
                return string.Empty;

            return propertyErrors[propertyName] ?? string.Empty;
        }
    }
}
