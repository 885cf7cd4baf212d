/*
 * Looks for and downloads an update of one category for a product, using the IUpdatesRepository
 * from the application's service provider. CheckForUpdateAsync asks for the latest update for this
 * dealer and product and gets its release notes when it has any. It keeps the update in
 * FoundUpdate only if IsNewVersionUpdate says it is newer. DownloadUpdateAsync then downloads the
 * package for FoundUpdate and replaces FoundUpdate with the repository's result, so a successful
 * check must come first.
 */
using Ion.Tools.Common;
using Ion.Tools.Results;
using Ion.Tools.Updates;
using Manager.AppUtility;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Manager.Util;

namespace Manager.Main.Updating
{
    public class UpdateChecker
    {
        public enum UpdateCheckerState
        {
            Idle,
            CheckingForUpdate,
        }

        private readonly IServiceProvider serviceProvider;
        private readonly string downloadsPath;
        private readonly string releaseNotesDownloadsPath;
        private readonly UpdateCategory category;
        private readonly VersionNumber currentVersionNumber;
        private readonly string miName;
        private readonly string hwVersion;
        private readonly string productCode;
        private readonly string dealerName;

        public UpdateCheckerState State { get; private set; }
        public IUpdateInfo FoundUpdate { get; private set; }
        public IProgressIndicator DownloadProgress => downloadProgress;
        public Ion.Tools.Results.Result LastDownloadResult { get; private set; }



        private readonly ProgressIndicator downloadProgress = new ProgressIndicator();

        public UpdateChecker(
            UpdateCategory category,
            string productCode,
            VersionNumber currentVersionNumber,
            string downloadsPath,
            string releaseNotesDownloadsPath,
            string miName = null,
            string hwVersion = null
            )
        {
            // Firmware checks need miName and hwVersion, because IsNewVersionUpdate filters some
            // instruments by them; other categories may leave both null.
            if (category == UpdateCategory.Firmware && hwVersion == null) 
                throw new ArgumentNullException(nameof(hwVersion), "Hardware version number required when checking for firmware update.");

            if (category == UpdateCategory.Firmware && miName == null)
                throw new ArgumentNullException(nameof(miName), "MiName required when checking for firmware update.");

            serviceProvider = ApplicationInfoBase.Current.ServiceProvider;
            dealerName = DealerSpecificPropertiesBase.Current.OEMVersion.ToString().ToLower();

            this.category = category;
            this.currentVersionNumber = currentVersionNumber;
            this.productCode = productCode;
            this.downloadsPath = downloadsPath;
            this.releaseNotesDownloadsPath = releaseNotesDownloadsPath;
            this.miName = miName;
            this.hwVersion = hwVersion;
        }

        public async Task<Ion.Tools.Results.Result> CheckForUpdateAsync(CancellationToken cancellationToken)
        {
            // A second call while a check is running fails at once with code -1; it does not wait.
            if (State != UpdateCheckerState.Idle) return Ion.Tools.Results.Result.Fail("Update check already running", -1);

            try
            {
                State = UpdateCheckerState.CheckingForUpdate;
                // Cleared before the search, so a failed check, or one that finds nothing newer,
                // leaves FoundUpdate null instead of an earlier result.
                FoundUpdate = null;

                var findResult = await FindUpdateAsync(cancellationToken);
                if (findResult.IsFailed) return new Ion.Tools.Results.Result().WithReasons(findResult.Reasons);

                var update = findResult.Value;
                // An update that is not newer is dropped, but the result is still Ok, so callers
                // must read FoundUpdate to learn whether anything was found.
                if (update != null && update.IsNewVersionUpdate(this.currentVersionNumber, miName, hwVersion))
                    FoundUpdate = update;
                
                // The finally below sets Idle again, and it also covers the failure return above
                // and any exception.
                State = UpdateCheckerState.Idle;
                return Ion.Tools.Results.Result.Ok();
            }
            finally { State = UpdateCheckerState.Idle; }
        }

        public async Task<Ion.Tools.Results.Result> DownloadUpdateAsync(CancellationToken cancellationToken)
        {
            // IsBusy stays true until the finally, so progress shows busy for the whole call,
            // including the early no-update return.
            downloadProgress.IsBusy = true;
            LastDownloadResult = null;
            try
            {
                var updateToDownload = FoundUpdate;
                // This failure is returned but not stored, so LastDownloadResult stays null.
                if (updateToDownload == null)
                    return Ion.Tools.Results.Result.Fail(new Ion.Tools.Results.Error.DownloadFailed().WithMetadata("operation", "DownloadUpdateAsync").WithMessage("No update found"));

                var archiveDownloadResult = await serviceProvider.GetRequiredService<IUpdatesRepository>()
                    .DownloadUpdateAsync(updateToDownload, downloadsPath, cancellationToken, downloadProgress);

                if (archiveDownloadResult.IsFailed) return LastDownloadResult = new Ion.Tools.Results.Result().WithReasons(archiveDownloadResult.Reasons);

                // FoundUpdate is replaced by the update object the repository returns after the
                // download.
                FoundUpdate = archiveDownloadResult.Value;
                return LastDownloadResult = Ion.Tools.Results.Result.Ok();
            }
            catch (TaskCanceledException)
            {
                // Only TaskCanceledException becomes a cancel result; other exceptions propagate
                // to the caller and leave LastDownloadResult null.
                return LastDownloadResult = Ion.Tools.Results.Result.Fail(new Ion.Tools.Results.Error.OperationCanceledError().WithMetadata("operation", "DownloadUpdateAsync"));
            }
            finally { downloadProgress.IsBusy = false; }
        }

        private async Task<Ion.Tools.Results.Result<IUpdateInfo>> FindUpdateAsync(CancellationToken cancellationToken)
        {
            IUpdatesRepository repository = serviceProvider.GetRequiredService<IUpdatesRepository>();
            try{
                // A failure reported by the repository is passed back unchanged. Exceptions are
                // caught below and become a failed result with code -1.
                var updateResult = (await repository.FindUpdateAsync(dealerName, productCode, cancellationToken));
                if (updateResult.IsFailed) return updateResult;

                var update = updateResult.Value;
                var updateVersionNumber = update.GetVersionNumber();

                MLogger.WriteTrace($"Found update version: {updateVersionNumber}.");
                MLogger.WriteTrace($"Current version: {currentVersionNumber}.");

                // A failed release-notes download is only logged and does not fail the check; no
                // progress indicator is passed for it.
                if (update.ReleaseNotes)
                {
                    var releaseNoteDownloadResult = (await repository.DownloadReleaseNotesAsync(update, releaseNotesDownloadsPath, cancellationToken, null));
                    if (releaseNoteDownloadResult.IsFailed) MLogger.WriteError(releaseNoteDownloadResult, true);
                }
                
                return Ion.Tools.Results.Result.Ok(update);
            }            
            catch (Exception e)
            {
                MLogger.WriteTrace(e.Message);
                MLogger.WriteTrace(e.StackTrace);
                MLogger.WriteError("Cannot update with latest version!", true);
                return Ion.Tools.Results.Result.Fail(new Ion.Tools.Results.Error(e, -1));
            }
        }
    }
}
