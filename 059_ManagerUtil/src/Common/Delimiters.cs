using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The delimiter setting of exports: a named delimiter or the delimiter text itself.
    /// </summary>
    public static class Delimiters
    {
        private static readonly Dictionary<string, string> Named = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "NewLine", Environment.NewLine },
            { "Tab", "\t" },
            { "Comma", "," },
            { "Semicolon", ";" },
            { "Space", " " }
        };

        /// <summary>
        /// The characters a setting stands for: a known name gives its characters, any other text is the delimiter itself.
        /// </summary>
        public static string GetDelimiterCharacter(string delimiter)
        {
            if (delimiter != null && Named.TryGetValue(delimiter, out string characters))
            {
                return characters;
            }

            return delimiter;
        }
    }
}
