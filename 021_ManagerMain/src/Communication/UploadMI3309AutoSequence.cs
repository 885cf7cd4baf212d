/*
 * Sends one autotest group to the instrument as a sequence of steps. The constructor queues the
 * steps for instrument readiness, reading instrument data, the region check, the compatibility
 * check and the send, each registered with ExecuteCondition.SequenceSuccessful. The two check
 * overrides read InstrumentData, so they are queued after ReadInstrumentData. SendList opens an
 * SDK factory on the saved serial connection, passes its action-state and progress events to base
 * handlers together with the current step, and maps the upload result to a step state. Each
 * override catches exceptions, logs them and reports FinishedFailed.
 */
using Manager.AppUtility;
using Manager.Util;
using PhyInterface.StructureTranslator.Models.Connection.Serial;
using PhyInterface.StructureTranslator.Models.DeltaAutoTests;
using PhyInterface.StructureTranslator.Models.InstrConstraints.Enums;
using PhyInterface.StructureTranslator.Models.UserApplicationTypes;
using PhyInterface.StructureTranslator.SdkAggregator;
using Ion.Sdk.Delta.Models;
using ResourceDealer.Properties;
using System;
using Port = Common.SPorts.Port;


namespace Manager.Main.Communication
{
    /// <summary>
    /// Sends an autotest group to the device.
    /// </summary>
    public class UploadMI3309AutoSequence : StepSequence
    {
        #region Data

        /// <summary>
        /// SendList uploads this group. It is protected so that subclasses can set it.
        /// </summary>
        protected DeltaAutoTestGroup autotestGroup;

        /// <summary>
        /// This constructor only sets the sequence name and adds no steps and no group; a subclass
        /// must add its own steps.
        /// </summary>
        protected UploadMI3309AutoSequence()
            : base()
        {
            this.SequenceName = Resources.UploadData;
        }

        #endregion Data

        public UploadMI3309AutoSequence(DeltaAutoTestGroup autotestGroup)
        {
            this.autotestGroup = autotestGroup;
            this.SequenceName = Resources.UploadAutotest;
            #region Common steps

            this.steps.Add(new Func<IStep, StepState>(IsInstrumentReady), Resources.InstrumentChecking, StepControlType.Description, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful,
                            "");
            this.steps.Add(new Func<IStep, StepState>(ReadInstrumentData), Resources.ReadingInstrumentData, StepControlType.Description, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful,
                            "");
            this.steps.Add(new Func<IStep, StepState>(this.CheckRegion), null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful, "");
            this.steps.Add(new Func<IStep, StepState>(this.CheckInstrumentCompatibility), null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful, "");
            #endregion
            #region Send steps

            this.steps.Add(new Func<IStep, StepState>(this.SendList), Resources.SendingDataToInstrument, StepControlType.DescriptionWithProgressBar, StepActionType.SingleAction,
                            ExecuteCondition.SequenceSuccessful, "");

            #endregion Send steps
        }

        /// <summary>
        /// Executes the step that checks the instrument compatibility with this instance.
        /// </summary>
        /// <param name="step">Step that must be executed.</param>
        /// <returns>State of the execution of the step</returns>
        protected override StepState CheckInstrumentCompatibility(IStep step)
        {
            // The state starts as FinishedOK and is changed only by the checks below.
            step.StepState = StepState.FinishedOK;
            try
            {

                // Instruments whose profile code is not supported stop here as
                // InstrumentNotSupported.
                if (!InterlayerUtils.isSupportedInstrument(InstrumentData.ProfileCode))
                    step.StepState = StepState.InstrumentNotSupported;
                else
                {
                    // Records the instrument generation in a base-class field for use by later
                    // steps.
                    isOldGenerationInstrument = InterlayerUtils.IsOldGenerationInstrument(InstrumentData);
                    step.StepState = StepState.FinishedOK;
                }

                return step.StepState;
            }
            catch (Exception ex)
            {
                MLogger.WriteError("AutotestSequence CheckInstrumentCompatibility", ex, true);
                return StepState.FinishedFailed;
            }
        }

        /// <summary>
        /// Executes the step that sends data to the device.
        /// </summary>
        /// <param name="step">Step that must be executed.</param>
        /// <returns>State of the execution of the step</returns>
        protected virtual StepState SendList(IStep step)
        {

            try
            {
                // If the saved connection is not a SerialPhyConnection, nothing is uploaded and
                // the step keeps its current state.
                var con = CommunicationHelper.GetConnectionHelper().LoadConnection() as SerialPhyConnection;
                if (con != null)
                {
                    using (var sdk = new SdkDeltaFactory(con, true))
                    {

                        // The lambdas capture this step, so the base handlers update progress and
                        // counters for the step that is running.
                        sdk.ActionStateEvent += (factoryEnumAction, actionState) => AggregatorInterface_CountReset(factoryEnumAction, actionState, step);

                        sdk.ProgressUpdateEvent += (stepCount, stepMax) => AggregatorInterface_StepProgress(stepCount, stepMax, step);

                        // GetStepState converts the SDK upload result into this step's state.
                        step.StepState = GetStepState(sdk.UploadAutoTestGroup(this.autotestGroup));
                    }
                }

            }
            catch (Exception ex)
            {
                MLogger.WriteError("Delta AutotestSequence SendList failed", ex, true);
                step.StepState = StepState.FinishedFailed;
            }

            return step.StepState;
        }


        /// <summary>
        /// Step to check that the data being sent to the instrument is compatible with the instrument region.
        /// </summary>
        /// <param name="step">The step to inspect.</param>
        /// <returns>The resulting state of the step.</returns>
        protected override StepState CheckRegion(IStep step)
        {
            try
            {
                var ic = InterlayerUtils.GetInstrumentRegion(this.InstrumentData);
                // Region Id 2000 passes unconditionally; any other region passes only when
                // ChildMaskValue is 1.
                if (ic.Id != 2000)
                {
                    if (ic.ChildMaskValue != 1L)
                    {
                        step.StepState = StepState.WrongRegion;
                        return step.StepState;
                    }
                }

                step.StepState = StepState.FinishedOK;
                return step.StepState;
            }
            catch (Exception ex)
            {
                MLogger.WriteError("AutotestSequence CheckRegion", ex, true);
                // Any exception while reading the region fails the step instead of propagating.
                step.StepState = StepState.FinishedFailed;
                return step.StepState;
            }
        }
    }
}
