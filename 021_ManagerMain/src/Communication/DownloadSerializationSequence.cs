/*
 * Defines a sequence that checks the instrument is ready, reads its data and then runs
 * readMeasurements, each step registered with ExecuteCondition.SequenceSuccessful.
 */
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
  public class DownloadSerializationSequence : StepSequence
  {
    /// <summary>
    /// Registers the three steps in the order they run.
    /// </summary>
    public DownloadSerializationSequence()
    {
      SequenceName = "Download ter Serializacija v datoteko";
      steps.Add(IsInstrumentReady, Resources.InstrumentChecking, StepControlType.Description, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful);
      steps.Add(ReadInstrumentData, Resources.ReadingInstrumentData, StepControlType.Description, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful);
      steps.Add(readMeasurements, Resources.ReadingMeasurements, StepControlType.Description, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful);
    }

    /// <summary>
    /// Does no work and returns whatever state the step already holds; being protected and virtual,
    /// it can be overridden to do the actual reading.
    /// </summary>
    protected virtual StepState readMeasurements(IStep step)
    {
      return step.StepState;
    }
  }
}
