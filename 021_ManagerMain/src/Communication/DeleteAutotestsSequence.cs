/*
 * Builds and runs a step sequence that deletes one or more autotest directories from a connected
 * instrument. The constructor queues fixed steps that check readiness, read instrument data and
 * check compatibility. It then adds one delete step per storage block and a closing step. A
 * dictionary maps each delete step back to its block, so the shared DeleteAutotest handler knows
 * which directory to remove. Each delete opens its own aggregator over the current connection and
 * reports progress through its step. Failures are logged and recorded in the sequence status
 * rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Ion.Tools.Results;
using ResourceDealer.Properties;
using Manager.AppUtility;
using Manager.Util;
using PhyInterface.StructureTranslator.Data;
using PhyInterface.StructureTranslator.Models;
using PhyInterface.StructureTranslator.Models.Commands.Configuration;
using PhyInterface.StructureTranslator.Models.Commands.IO;
using PhyInterface.StructureTranslator.Models.Connection;
using PhyInterface.StructureTranslator.Models.Enums;
using PhyInterface.StructureTranslator.Models.Exceptions;
using PhyInterface.StructureTranslator.Models.Protocol;
using PhyInterface.StructureTranslator.Models.ProtocolLayer;
using PhyInterface.StructureTranslator.SdkAggregator;

namespace Manager.Main.Communication
{
    public class DeleteAutotestsSequence : StepSequence, IStepSequenceErrorInfo
    {
        /// <summary>
        /// Filled in the constructor right after each delete step is added. The checks and Finish
        /// have no entry and must never reach DeleteAutotest, which indexes this map directly.
        /// </summary>
        private readonly Dictionary<IStep, StorageBlock> storageGroupByStep = [];

        private readonly List<StorageBlock> storageBlock;

        public DeleteAutotestsSequence(IEnumerable<StorageBlock> _storageBlock)
        {
            if (_storageBlock == null)
            {
                throw new ArgumentNullException(nameof(_storageBlock));
            }
            // Takes a new list from the input so the queued steps are fixed at construction. An
            // empty result is rejected just below.
            storageBlock = [.. _storageBlock];
            if (!storageBlock.Any())
            {
                throw new ArgumentOutOfRangeException(nameof(_storageBlock), "Sequence does not define any files");
            }
            steps.Clear();
            steps.Add(IsInstrumentReady, Resources.InstrumentChecking, StepControlType.Description, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful);
            steps.Add(ReadInstrumentData, Resources.ReadingInstrumentData, StepControlType.Description);
            steps.Add(CheckInstrumentCompatibility, null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful);
            foreach (StorageBlock item in storageBlock)
            {
                string name = item.Model.Name;
                steps.Add(DeleteAutotest, Resources.Deleting, StepControlType.DescriptionWithProgressBar, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful, name);
                // steps.Last() is the delete step just added, so this ties it to its block; two
                // blocks give two independent entries.
                storageGroupByStep[steps.Last()] = item;
            }

            steps.Add(Finish, null, StepControlType.None, StepActionType.BackgroundAction);
        }

        protected StepState DeleteAutotest(IStep step)
        {	
			// Runs only when instrument data exists and is not old generation. A null
			// InstrumentData compares as null, not false, so the step state is returned unchanged.
			if(InstrumentData?.IsOldGenerationInstrument() == false)
			{
			    try
				{
					step.StepState = StepState.FinishedOK;
					using SdkInstrumentAggregatorFactory aggregator = new(CommunicationHelper.GetConnectionHelper().LoadConnection(), true);
					aggregator.ActionStateEvent += (factoryEnumA, actionState) => AggregatorInterface_CountReset(factoryEnumA, actionState, step);
					aggregator.ProgressUpdateEvent += (stepCount, stepMax) => AggregatorInterface_StepProgress(stepCount, stepMax, step);
					Result result = aggregator.DeleteDirectoryAndContent(storageGroupByStep[step].Model.FullName);
					if (result.IsFailed)
					{
						MLogger.WriteError(new ErrorHandlerHelper(result.Reasons).ErrorBuilder.ToString(), writeToStatus: true);
						_ = Status.WithReasons(result.Reasons);
						step.StepState = StepState.FinishedFailed;
					}
					else
					{
                        // A successful result that carries any warning still copies its reasons to
                        // the status, while the step ends as finished OK.
                        if(result.HasWarning(w =>true))
						{
							_ = Status.WithReasons(result.Reasons);
						}
						step.StepState = StepState.FinishedOK;
					}
				}
				catch (Exception ex)
				{
					// Exceptions from connecting or deleting end only this step as failed; nothing
					// propagates to the sequence runner.
					MLogger.WriteError(ex.Message, writeToStatus: true);
					step.StepState = StepState.FinishedFailed;
		        }
			}
            return step.StepState;
        }

        StepState Finish(IStep step)
        {
            step.StepState = StepState.FinishedOK;
            return step.StepState;
        }

        void IStepSequenceErrorInfo.SetErrorText(IStep step, string error)
        {
            _ = storageGroupByStep.ContainsKey(step);
        }
    }
}
