using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Manager.Util;

namespace Manager.Database.Autotests
{
    public static class AutotestParseHelper
    {
        /// <summary>
        /// The paths of the images (attachments) an autotest node refers to.
        /// </summary>
        public static List<string> GetImagePathList(XElement autotestElement)
        {
            return autotestElement.Descendants(MStructure.Attachment.StringValue).Select(a => a.Value).ToList();
        }
    }
}
