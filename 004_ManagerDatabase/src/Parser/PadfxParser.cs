using System.IO;
using Manager.Database.GUIDataHelper;

namespace Manager.Database.Parser
{
    public static class PadfxParser
    {
        /// <summary>
        /// Opens a project file. With workOnCopy the tree works on a copy in the temp folder that Save writes back to the
        /// file; without, it reads the file itself (e.g. to merge it into another tree).
        /// </summary>
        public static ListTreeViewData OpenPadfx(FileInfo file, bool workOnCopy)
        {
            var zipFileInfo = new ZipFileInfo(file);
            if (workOnCopy)
            {
                zipFileInfo.TempFileInfo = CommonData.GetTempDatabaseFileInfo();
                file.CopyTo(zipFileInfo.TempFileInfo.FullName);
            }

            return new ListTreeViewData(zipFileInfo) { Name = file.Name };
        }
    }
}
