/*
 * Reports the executing assembly's version as its dotted version string.
 */
using System.Reflection;

namespace Manager.Main
{
    public static class Config
    {
        public static string ExtendedVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }
    }
}
