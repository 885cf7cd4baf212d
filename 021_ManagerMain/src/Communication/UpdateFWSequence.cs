/*
 * Updates an instrument's firmware as a sequence of steps: check the instrument, read its data,
 * find the newest firmware package for its item code in an HTTP repository, download it into a
 * temporary folder, unpack it and start the flashing program. The steps run in the order the
 * constructor adds them and share state through fields: getLatestFW sets latestUpdate,
 * downloadFirmware fills tempPath, and installFirmware reads both. Download callbacks signal the
 * waiting step through an AutoResetEvent.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using Manager.AppUtility;
using Manager.Main.Updating;
using Manager.Util;
using ElsalixUpdater;
using System.Windows.Forms;
using Manager.Communication.InterLayer.Components;
using System.IO.Compression;
using ResourceDealer.Properties;

namespace Manager.Main.Communication
{
    public delegate void UpdateFWNeededEventHandler(object sender, UpdateChecker.UpdateCheckEventArgs args);

    public class UpdateFWSequence : StepSequence
    {
        #region Members

        /// <summary>
        /// Used to bring this application's main window to the front just before the flashing
        /// program is started.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        string firmware = "firmware";
        private IUpdateDownload currentDownload;
        /// <summary>
        /// Blocks downloadFirmware until the download's DownloadFinished event fires; it is reset
        /// before each download.
        /// </summary>
        AutoResetEvent autoResetEvent = new AutoResetEvent(false);

        /// <summary>
        /// Computed once per instance, so the download and the install steps work in the same
        /// random folder.
        /// </summary>
        string tempPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        IUpdate latestUpdate;

        #endregion

        #region Constructors

        public UpdateFWSequence()
            : base()
        {
            SequenceName = ResourceDealer.Properties.Resources.UpdateFirmware;

            steps.Add(IsInstrumentReady, ResourceDealer.Properties.Resources.InstrumentChecking, StepControlType.Description);
            steps.Add(ReadInstrumentData, ResourceDealer.Properties.Resources.ReadingInstrumentData, StepControlType.Description);

            // Runs as a background action with no visible control; it only decides whether a newer
            // firmware exists.
            steps.Add(getLatestFW, null, StepControlType.None, StepActionType.BackgroundAction);
            steps.Add(downloadFirmware, ResourceDealer.Properties.Resources.DownloadData, StepControlType.DescriptionWithProgressBar);
            steps.Add(installFirmware, ResourceDealer.Properties.Resources.InstallFw, StepControlType.Description);
        }
        #endregion

        #region Methods

        protected virtual StepState getLatestFW(IStep step)
        {
            try
            {
                HtmlUpdater htmlUpdater = null;

                try
                {
                    htmlUpdater = new HtmlUpdater(Manager.Main.Properties.Settings.Default.BaseHttpUpdateRepositoryPath);
                    // When the repository reports a different latest path, it is saved to the
                    // settings so later runs start from it.
                    if (htmlUpdater.LatestPath != Manager.Main.Properties.Settings.Default.BaseHttpUpdateRepositoryPath)
                    {
                        string oldPath = Manager.Main.Properties.Settings.Default.BaseHttpUpdateRepositoryPath;
                        Manager.Main.Properties.Settings.Default.BaseHttpUpdateRepositoryPath = htmlUpdater.LatestPath;
                        Manager.Main.Properties.Settings.Default.Save();
                        MLogger.WriteTrace("Http path to the repository has changed from " + oldPath + " to " + htmlUpdater.LatestPath + ".");
                    }
                }
                catch (LatestPathNotFoundException ex)
                {
                    MLogger.WriteTrace(ex.Message);
                    MLogger.WriteError("Cannot find update", true);
                }

                // The updater is null only when its constructor threw LatestPathNotFoundException;
                // any other exception goes to the outer catch.
                if (htmlUpdater == null)
                    return StepState.FinishedFailed;

                IRepository repository = htmlUpdater.GetRepository();

                try
                {
                    // Narrows the repository first to firmware packages, then to this instrument's
                    // item code; any exception here, including no match, gives FwNotExists.
                    latestUpdate = repository.Filter(firmware).Filter(InterlayerUtils.GetInstrumentDefinition(this.InstrumentData).KopaInfoData.KopaItemCode).GetLatestUpdate();
                    // Keeps the part of SwVersion before the first colon, e.g. "1.2.3:abc" becomes
                    // "1.2.3"; without a colon IndexOf returns -1 and Substring throws, which ends
                    // in FwNotExists.
                    VersionNumber deviceFirmwareVersion = new VersionNumber(InstrumentData.SwVersion.Substring(0, InstrumentData.SwVersion.IndexOf(':')));
                    // Only a strictly newer repository version counts; an equal or older one gives
                    // LatestFirmwareAlreadyInstalled.
                    if (new VersionNumber(latestUpdate.FirmwareVersion).CompareTo(deviceFirmwareVersion) > 0)
                    {
                        step.StepState = StepState.FinishedOK;
                    }
                    else
                    {
                        step.StepState = StepState.LatestFirmwareAlreadyInstalled;
                    }
                }
                catch
                {
                    step.StepState = StepState.FwNotExists;
                }
                return step.StepState;
            }
            catch
            {
                return StepState.FinishedFailed;
            }
        }

        protected virtual StepState downloadFirmware(IStep step)
        {
            // Old generation instruments are refused before anything is downloaded.
            if (InterlayerUtils.IsOldGenerationInstrument(this.InstrumentData) == true)
            {
                step.StepState = StepState.InstrumentNotSupported;
                return step.StepState;
            }

            // latestUpdate stays null when getLatestFW failed before finding an update.
            if (latestUpdate == null)
            {
                step.StepState = StepState.FinishedFailed;
                return step.StepState;
            }

            autoResetEvent.Reset();

            try
            {
                Directory.CreateDirectory(tempPath);
            }
            catch
            {
                step.StepState = StepState.FinishedFailed;
                return step.StepState;
            }


            bool downloadCancelled = false;
            currentDownload = latestUpdate.Download;
            currentDownload.DownloadProgressChange += (sender, e) =>
            {
                // Progress is reported as a percentage out of 100.
                OnProgress(step, e.ProgressPercentage, 100, progressName);
            };
            currentDownload.DownloadFinished += (sender, e) =>
            {
                if (e.WasCancelled)
                {
                    downloadCancelled = true;
                    step.StepState = StepState.Cancelled;
                }
                // Set is called whether or not the download was cancelled, so the wait below
                // always ends once the download finishes.
                autoResetEvent.Set();
            };

            currentDownload.Start(tempPath);
            // Blocks this step until DownloadFinished fires.
            autoResetEvent.WaitOne();

            step.StepState = downloadCancelled ? StepState.Cancelled : StepState.FinishedOK;

            return step.StepState;
        }
        protected virtual StepState installFirmware(IStep step)
        {
            FileInfo file = new FileInfo(Path.Combine(tempPath, latestUpdate.FileName));

            // If the downloaded file is missing, the step's current state is returned unchanged.
            if (file.Exists)
            {
                using (ZipArchive archive = ZipFile.OpenRead(file.FullName))
                {
                    archive.ExtractToDirectory(tempPath);
                }
                // The archive is expected to hold the flashing program at
                // data/automatic/FlashMe.exe.
                string folder = Path.Combine(tempPath, "data", "automatic");
                string updtaterPath = Path.Combine(folder, "FlashMe.exe");

                try
                {
                    Process process = new Process();
                    process.StartInfo = new ProcessStartInfo
                    {
                        FileName = updtaterPath,
                        WorkingDirectory = folder
                    };

                    SetForegroundWindow(Process.GetCurrentProcess().MainWindowHandle);

                    process.Start();
                    // Close only releases the process handle; the step does not wait for the
                    // flashing program to finish.
                    process.Close();

                }
                catch (Win32Exception ex)
                {
                    // Win32 error 1223 means the user cancelled the operation, such as declining
                    // an elevation prompt, so it is not logged as an error.
                    if (ex.NativeErrorCode != 1223)
                        MLogger.WriteError("Error while installing the upgrade", ex, true);
                }
                catch (Exception ex)
                {
                    MLogger.WriteError("Error while installing the upgrade", ex, true);
                }
                // Set once the file exists, whether or not the launch succeeded; launch failures
                // are only logged.
                step.StepState = StepState.FinishedOK;


            }

            return step.StepState;
        }

        #endregion
    }
}
