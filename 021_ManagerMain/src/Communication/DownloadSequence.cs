/*
 * Runs a staged download from an instrument. It checks the instrument and reads its identity,
 * checks compatibility and licensing, and finds the project open on the instrument. It then
 * downloads that project as an archive to the temp folder and either merges it into the current
 * tree data or loads it as new data. The steps run in the order the constructor adds them and pass
 * results on through fields: ReadProjectList sets OpenedProject, ReadMeasurements reads it and
 * appends to DownloadedFiles, and StoreMeasurements consumes that list. DatasourceTV is the shared
 * tree data that gets merged into or replaced, and StoreInstrumentData records the instrument in
 * it.
 */
using System;
using System.IO;
using System.Linq;
using System.Data;
using System.Threading;
using System.IO.Compression;
using System.Collections.Generic;
using System.ComponentModel;

using Ion.Tools.Results;
using Manager.Util;
using Manager.Database.Parser;

using ResourceDealer.Properties;

using InterLayer.Core;

using Manager.AppUtility;
using Manager.WindowsComponents;

using Manager.Database.GUIDataHelper;
using PhyInterface.StructureTranslator.Helpers;
using PhyInterface.StructureTranslator.Models;
using PhyInterface.StructureTranslator.UploadModels;
using PhyInterface.StructureTranslator.SdkAggregator;
using PhyInterface.StructureTranslator.Models.Enums;
using PhyInterface.StructureTranslator.Models.Connection;
using PhyInterface.StructureTranslator.Models.StorageBlocks;


namespace Manager.Main.Communication
{
  public class DownloadSequence : StepSequence, IStepSequenceMessage, INotifyPropertyChanged
  {
    /// <summary>
    /// Project chosen by ReadProjectList; ReadMeasurements stops with NoOpenedProject while it is
    /// null.
    /// </summary>
    protected GeneralStorageBlock? OpenedProject;

    /// <summary>
    /// Raised once per downloaded file after it is merged into DatasourceTV, so listeners can
    /// refresh the shown data.
    /// </summary>
    public event EventHandler? AfterTreeListDataMerged;
    protected FileInfo? _downloadedFileInfo;
    protected virtual string ZipFileExtension => Constants.ZIP_FILE_EXTENSION;

    #region Constructors

    /// <summary>
    /// Chains to the main constructor first, so the steps are registered before the data is marked
    /// new and given a header for the current region.
    /// </summary>
    public DownloadSequence() : this(new ListTreeViewData())
    {
      IsNewData = true;
      DatasourceTV.Header = new Header(Constants.CurrentRegion);
    }

    /// <summary>
    /// Pairs of project name and downloaded archive; StoreMeasurements opens each pair in list
    /// order.
    /// </summary>
    protected readonly List<(string ProjectName, FileInfo FileInfo)> DownloadedFiles = new List<(string, FileInfo)>();
    public DownloadSequence(ListTreeViewData listTreeViewData)
    {
      DatasourceTV = listTreeViewData;
      SequenceName = Resources.DownloadData;

      // Every step is registered with ExecuteCondition.SequenceSuccessful. The order matters
      // because later steps read what earlier ones set: licensing needs InstrumentData from
      // ReadInstrumentData, and ReadMeasurements needs OpenedProject.
      steps.Add(IsInstrumentReady, Resources.InstrumentChecking, StepControlType.Description, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful);
      steps.Add(ReadInstrumentData, Resources.ReadingInstrumentData, StepControlType.Description, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful);
      steps.Add(CheckInstrumentCompatibility, null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful);
      steps.Add(PreveriDovoljenja, null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful);
      steps.Add(ReadProjectList, null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful);
      steps.Add(ReadMeasurements, Resources.ReadingMeasurements, StepControlType.DescriptionWithProgressBar, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful);// client method for communication has progress methods implemented
      steps.Add(ResetInterlayerLanguage, null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful);
      steps.Add(StoreMeasurements, Resources.StoringMeasurements, StepControlType.Description, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful); // MERGE here in this step
    }

    #endregion Constructors

    #region Instrument Communication

    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion Instrument Communication

    #region Interlayer functions

    /// <summary>
    /// Points the interlayer at the current thread's culture; a failure is only logged and the step
    /// still reports FinishedOK, so it never stops the sequence.
    /// </summary>
    private StepState ResetInterlayerLanguage(IStep step)
    {
      try
      {
        InterlayerUtils.SetInterlayerLanguage(Thread.CurrentThread.CurrentCulture);
      }
      catch (Exception ex)
      {
        MLogger.WriteError("Can not set Interlayer language", ex);
      }
      return StepState.FinishedOK;
    }

    #endregion Interlayer functions

    #region Storing data

    /// <summary>
    /// Adds the connected instrument when no entry has its serial, or when entries with that serial
    /// exist but no entry anywhere in the list has the new instance's GuId. Example: the list holds
    /// serial 42 with GuId A; a new Instrument for serial 42 with GuId A is skipped, while one with
    /// GuId B is added. For new data it also takes the header region from the instrument.
    /// </summary>
    private void StoreInstrumentData()
    {
      if (DatasourceTV == null) return;

      List<Instrument> tmpInstrument = DatasourceTV.Instruments.Where(x => x.Serial == InstrumentData.SerialNumber).ToList();
      Instrument instr = new Instrument(InstrumentData);

      if (tmpInstrument.Count == 0)
        DatasourceTV.Instruments.Add(instr);
      else if (!DatasourceTV.Instruments.Any(x => x.GuId.Equals(instr.GuId)))
        DatasourceTV.Instruments.Add(instr);

      if (IsNewData)
        DatasourceTV.Header.DatabaseRegion = InterlayerUtils.GetInstrumentRegion(InstrumentData);
    }

    #endregion Storing data

    #region Interlayer functions

    /// <summary>
    /// Old-generation instruments get a placeholder project named PROJECT with no query. Otherwise
    /// the first ProjectStorageBlock flagged IsOpened is taken from the instrument's listing; if
    /// none is found or the listing fails, the step gives NoOpenedProject. An exception is logged
    /// by stack trace and gives FinishedFailed.
    /// </summary>
    protected virtual StepState ReadProjectList(IStep step)
    {
      try
      {
        if (InterlayerUtils.IsOldGenerationInstrument(InstrumentData))
        {
          OpenedProject = new ProjectStorageBlock("PROJECT");
          step.StepState = StepState.FinishedOK;
        }
        else
        {
          IConnectionHelper connection = CommunicationHelper.GetConnectionHelper();

          using (SdkInstrumentAggregatorFactory aggregatorInterface = new SdkInstrumentAggregatorFactory(connection.LoadConnection(), saveContext: true))
          {
            Result<List<GeneralStorageBlock>> resultProjectAndBackupFilesFromInstrument = aggregatorInterface.GetProjectsAndBackupFilesFromInstrument();

            aggregatorInterface.GetFilesAndFoldersFromInstruments(@".\__MOS__\TEMP_PC");

            if (resultProjectAndBackupFilesFromInstrument.IsSuccess && resultProjectAndBackupFilesFromInstrument.Value != null)
            {
              OpenedProject = resultProjectAndBackupFilesFromInstrument.Value.OfType<ProjectStorageBlock>().FirstOrDefault(project => project.IsOpened);
              if (OpenedProject == null)
                step.StepState = StepState.NoOpenedProject;
              else
                step.StepState = StepState.FinishedOK;
            }
            else
            {
              step.StepState = StepState.NoOpenedProject;
            }
          }
        }
      }
      catch (Exception ex)
      {
        MLogger.WriteError(ex.StackTrace);

        step.StepState = StepState.FinishedFailed;
      } 

      return step.StepState;
    }

    /// <summary>
    /// Downloads OpenedProject into the temp folder as the project name plus ZipFileExtension,
    /// asking MFile.GetNewFileName for another name when that file exists. Aggregator progress
    /// events are routed to this step. On success, warnings go to Status and the written file is
    /// queued in DownloadedFiles for StoreMeasurements.
    /// </summary>
    protected virtual StepState ReadMeasurements(IStep step)
    {
      if (OpenedProject == null)
        return StepState.NoOpenedProject;

      try
      {
        IConnectionHelper connection = CommunicationHelper.GetConnectionHelper();

        using (SdkInstrumentAggregatorFactory aggregatorInterface = new SdkInstrumentAggregatorFactory(connection.LoadConnection(), saveContext: true))
        {
          aggregatorInterface.ActionStateEvent += (numberOfItems, events) => AggregatorInterface_CountReset(numberOfItems, events, step);
          aggregatorInterface.ProgressUpdateEvent += (stepCount, stepMax) => AggregatorInterface_StepProgress(stepCount, stepMax, step);

          string errCode = string.Empty;
          FileInfo fileInfo = new FileInfo(Path.Combine(Path.GetTempPath(), OpenedProject.Name + ZipFileExtension));
          if (fileInfo.Exists)
            fileInfo = new FileInfo(MFile.GetNewFileName(fileInfo.FullName));

          Result<FileInfo> downloadResult = aggregatorInterface.DownloadProject((Constants.CurrentLanguage.Id), OpenedProject as ProjectStorageBlock, fileInfo);

          // The communication error is logged on every failure and its reasons go to Status; the
          // raw result is logged as well only when Constants.Nadstandard is set.
          if (downloadResult.IsFailed)
          {
            if (Constants.Nadstandard)
            {
              MLogger.WriteError(downloadResult);
            }

            string errStatus = "Status: " + (downloadResult.IsSuccess ? "OK" : "Failed");
            if (!string.IsNullOrEmpty(errCode))
              errStatus += "\r\nErrCode: " + errCode;
            MLogger.WriteError("Communication error -->" + errStatus);
            Status.WithReasons(downloadResult.Reasons);

            step.StepState = StepState.FinishedFailed;
            return step.StepState;
          }

          _downloadedFileInfo = downloadResult.Value;

          Status.WithReasons(downloadResult.Warnings);

          //zapisujem lokacijo datoteke za merge kasneje
          DownloadedFiles.Add((OpenedProject.Name, downloadResult.Value));
          step.StepState = StepState.FinishedOK;
        }
      }
      catch (Exception ex)
      {
        MLogger.WriteError("Error while downloading ", ex);

        step.StepState = StepState.FinishedFailed;
      } 

      return step.StepState;
    }


    /// <summary>
    /// Decides between merging and loading before touching files. A wrong region forces new data,
    /// with a 3000 ms auto-closing notice unless this is a multiple operation. Existing data
    /// prompts the user, and data already new is loaded without asking. In every non-merge path
    /// IsNewData ends up true, so StoreInstrumentData also sets the header region.
    /// </summary>
    protected virtual StepState StoreMeasurements(IStep step)
    {
      step.StepState = StepState.FinishedOK;
      bool mergeData = false;

      try
      {
        ListTreeViewData? tmpObj = DatasourceTV;

        if (wrongRegion)
        {
          if (!IsMultipleOperation)
            WindowsComponents.AutoCloseMessageBox.ShowInfo(Messages.StoreToNewFile, 3000);

          IsNewData = true;
        }
        else if (!IsNewData)
        {
          // For existing data, the second button (to the current file) merges, the first loads the
          // download as new data, and Cancel ends the step as Cancelled.
          Prompt.Button dia = Prompt.ShowDoubleDialog(Resources.DownloadData, Resources.DownloadToNewFile, Resources.DownloadToCurrentFile);

          if (dia == Prompt.Button.Cancel)
          {
            step.StepState = StepState.Cancelled;
            return step.StepState;
          }

          mergeData = dia == Prompt.Button.Second;

          if (!mergeData)
            IsNewData = true; 
        }

        // An empty list ends the step with NoDownloadedData and leaves the data unchanged.
        if (DownloadedFiles.Count <= 0)
        {
          step.StepState = StepState.NoDownloadedData;
          return step.StepState;
        }

        foreach (var fileHolder in DownloadedFiles)
        {
          // tmpObj is the same object as DatasourceTV on this path; the archive's log entries are
          // appended, its items merged in, and the data marked dirty.
          if (mergeData)
          {
            ListTreeViewData? file = PadfxParser.OpenPadfx(fileHolder.FileInfo, false);
            DatasourceTV.Log.AddRange(file.Log);
            tmpObj.MergeRange(null, file, new RecursiveTreeViewData().FlatObjectsToRecursiveParentObjects(file), true);
            tmpObj.IsDirty = true;

            StoreInstrumentData();

            // refresher for GUI with event - need to update GUI data or new data
            AfterTreeListDataMerged?.Invoke(this, EventArgs.Empty);
          }
          else
          {
            // LoadZip replaces DatasourceTV, so with several files the last one loaded remains;
            // the instrument is then recorded in the newly loaded data.
            LoadZip(fileHolder);
            StoreInstrumentData();
          }
        }

        step.StepState = StepState.FinishedOK;
      }
      catch (Exception ex)
      {
        MLogger.WriteError("Error while saving to disk", ex);

        step.StepState = StepState.FinishedFailed;
      } 

      return step.StepState;
    }

    /// <summary>
    /// Replaces DatasourceTV with the opened archive and names it after the project.
    /// </summary>
    protected virtual void LoadZip(
      (string ProjectName, FileInfo FileInfo) fileHolder)
    {
      DatasourceTV = PadfxParser.OpenPadfx(fileHolder.FileInfo, true);
      DatasourceTV.Name = fileHolder.ProjectName + Constants.ZIP_FILE_EXTENSION;
    }

    #endregion Interlayer functions

    #region Licensing Enforcement

    /// <summary>
    /// With licensing disabled the step passes without writing step.StepState. Otherwise the
    /// DownloadClassicalItems license is checked for the instrument's serial, profile code and
    /// region; a refusal gives FinishedNotLicensed and an exception FinishedFailed.
    /// </summary>
    protected virtual StepState PreveriDovoljenja(IStep step)
    {
      if (DealerSpecificProperties.LicensingDisabled)
        return StepState.FinishedOK;

      using (var licenseTable = new global::AppUtility.Licenses.LicenseTable(global::AppUtility.Licenses.FeatureName.DownloadClassicalItems))
      {
        try
        {
          if (!licenseTable.PreveriNaborDovoljenj(InstrumentData.SerialNumber, InstrumentData.ProfileCode, InterlayerUtils.GetInstrumentRegion(InstrumentData)))
            step.StepState = StepState.FinishedNotLicensed;
          else
            step.StepState = StepState.FinishedOK;
        }
        catch(Exception ex)
        {
          step.StepState = StepState.FinishedFailed;
          MLogger.WriteError(ex.StackTrace);
        }
      }
        
      return step.StepState;
    }

    #endregion Licensing Enforcement
  }
}
