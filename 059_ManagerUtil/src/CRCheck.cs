using System.Linq;
using System.Text;

namespace Manager.Util
{
    /// <summary>
    /// The checksum a project file keeps in its root's Id: CRC-32 over the document text without line breaks,
    /// written as eight upper-case hex digits.
    /// </summary>
    public class CRCheck
    {
        private static readonly uint[] Table = CreateTable();

        /// <summary>
        /// The text the checksum is computed over: the content without line breaks and tabs, so that the layout of the
        /// saved text does not change it.
        /// </summary>
        public string getContentForElsalixCrcChecking(string content)
        {
            return content.Replace("\r", "").Replace("\n", "").Replace("\t", "");
        }

        /// <summary>
        /// The text the checksum is computed over when only one element of a document counts: that element (the first
        /// of the name) without line breaks and tabs; empty when the document has none.
        /// </summary>
        public string getContentForElsalixCrcChecking(string content, string elementName)
        {
            var element = System.Xml.Linq.XElement.Parse(content).DescendantsAndSelf(elementName).FirstOrDefault();
            return element == null ? string.Empty : getContentForElsalixCrcChecking(element.ToString());
        }

        public string ComputeCRC(string content)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in Encoding.UTF8.GetBytes(content))
            {
                crc = Table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }

            return (~crc).ToString("X8");
        }

        private static uint[] CreateTable()
        {
            var table = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint value = i;
                for (int bit = 0; bit < 8; bit++)
                {
                    value = (value & 1) != 0 ? 0xEDB88320 ^ (value >> 1) : value >> 1;
                }

                table[i] = value;
            }

            return table;
        }
    }
}
