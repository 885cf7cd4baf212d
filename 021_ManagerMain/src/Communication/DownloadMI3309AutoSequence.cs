/*
 * Runs a sequence that checks instrument readiness, reads instrument data, checks compatibility
 * and licenses, and then downloads the auto test group over a serial connection and saves it as
 * JSON at the destination path. ReadMeasurements blocks on the asynchronous download, relays its
 * progress events to the step, and turns the save result into a step state through GetStepState.
 * The class also raises PropertyChanged through OnPropertyChanged.
 */
using PhyInterface.StructureTranslator.Models.Enums;
using System;
using System.ComponentModel;
using ResourceDealer.Properties;
using Manager.Main.Communication;
using PhyInterface.StructureTranslator.SdkAggregator;
using PhyInterface.StructureTranslator.Models.Connection.Serial;
using AppUtility.Licenses;
using Manager.AppUtility.Licenses;
using Manager.Util;
using static Manager.AppUtility.ApplicationSettings;

namespace Manager.Main.Communication
{
    public class DownloadMI3309AutoSequence : StepSequence, IStepSequenceMessage, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// JSON target path. Only the public constructor sets it, so the private constructor leaves
        /// it null.
        /// </summary>
        private string DestionationPath;

        /// <summary>
        /// Only sets IsNewData. It registers no steps and no destination path.
        /// </summary>
        private DownloadMI3309AutoSequence()
        {
			IsNewData = true;
		}

		public DownloadMI3309AutoSequence(string _destionationPath)
        {
            DestionationPath = _destionationPath;

            SequenceName = ResourceDealer.Properties.Resources.DownloadData;

            // These steps use the Add overload without an ExecuteCondition or a name.
            steps.Add(IsInstrumentReady, Resources.InstrumentChecking, StepControlType.Description, StepActionType.SingleAction);
            steps.Add(ReadInstrumentData, Resources.ReadingInstrumentData, StepControlType.Description, StepActionType.SingleAction);
            steps.Add(CheckInstrumentCompatibility, null, StepControlType.None, StepActionType.BackgroundAction);
            steps.Add(PreveriDovoljenja, null, StepControlType.None, StepActionType.BackgroundAction);
            steps.Add(ReadMeasurements, Resources.ReadingMeasurements, StepControlType.DescriptionWithProgressBar, StepActionType.SingleAction);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Proceeds only when the saved connection is a SerialPhyConnection. For any other
        /// connection type, or null, neither branch runs and the step keeps whatever state it
        /// already held.
        /// </summary>
        protected virtual StepState ReadMeasurements(IStep step)
        {
			try
            {
                CommunicationHelper.GetConnectionHelper();
                SerialPhyConnection sc = CommunicationHelper.GetConnectionHelper().LoadConnection() as SerialPhyConnection;

				if (sc  != null)
				{
					using (SdkDeltaFactory aggregatorInterface = new SdkDeltaFactory(sc))
					{
						aggregatorInterface.ActionStateEvent += (FactoryEnumActions numberOfItems, ActionStateEnum events) => { AggregatorInterface_CountReset(numberOfItems, events, step); };
						aggregatorInterface.ProgressUpdateEvent += (long stepCount, long stepMax) => { AggregatorInterface_StepProgress(stepCount, stepMax, step); };
#pragma warning disable CS0618
						var deviceProtocolResult = aggregatorInterface.DownloadAutoTestGroupAsync().GetAwaiter().GetResult();
						if (deviceProtocolResult.IsSuccess)
						{
							// The JSON factory is disposed right after saving. GetStepState maps
							// the save result to the step state.
							using(SdkDeltaJsonFactory dsonFactory = new SdkDeltaJsonFactory())
                                step.StepState = GetStepState(dsonFactory.SaveToJson(deviceProtocolResult.Value, this.DestionationPath));
						}
						else
						{
                            MLogger.WriteError("Error while downloading ", deviceProtocolResult, true);
                            step.StepState = StepState.FinishedFailed;
                        }
					}
				}
            }
			catch (Exception e)
			{
                MLogger.WriteError("Error while downloading ", e, true);
                step.StepState = StepState.FinishedFailed;
            }

            return step.StepState;
        }
        /// <summary>
        /// Same license check as CheckLicenses in DownloadLogsSequence: disabled licensing returns
        /// OK without writing step.StepState, a refused check gives FinishedNotLicensed, and an
        /// exception gives FinishedFailed.
        /// </summary>
        protected virtual StepState PreveriDovoljenja(IStep step)
        {
			if (DealerSpecificProperties.LicensingDisabled)
			{
				return StepState.FinishedOK;
			}

			using (LicenseTable lt = new LicenseTable(FeatureName.None))
            {
                try
                {
                    if (!lt.PreveriNaborDovoljenj(InstrumentData.SerialNumber, InstrumentData.ProfileCode, Manager.AppUtility.InterlayerUtils.GetInstrumentRegion(InstrumentData)))
                        step.StepState = StepState.FinishedNotLicensed;
                    else
                        step.StepState = StepState.FinishedOK;
                }
                catch (Exception x)
                {
                    step.StepState = StepState.FinishedFailed;
                    MLogger.WriteError(x.StackTrace, true);    // log napako
                }
            }

            return step.StepState;
        }
    }
}
