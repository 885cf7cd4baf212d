/*
 * Uploads the current tree data's archive to an instrument after readiness, data, upload-support,
 * region, compatibility and license checks, registered by the public constructor in that order.
 * SendList extracts the archive into a temporary folder and keeps only root-level files and the
 * autotest image folder. It repacks these into a temp zip bearing the archive's own name, uploads
 * it and then removes both temporary items. DatasourceTV must carry a FileArchiveInfo pointing at
 * a readable zip, or the extraction throws and the step fails.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

using Ion.Tools.Results;
using Manager.Util;
using Manager.Database.Parser;
using Manager.AppUtility;
using Manager.Database.GUIDataHelper;
using Manager.Database.StructureHelper;
using Manager.Database.Interfaces;

using ResourceDealer.Properties;

using InterLayer.Core;

using PhyInterface.StructureTranslator.Models;
using PhyInterface.StructureTranslator.UploadModels;
using PhyInterface.StructureTranslator.SdkAggregator;
using PhyInterface.StructureTranslator.Models.Enums;
using PhyInterface.StructureTranslator.Models.Connection;
using PhyInterface.StructureTranslator.Models.StorageBlocks;

using MessageImageStorageBlock = PhyInterface.StructureTranslator.Models.StorageBlocks.MessageStorageBlock;
using System.IO.Compression;

namespace Manager.Main.Communication
{
  public class UploadSequence : StepSequence, IStepSequenceMessage, INotifyPropertyChanged
  {
    private List<TransitionTreeObject> TransitionList;

    #region Constructors

    /// <summary>
    /// Sets only the name; the public constructor chains here and then adds the steps.
    /// </summary>
    protected UploadSequence()
    {
      SequenceName = Resources.UploadData;
    }

    public UploadSequence(ListTreeViewData listTreeViewData, List<TransitionTreeObject> transList) : this()
    {
      DatasourceTV = listTreeViewData;
      TransitionList = transList;

      steps.Add(IsInstrumentReady, Resources.InstrumentChecking, StepControlType.Description, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful);
      steps.Add(ReadInstrumentData, Resources.ReadingInstrumentData, StepControlType.Description, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful);
      steps.Add(checkUploadSupport, null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful);
      steps.Add(CheckRegion, null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful);
      steps.Add(CheckInstrumentCompatibility, null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful);
      steps.Add(PreveriDovoljenja, null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful);
      steps.Add(SendList, Resources.SendingDataToInstrument, StepControlType.DescriptionWithProgressBar, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful);
    }

    #endregion Constructors

    #region Instrument Communication

    /// <summary>
    /// The outer catch turns any exception, including a rethrown extraction error, into
    /// FinishedFailed. The finally block deletes the temp folder and temp zip whether the upload
    /// succeeded or not.
    /// </summary>
    protected virtual async Task<StepState> SendList(IStep step)
    {
      string tempDir = "";
      FileInfo? tempZipFileInfo = null;
      try
      {
        tempDir = MFile.CreateTemporaryDirectory();

        // An extraction error is logged and rethrown, so the step fails and nothing is repacked
        // or uploaded.
        try
        {
          using (ZipArchive archive = ZipFile.OpenRead(DatasourceTV.FileArchiveInfo.FileInfo.FullName))
          {
            // Does nothing if the folder already exists.
            Directory.CreateDirectory(tempDir);

            foreach (ZipArchiveEntry entry in archive.Entries)
            {
              if (string.IsNullOrEmpty(entry.FullName))
                continue;

              // Leading slashes are stripped so Path.Combine does not treat the entry as rooted
              // and discard tempDir.
              string normalizedEntryPath = MPath.NormalizePath(entry.FullName).TrimStart('/', '\\');

              // Entries ending in '/' are directory entries; folders are instead created from each
              // file's own path below.
              if (normalizedEntryPath.EndsWith("/", StringComparison.Ordinal))
                continue;

              string fullDestinationPath = Path.GetFullPath(Path.Combine(tempDir, normalizedEntryPath));
              string safeRootPath = Path.GetFullPath(tempDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

              // The separator added to the root stops sibling folders from matching. With root
              // C:\Tmp\abc, C:\Tmp\abcd\f.txt fails the prefix C:\Tmp\abc\ and is skipped, as is
              // any destination resolving above the root. The comparison ignores case.
              if (!fullDestinationPath.StartsWith(safeRootPath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
              {
                MLogger.WriteTrace("Skipping potentially unsafe zip entry: " + entry.FullName);
                continue;
              }

              string? dir = Path.GetDirectoryName(fullDestinationPath);
              if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);

              using (Stream entryStream = entry.Open())
              using (FileStream fileStream = new FileStream(fullDestinationPath, FileMode.Create, FileAccess.Write, FileShare.None))
              {
                entryStream.CopyTo(fileStream);
              }
            }
          }
        }
        catch (Exception ex)
        {
          MLogger.WriteError("Error while extracting the file " + DatasourceTV.FileArchiveInfo.FileInfo.Name, ex);
          throw;
        }

        // Only top-level folders are pruned: every one except Constants.AUTOTEST_IMAGE_FOLDER is
        // deleted with its contents. Files at the root stay, so the repacked zip holds the root
        // files plus that folder.
        foreach (DirectoryInfo directoryInfo in new DirectoryInfo(tempDir).GetDirectories())
        {
          if (directoryInfo.Name != Constants.AUTOTEST_IMAGE_FOLDER)
            directoryInfo.Delete(true);
        }

        // The repacked zip goes to the temp path under the source archive's file name. An existing
        // file there is deleted first because ZipFile.CreateFromDirectory throws when the target
        // exists.
        tempZipFileInfo = new FileInfo(Path.Combine(Path.GetTempPath(), DatasourceTV.FileArchiveInfo.FileInfo.Name));

        if (tempZipFileInfo.Exists)
          File.Delete(tempZipFileInfo.FullName);

        ZipFile.CreateFromDirectory(tempDir, tempZipFileInfo.FullName);

        IConnectionHelper connection = CommunicationHelper.GetConnectionHelper();

        using (SdkInstrumentAggregatorFactory aggregatorInterface = new SdkInstrumentAggregatorFactory(connection.LoadConnection(), saveContext: true))
        {
          aggregatorInterface.ActionStateEvent += (factoryEnumAction, actionState) => AggregatorInterface_CountReset(factoryEnumAction, actionState, step);
          aggregatorInterface.ProgressUpdateEvent += (stepCount, stepMax) => AggregatorInterface_StepProgress(stepCount, stepMax, step);

          // ConfigureAwait(false) lets the remainder, including the Status updates and the finally
          // cleanup, run off the caller's synchronization context.
          Result uploadResult = await aggregatorInterface.UploadProjectAsync(tempZipFileInfo).ConfigureAwait(false);
          string errCode = "";

          // Success copies the result's warnings to Status; failure logs the result text and
          // copies its reasons.
          if (uploadResult.IsSuccess)
          {
            Status.WithReasons(uploadResult.Warnings);

            step.StepState = StepState.FinishedOK;
          }
          else
          {
            string errStatus = "Status: " + uploadResult;
            if (!string.IsNullOrEmpty(errCode))
              errStatus += "\r\nErrCode: " + errCode;

            MLogger.WriteError("Communication error -->" + errStatus);

            Status.WithReasons(uploadResult.Reasons);
            
            step.StepState = StepState.FinishedFailed;
          }
        }
      }
      catch (Exception ex)
      {
        MLogger.WriteError("Error while sending items on " + InstrumentData.ProfileCode, ex);

        step.StepState = StepState.FinishedFailed;
      }
      finally
      {
        if (new DirectoryInfo(tempDir).Exists)
          Directory.Delete(tempDir, true);

        if (tempZipFileInfo != null && tempZipFileInfo.Exists)
          File.Delete(tempZipFileInfo.FullName);
      }

      return step.StepState;
    }

    #endregion Instrument Communication

    #region Licensing Enforcement

    /// <summary>
    /// Licensing disabled passes at once. Otherwise the UploadClassicalItems license is checked for
    /// serial, profile code and Constants.CurrentRegion, giving FinishedNotLicensed on refusal,
    /// with no catch around the check.
    /// </summary>
    protected virtual StepState PreveriDovoljenja(IStep step)
    {
      if (DealerSpecificProperties.LicensingDisabled)
        return StepState.FinishedOK;

      using (var licenseTable = new global::AppUtility.Licenses.LicenseTable(global::AppUtility.Licenses.FeatureName.UploadClassicalItems))
      {
        if (!licenseTable.PreveriNaborDovoljenj(InstrumentData.SerialNumber, InstrumentData.ProfileCode, Constants.CurrentRegion))
        {
          step.StepState = StepState.FinishedNotLicensed;
        }
        else
        {
          step.StepState = StepState.FinishedOK;
        }
      }

      return step.StepState;
    }

    #endregion Licensing Enforcement
  }
}
