using System.IO;
using System.Text;

namespace Manager.Util
{
    /// <summary>
    /// A string writer whose XML declaration says UTF-8.
    /// </summary>
    public class Utf8StringWriter : StringWriter
    {
        public override Encoding Encoding => Encoding.UTF8;
    }
}
