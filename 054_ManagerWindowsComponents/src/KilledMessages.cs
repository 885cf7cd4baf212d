using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Manager.AppUtility;

namespace Manager.WindowsComponents
{
    /// <summary>
    /// Keys of the notices the user chose not to see again, kept in KilledMessages.xml in the program's data folder.
    /// </summary>
    public static class KilledMessages
    {
        private const string FileName = "KilledMessages.xml";

        private static List<string> messages;

        private static string FilePath => Path.Combine(Constants.ApplicationDataFolder, FileName);

        /// <summary>
        /// Read from the file on first use.
        /// </summary>
        public static List<string> Messages
        {
            get
            {
                if (messages == null)
                {
                    messages = File.Exists(FilePath)
                        ? XElement.Load(FilePath).Elements("Message").Select(x => x.Value).ToList()
                        : new List<string>();
                }

                return messages;
            }
        }

        public static void SaveMessage(string property)
        {
            if (!Messages.Contains(property))
            {
                Messages.Add(property);
            }

            new XElement("KilledMessages", Messages.Select(x => new XElement("Message", x))).Save(FilePath);
        }
    }
}
