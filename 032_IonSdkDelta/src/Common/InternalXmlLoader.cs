/*
 * Finds an embedded resource in the executing assembly whose name ends with the given file name
 * and parses it into an XElement. It returns null when no resource name matches or the resource
 * stream cannot be opened.
 */
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Ion.Sdk.Delta.Common
{
    public class InternalXmlLoader
    {
        internal static XElement LoadXmlFileFromInternalResources(string fileName)
        {
            // The suffix match means a short name can match longer resource names; SingleOrDefault
            // throws InvalidOperationException if more than one name matches.
            var fileNameToLoad = Assembly.GetExecutingAssembly().GetManifestResourceNames().SingleOrDefault(b => b.EndsWith(fileName));
            if (!string.IsNullOrEmpty(fileNameToLoad))
            {
                XElement xElementResult;
                using (var manifestResourseStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(fileNameToLoad))
                {
                    if (manifestResourseStream == null)
                    {
                        return null;
                    }
                    xElementResult = XElement.Load(manifestResourseStream);
                    manifestResourseStream.Close();
                }
                return xElementResult;
            }
            return null;
        }
    }
}
