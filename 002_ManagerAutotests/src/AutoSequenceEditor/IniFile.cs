using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Manager.Helpers
{
    /// <summary>
    /// A settings file of "Key=Value" lines.
    /// </summary>
    public class IniFile
    {
        private readonly string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// The value of the key; empty when the file or the key is missing.
        /// </summary>
        public string Read(string key)
        {
            return ReadAll().TryGetValue(key, out string value) ? value : "";
        }

        public void Write(string key, string value)
        {
            Dictionary<string, string> values = ReadAll();
            values[key] = value;
            File.WriteAllLines(path, values.Select(a => a.Key + "=" + a.Value));
        }

        private Dictionary<string, string> ReadAll()
        {
            var values = new Dictionary<string, string>();
            if (!File.Exists(path))
                return values;

            foreach (string line in File.ReadAllLines(path))
            {
                int i = line.IndexOf('=');
                if (i > 0)
                    values[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
            }
            return values;
        }
    }
}
