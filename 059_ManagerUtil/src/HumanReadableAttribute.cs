using System;

namespace Manager.Util
{
    /// <summary>
    /// The text shown for an enum member or field instead of its code name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public class HumanReadableAttribute : Attribute
    {
        public HumanReadableAttribute(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }

    public static class HumanReadableExtensions
    {
        /// <summary>
        /// The text of the member's HumanReadable key (the member name when it has none) in the resources, or the key
        /// itself when they have no such text.
        /// </summary>
        public static string StringFor(this Enum value, System.Resources.ResourceManager resources)
        {
            string key = value.GetType().GetField(value.ToString())?.GetCustomAttributes(typeof(HumanReadableAttribute), false) is HumanReadableAttribute[] attributes && attributes.Length > 0
                ? attributes[0].Text
                : value.ToString();
            return resources.GetString(key) ?? key;
        }
    }
}
