/*
 * Uploads an autotest template's archive to an instrument as a staged sequence. The stages are
 * readiness, instrument data, a region check against the autotest child region, a compatibility
 * check against the template's region, a license check, and the upload itself. The public
 * constructor registers these steps in that order. CheckRegion and PreveriDovoljenja read
 * InstrumentData, so they rely on ReadInstrumentData running first. The template passed in
 * supplies both the region compared in CheckInstrumentCompatibility and the file sent by SendList.
 */
using System;
using System.IO;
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
using Manager.Database.Autotests;


namespace Manager.Main.Communication
{
  public class UploadAutotestSequence : StepSequence
  {
    protected AutotestTemplate autotestTemplate;

    /// <summary>
    /// Sets only the name and adds no steps and no template, so a derived class must register its
    /// own steps.
    /// </summary>
    protected UploadAutotestSequence()
    {
      SequenceName = Resources.UploadData;
    }

    public UploadAutotestSequence(AutotestTemplate autotestTemplate)
    {
      this.autotestTemplate = autotestTemplate;
      SequenceName = Resources.UploadAutotest;
      steps.Add(IsInstrumentReady, Resources.InstrumentChecking, StepControlType.Description, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful);
      steps.Add(ReadInstrumentData, Resources.ReadingInstrumentData, StepControlType.Description, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful);
      steps.Add(CheckRegion, null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful);
      steps.Add(CheckInstrumentCompatibility, null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful);
      steps.Add(PreveriDovoljenja, null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful);
      steps.Add(SendList, Resources.SendingDataToInstrument, StepControlType.DescriptionWithProgressBar, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful);
    }

    /// <summary>
    /// Licensing disabled passes at once. Otherwise the UploadClassicalItems license is checked for
    /// the serial, profile code and Constants.CurrentRegion rather than the instrument's region.
    /// There is no catch here, so an exception from the license table propagates to the caller.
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

    /// <summary>
    /// Starts at FinishedOK. An unsupported profile code gives InstrumentNotSupported. A region
    /// differing from the template's only sets wrongRegion and leaves the state FinishedOK, so the
    /// sequence goes on. Otherwise isOldGenerationInstrument is recorded. An exception is logged,
    /// and FinishedFailed is returned without being written to step.StepState.
    /// </summary>
    protected override StepState CheckInstrumentCompatibility(IStep step)
    {
      step.StepState = StepState.FinishedOK;

      try
      {
        if (!InterlayerUtils.isSupportedInstrument(InstrumentData.ProfileCode))
          step.StepState = StepState.InstrumentNotSupported;

        else if (!RegionHelper.Equal(InterlayerUtils.GetInstrumentRegion(InstrumentData), autotestTemplate.Header.DatabaseRegion))
        {
          wrongRegion = true;
        }
        else
        {
          isOldGenerationInstrument = InterlayerUtils.IsOldGenerationInstrument(InstrumentData) ? true : false;

          step.StepState = StepState.FinishedOK;
        }

        return step.StepState;
      }
      catch (Exception ex)
      {
        MLogger.WriteError("AutotestSequence CheckInstrumentCompatibility", ex);

        return StepState.FinishedFailed;
      }
    }

    /// <summary>
    /// Old-generation instruments are refused with InstrumentNotSupported before any connection is
    /// opened. Aggregator progress is routed to this step. ConfigureAwait(false) lets the code
    /// after the upload run off the caller's synchronization context. Success copies warnings to
    /// Status; failure logs the result and copies its reasons.
    /// </summary>
    protected virtual async Task<StepState> SendList(IStep step)
    {
      if (InterlayerUtils.IsOldGenerationInstrument(InstrumentData))
        return StepState.InstrumentNotSupported;

      try
      {
        IConnectionHelper connection = CommunicationHelper.GetConnectionHelper();

        using (SdkInstrumentAggregatorFactory aggregatorInterface = new SdkInstrumentAggregatorFactory(connection.LoadConnection(), saveContext: true))
        {
          aggregatorInterface.ActionStateEvent += (factoryEnumAction, actionState) => AggregatorInterface_CountReset(factoryEnumAction, actionState, step);
          aggregatorInterface.ProgressUpdateEvent += (stepCount, stepMax) => AggregatorInterface_StepProgress(stepCount, stepMax, step);

          Result uploadResult = await aggregatorInterface.UploadAutoSequenceAsync(autotestTemplate.FileArchiveInfo.FileInfo).ConfigureAwait(false);
          string errCode = "";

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
        MLogger.WriteError("AutotestSequence SendList", ex);

        step.StepState = StepState.FinishedFailed;
      }

      return step.StepState;
    }

    /// <summary>
    /// Requires the instrument region to equal Constants.AutotestChildRegion; any other region
    /// gives WrongRegion and an exception gives FinishedFailed.
    /// </summary>
    protected override StepState CheckRegion(IStep step)
    {

      try
      {
        if (!RegionHelper.Equal(InterlayerUtils.GetInstrumentRegion(InstrumentData), Constants.AutotestChildRegion))
          step.StepState = StepState.WrongRegion;
        else
          step.StepState = StepState.FinishedOK;

        return step.StepState;
      }
      catch (Exception ex)
      {
        MLogger.WriteError("AutotestSequence CheckRegion", ex);

        step.StepState = StepState.FinishedFailed;

        return step.StepState;
      }
    }
  }
}
