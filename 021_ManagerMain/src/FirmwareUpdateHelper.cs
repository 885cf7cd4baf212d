/*
 * Prepares working folders under the system temp path for firmware updates and launches the
 * flashing tool from a downloaded package. The static constructor sets up the download,
 * release-notes and flash_me folders once. TryStartingUpdateUpload then empties flash_me, unpacks
 * the package zip into it and starts FlashMe.exe from data/automatic inside it. The getters give
 * the download and release-notes paths to the updater.
 */
using Ion.Tools.Updates;
using Manager.AppUtility;
using Manager.Util;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace Manager.Main
{
    public static class FirmwareUpdateHelper
    {
        [DllImport("user32.dll")] 
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// The folder for downloaded packages, and normally the parent of the other two folders.
        /// </summary>
        private static string downloadPath;
        private static string releaseNotesDownloadPath;
        private static string flashMePath;

        /// <summary>
        /// If the download or release notes folder cannot be made, its path falls back to the temp
        /// root; the flash_me path always stays a subfolder, so none of the paths is null after this runs.
        /// </summary>
        static FirmwareUpdateHelper()
        {
            try 
            { 
                string downloadDirName = $"esm_fw_update_temp{ApplicationInfoBase.Current.MesmKopaKoda}";
                downloadPath = Path.Combine(Path.GetTempPath(), downloadDirName);
                if (!Directory.Exists(downloadPath)) Directory.CreateDirectory(downloadPath);
            }
            catch { downloadPath = Path.GetTempPath(); }

            try 
            { 
                releaseNotesDownloadPath = Path.Combine(downloadPath, "release_notes");
                if (!Directory.Exists(releaseNotesDownloadPath)) Directory.CreateDirectory(releaseNotesDownloadPath);
            }
            catch { releaseNotesDownloadPath = Path.GetTempPath(); }

            try 
            { 
                flashMePath = Path.Combine(downloadPath, "flash_me");
                if (!Directory.Exists(flashMePath)) Directory.CreateDirectory(flashMePath);
            }
            catch { flashMePath = Path.Combine(downloadPath, "flash_me"); }
        }
        public static bool TryStartingUpdateUpload(IUpdateInfo update)
        {
            bool ret = false;
            try
            {
                // The old folder must be removed first, because ExtractToDirectory throws if a
                // file it would write already exists. Files left from an earlier update would make
                // extraction fail.
                if (Directory.Exists(flashMePath)) Directory.Delete(flashMePath, true);

                // DownloadedPackagePath must name a zip archive already on disk. A missing or
                // invalid file throws into the general catch, and the method returns false.
                using (ZipArchive archive = ZipFile.OpenRead(update.DownloadedPackagePath))
                    archive.ExtractToDirectory(flashMePath);
                
                

                string flashMeWorkDir = Path.Combine(flashMePath, "data", "automatic");
                string flashMeExePath = Path.Combine(flashMeWorkDir, "FlashMe.exe");

                Process p = new Process();
                p.StartInfo = new ProcessStartInfo()
                {
                    FileName = flashMeExePath,
                    WorkingDirectory = flashMeWorkDir
                };

                // This runs before Start, so this app's window is in front when the tool is
                // launched. Only Windows has the call; elsewhere (Mono) the tool starts without it.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    SetForegroundWindow(Process.GetCurrentProcess().MainWindowHandle);
                p.Start();
                // Close only releases this object's handle to the process. The tool keeps running,
                // and the method returns without waiting for it.
                p.Close();

                ret = true;
            }
            catch(Win32Exception win32Exception)
            {
                // Native error 1223 returns false without logging; every other Win32 failure is
                // logged.
                if(win32Exception.NativeErrorCode != 1223)
                {
                    MLogger.WriteError("Error while installing the upgrade!", win32Exception, true);
                }              
            }
            catch(Exception e)
            {
                MLogger.WriteError("Error while installing the upgrade!", e, true);
            }
            
            // True only once the tool process has started; any exception leaves it false.
            return ret;
        }

        public static string GetDownloadPath()
        {
            return downloadPath;
        }
        public static string GetReleaseNotesDownloadPath()
        {
            return releaseNotesDownloadPath;
        }
    }
}
