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
}
