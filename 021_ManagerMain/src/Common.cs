/*
 * Static helpers shared across the main program: the current Windows account name without its
 * domain prefix, a new uniquely named temp path, and a mapping from a boolean outcome to a
 * ThreeStateStatus.
 */
using System;
using System.IO;
using System.Security.Principal;
using Manager.AppUtility;


namespace Manager.Main
{
    public static class Common
    {
        public static string CurrentUserName
        {
            get
            {
                WindowsIdentity u = WindowsIdentity.GetCurrent();
                string name = string.Empty;
                try
                {
                    int index = u.Name.IndexOf('\\') + 1;
                    name = u.Name.Substring(index);
                    return name;
                }
                catch { }
                return name;
            }
        }

        public static FileInfo GetTempDatabaseFileInfo()
        {
            return new FileInfo(Path.GetTempPath() + Guid.NewGuid().ToString());
        }

        public static ThreeStateStatus GetThreeStateStatus(bool success)
        {
            return success ? ThreeStateStatus.Success : ThreeStateStatus.Failed;
        }
    }
}
