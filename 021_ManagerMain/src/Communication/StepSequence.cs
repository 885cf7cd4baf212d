/*
 * Abstract base for a sequence of instrument steps: it runs its StepCollection in order, deciding
 * per step whether to run, skip or mark it cancelled from Enabled, ExecuteCondition, its group and
 * earlier results, then calls CloseCommunication. State changes reported by the collection pass
 * through UpdateSequenceState, which derives SequenceState, and are re-raised as the sequence's
 * own StateChanged. The protected step bodies read the instrument, check readiness, compatibility
 * and region, and report through the OutputData, InfoNeeded and Progress events. Reading the
 * instrument fills InstrumentData and starts a background firmware check that sets FoundUpdate.
 * Clear runs at the start of each pass to reset the flags and issue a fresh cancellation token.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AppUtility.Licenses;
using Common;
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;
using InterLayer.BaseClasses.Regions;
using InterLayer.Instruments;
using Ion.Tools.Results;
using Ion.Tools.Updates;
using Manager.AppUtility;
using Manager.AppUtility.Licenses;
using Manager.Database;
using Manager.Main.Updating;
using Manager.Util;
using Manager.WindowsComponents;
using PhyInterface.StructureTranslator.Models;
using PhyInterface.StructureTranslator.Models.Connection;
using PhyInterface.StructureTranslator.Models.Enums;
using PhyInterface.StructureTranslator.SdkAggregator;
using ResourceDealer.Properties;
using FactoryEnumActions = PhyInterface.StructureTranslator.Models.Enums.FactoryEnumActions;
using Result = Ion.Tools.Results.Result;
using Constants = Manager.AppUtility.Constants;
using StructureInstrument = PhyInterface.StructureTranslator.Models.StructureInstrument;
using ListTreeViewData = Manager.Database.GUIDataHelper.ListTreeViewData;

namespace Manager.Main.Communication
{
    public enum AutoDetectionOptions
    {
        None,
        Settings,
        Instrument,
        Auto
    }
    public enum ConnectionType
    {
        Serial,
        SerialAdvanced,
        Ethernet
    }

    [Serializable]
    public abstract class StepSequence : IStepSequence, IStepSequenceMessage, INotifyPropertyChanged
    {
        private IUpdateInfo foundUpdate;

        /// <summary>
        /// Set when the firmware check that reading the instrument starts has ended; PropertyChanged tells it (from
        /// the check's thread).
        /// </summary>
        public IUpdateInfo FoundUpdate
        {
            get => foundUpdate;
            set
            {
                foundUpdate = value;
                OnPropertyChanged(nameof(FoundUpdate));
            }
        }

        public event StateChangedEventHandler StateChanged;
        public event ProgressEventHandler Progress;
        public event OutputEventHandler OutputData;
        public event InfoNeededEventHandler InfoNeeded;
        /// <summary>
        /// Captured from DealerSpecificPropertiesBase.Current at construction; skin style,
        /// licensing and update checks are read from it.
        /// </summary>
        protected DealerSpecificPropertiesBase DealerSpecificProperties = DealerSpecificPropertiesBase.Current;
        protected StepCollection steps = new StepCollection();
        /// <summary>
        /// Replaced on every Clear; cancellationToken is assigned only there, so before the first
        /// Clear it is the default token, which never signals.
        /// </summary>
        protected CancellationTokenSource cts;
        protected CancellationToken cancellationToken;
        /// <summary>
        /// cancelPending and executionSuccessful drive the per-step decisions in the execute loops;
        /// Cancel sets the first and clears the second.
        /// </summary>
        protected bool cancelPending;
        protected bool executionSuccessful = true;
        protected Step currentStep;
        protected StepState sequenceState;
        protected string progressName=string.Empty;
        private string messageText =string.Empty;
        private CaptionNamePair baudrate;
        protected bool isOldGenerationInstrument = false;
        private ListTreeViewData datasourceTV;
        /// <summary>
        /// Current and expected item counts sent as Counter and Total in Progress events.
        /// </summary>
        protected int itemCount;
        protected int numberOfItemsExpected;
        private Result _Status;
        private bool isMultipleOpertaion;
        private bool isNewDatasource;
        /// <summary>
        /// Set by CheckInstrumentCompatibility when the instrument's region differs from the loaded
        /// data source's, while that step still finishes OK.
        /// </summary>
        protected bool wrongRegion = false;
        /// <summary>
        /// Filled by ReadInstrumentData and exposed as InstrumentData, which the region and
        /// compatibility checks read.
        /// </summary>
        private StructureInstrument _instrument;

        protected StepSequence()
        {
            cts = new CancellationTokenSource();
            // Collection-level subscription, so SequenceState and the sequence's StateChanged
            // follow state changes of any contained step the collection reports.
            steps.StateChanged += Steps_StateChanged;
        }

        /// <summary>
        /// Synchronous counterpart of ExecuteAsync with the same rules, except that a
        /// SequenceSuccessful step that cannot run is marked Skipped and the loop continues instead
        /// of ending the pass.
        /// </summary>
        [Obsolete("Use ExecuteAsync()")]
        public void Execute()
        {
            BonusSkins.Register();
            UserLookAndFeel
                .Default
                .SetSkinStyle(DealerSpecificProperties.DefaultSetSkinStyle);
            UserLookAndFeel
                .Default
                .Assign(Constants.LookAndFeel);

            Clear();

            string previousGroupName = string.Empty;
            try
            {
                // The foreach casts each item to Step, so every item in the collection must be a
                // concrete Step.
                foreach (Step step in steps)
                {
                    currentStep = step;

                    if (!step.Enabled)
                    {
                        if (Constants.Nadstandard)
                        {
                            MLogger.WriteError("Step.Enabled=false", true);
                        }

                        step.StepState = StepState.Skipped;
                        continue;
                    }
                    
                    if (cancelPending)
                    {
                        switch (step.ExecuteCondition)
                        {
                            case ExecuteCondition.SequenceSuccessful:
                                step.StepState = StepState.Cancelled;
                                continue;

                            case ExecuteCondition.Always:
                            case ExecuteCondition.SequenceFailed:
                                break;
                        }
                    }

                    if (!string.IsNullOrEmpty(previousGroupName) && !executionSuccessful)
                    {
                        if (string.CompareOrdinal(previousGroupName, step.GroupName ?? string.Empty) == 0)
                        {
                            if (Constants.Nadstandard)
                            {
                                MLogger.WriteError("previous step that was not executed successfully belongs to group -> skip all following steps contained in the same group.", true);
                            }
                            step.StepState = StepState.Skipped;
                            continue;
                        }
                    }

                    if (!string.IsNullOrEmpty(previousGroupName))
                    {
                        executionSuccessful = true;
                        previousGroupName = string.Empty;
                    }

                    if (executionSuccessful
                        || step.ExecuteCondition == ExecuteCondition.Always
                        || (!executionSuccessful && step.ExecuteCondition == ExecuteCondition.SequenceFailed))
                    {
                        step.Execute();
                        executionSuccessful = executionSuccessful && step.StepState == StepState.FinishedOK;
                        previousGroupName = executionSuccessful ? string.Empty : step.GroupName;
                    }
                    else
                    {
                        if (Constants.Nadstandard)
                        {
                            MLogger.WriteError("Na koncu je skipped" + step.ExecuteCondition, true);
                        }
                        step.StepState = StepState.Skipped;
                    }
                }
            }
            finally
            {
                // CloseCommunication runs even when an exception escapes the loop.
                CloseCommunication();
            }
        }
        /// <summary>
        /// Steps run one at a time in collection order, each awaited before the next. The first
        /// SequenceSuccessful step that cannot run after a failure ends the pass with SequenceState
        /// Skipped, leaving later steps in the Clear state set at the start.
        /// </summary>
        public async Task ExecuteAsync()
        {
            BonusSkins.Register();
            UserLookAndFeel
               .Default
               .SetSkinStyle(DealerSpecificProperties.DefaultSetSkinStyle);
            UserLookAndFeel
                .Default
                .Assign(Constants.LookAndFeel);

            // Resets every step to Clear, issues a new token and restores executionSuccessful, so
            // an earlier failure or cancel does not carry into this pass.
            Clear();

            string previousGroupName = string.Empty;
            try
            {
                // OfType passes over items that are not concrete Step instances.
                foreach (Step step in steps.OfType<Step>())
                {
                    currentStep = step;

                    // Disabled steps are marked Skipped and affect neither executionSuccessful nor
                    // the group tracking.
                    if (!step.Enabled)
                    {
                        if (Constants.Nadstandard)
                        {
                            MLogger.WriteError("Step.Enabled=false", true);
                        }
                        step.StepState = StepState.Skipped;
                        continue;
                    }
                    // After Cancel, SequenceSuccessful steps are marked Cancelled; Always and
                    // SequenceFailed steps fall through and, since Cancel also cleared
                    // executionSuccessful, the condition below still runs them.
                    if (cancelPending)
                    {
                        switch (step.ExecuteCondition)
                        {
                            case ExecuteCondition.SequenceSuccessful:
                                step.StepState = StepState.Cancelled;
                                continue;

                            case ExecuteCondition.Always:
                            case ExecuteCondition.SequenceFailed:
                                break;
                        }
                    }

                    // Once a step fails, previousGroupName holds its group and later steps of the
                    // same group are skipped. Example: A and B in g1, C in g2; A fails, so B is
                    // Skipped, and C resets the flags below and runs.
                    if (!string.IsNullOrEmpty(previousGroupName) && !executionSuccessful)
                    {
                        if (string.CompareOrdinal(previousGroupName, step.GroupName ?? string.Empty) == 0)
                        {
                            if (Constants.Nadstandard)
                            {
                                MLogger.WriteError("previous step that was not executed successfully belongs to group -> skip all following steps contained in the same group.", true);
                            }
                            step.StepState = StepState.Skipped;
                            continue;
                        }
                    }

                    // A step from another group ends the failed group's effect by restoring
                    // success. A failed step with an empty or null group leaves previousGroupName
                    // empty, so its failure lasts for the rest of the pass.
                    if (!string.IsNullOrEmpty(previousGroupName))
                    {
                        executionSuccessful = true;
                        previousGroupName = string.Empty;
                    }

                    // Runs when everything so far succeeded, when the step must always run, or
                    // when it runs only after a failure.
                    if (executionSuccessful
                        || step.ExecuteCondition == ExecuteCondition.Always
                        || (!executionSuccessful && step.ExecuteCondition == ExecuteCondition.SequenceFailed))
                    {
                        await step.ExecuteAsync();
                        // A step run after a failure cannot set success back to true; only the
                        // group reset above can. The step's own StateChanged has already fired
                        // inside ExecuteAsync, before this line.
                        executionSuccessful = executionSuccessful && step.StepState == StepState.FinishedOK;
                        previousGroupName = executionSuccessful ? string.Empty : step.GroupName;
                    }
                    else
                    {
                        // Reached only for a condition other than Always or SequenceFailed while
                        // success is false; returning here means later steps are not visited,
                        // including SequenceFailed or Always ones.
                        if (!executionSuccessful
                            && step.ExecuteCondition == ExecuteCondition.SequenceSuccessful)
                        {
                            sequenceState = StepState.Skipped;
                            return;
                        }
                        if (Constants.Nadstandard)
                        {
                            MLogger.WriteError("Na koncu je skipped" + step.ExecuteCondition, true);
                        }
                        step.StepState = StepState.Skipped;
                    }
                }
            }
            finally
            {
                CloseCommunication();
            }
        }
        /// <summary>
        /// Steps are cleared first, each raising StateChanged, and only then are the sequence
        /// fields reset, so sequenceState ends as Clear whatever those events computed.
        /// </summary>
        public void Clear()
        {
            foreach (IStep step in steps)
            {
                step.Clear();
            }

            cts = new CancellationTokenSource();
            cancellationToken = cts.Token;
            executionSuccessful = true;
            cancelPending = false;
            sequenceState = StepState.Clear;
        }
        /// <summary>
        /// Sets the flags and signals the token given to connection attempts and the firmware
        /// check; a running step is not stopped, and the loop acts on the flag only at the next
        /// step.
        /// </summary>
        public virtual void Cancel()
        {
            cancelPending = true;
            cts.Cancel();
            executionSuccessful = false;
            sequenceState = StepState.Cancelled;
            MLogger.Logger.Trace("CancelSearch()");
        }
        /// <summary>
        /// Compares InstrumentData's region with the application's current region; InstrumentData
        /// is filled only by ReadInstrumentData, so that step has to run first.
        /// </summary>
        protected virtual StepState CheckRegion(IStep step)
        {
            if (!RegionHelper.Equal(InterlayerUtils.GetInstrumentRegion(InstrumentData), Constants.CurrentRegion))
            {
                step.StepState = StepState.WrongRegion;
            }
            else
            {
                step.StepState = StepState.FinishedOK;
            }
            return step.StepState;
        }
        /// <summary>
        /// Only old-generation instruments ask the user whether data may be replaced; declining
        /// returns Cancelled, and all other instruments pass.
        /// </summary>
        protected virtual StepState checkUploadSupport(IStep step)
        {
            if (InterlayerUtils.IsOldGenerationInstrument(InstrumentData) && !Prompt.ShowMessageBoxQuestion(Messages.UploadReplaceDataMessage, null))
            {
                return StepState.Cancelled;
            }
            return StepState.FinishedOK;
        }
 
        /// <summary>
        /// Connects through an aggregator built on the stored connection and disposed after the
        /// block, returning FinishedFailed if the instrument is offline or cannot be read. Newer
        /// instruments get license keys synced both ways and a firmware update check;
        /// old-generation ones without a stored license may raise InfoNeeded. The instrument is
        /// then sent through OutputData.
        /// </summary>
        protected virtual StepState ReadInstrumentData(IStep step)
        {
            List<string> listLicenses = null;

            LicenseCollection licenses = PomocnikZaDovoljenja.Licenses;
            InstrumentProfile _instrumentDefinition = null;
            try
            {
                using (SdkInstrumentAggregatorFactory aggregatorInterface =
                       new SdkInstrumentAggregatorFactory(CommunicationHelper.GetConnectionHelper().LoadConnection(), true))
                {
                    var instState = aggregatorInterface.IsInstrumentOnLineAndCompatible();
                    if(instState.IsFailed) return StepState.FinishedFailed;
                    
                    Thread.Sleep(300);
                    
                    // The instrument is read and licenses collected only when it reports Idle.
                    if (instState.Value.InstState == InstrumentState.Idle)
                    {
                            
                        var readResult = aggregatorInterface.GetConnectedInstrument();
                        if(readResult.IsFailed) return StepState.FinishedFailed;
                        _instrument = readResult.Value;
                        if (_instrument == null)
                        {
                            return StepState.FinishedFailed;
                        }
                        _instrumentDefinition = InterLayer.InterLayer.IntLayer.InstrumentProfiles.GetByCode(_instrument.ProfileCode);
                        // Newer instruments: gather the stored keys for this serial number, then
                        // store locally any key the instrument reports that is not among them.
                        if (!InterlayerUtils.IsOldGenerationInstrument(_instrument))
                        {
                            listLicenses = licenses
                                .Where(x => x.SerialNumber.Equals(_instrument.SerialNumber))
                                .SelectMany(y => y.LicenseKeys.Select(yy => yy.Key)).ToList();
                            if (_instrument.Licenses != null)
                            {
                                foreach (string license in _instrument.Licenses.Select(x => x.Value))
                                {
                                    if (!listLicenses.Contains(license) )
                                    {
                                        licenses.AddAndStoreLicense(_instrument.SerialNumber, license);
                                    }
                                }
                            }
                        }
                        else if (!DealerSpecificProperties.LicensingDisabled 
                                 && licenses.All(x => x.SerialNumber != _instrument.SerialNumber))
                        {
                            // Old-generation instrument, licensing enabled, no stored license for
                            // its serial: look up an older key, then check whether any feature set
                            // covers the instrument's first region.
                            var oldKey = "";
                            PomocnikZaDovoljenja.TryToFindEuroLinkProLicense(_instrument.SerialNumber, out oldKey);
                            using (FeatureSetList listFeatureSet = new FeatureSetList())
                            {
                                // No feature set matches the region mask, so the instrument is
                                // rejected; otherwise InfoNeeded hands a handler the instrument
                                // and the key found, which may be empty.
                                if (!listFeatureSet.ListFeatureSet
                                    .Where(x => x.OldRegionScopeMasks
                                    .Contains(
                                        RegionHelper.GetRegionValue(_instrumentDefinition.InRegions.First())))
                                    .Any())
                                {
                                    return StepState.InstrumentNotSupported;
                                }
                                else
                                {
                                    OnInfoNeeded(step, _instrument, oldKey);
                                }
                                
                            }
                            
                        }
                    }
                    // Other direction: each stored key, dashes removed and trimmed, that the
                    // instrument does not report is installed on it, e.g. a key stored as "AB-CD"
                    // is checked and installed as "ABCD".
                    if (!InterlayerUtils.IsOldGenerationInstrument(_instrument))
                    {
                        foreach (string license in listLicenses)
                        {
                            string formattedLicense = license.Replace("-", "").Trim();
                            if (!_instrument.Licenses.Select(x => x.Value).Contains(formattedLicense))
                            {
                                aggregatorInterface.InstallLicense(formattedLicense);
                            }
                        }
                        try
                        {
                            VersionNumber versionNumber = null;
                            // The version is parsed up to the first colon when one exists, e.g.
                            // "1.2.3:x" gives 1.2.3; if parsing throws, it becomes 0.0.0. followed
                            // by the text after the last colon, and the failure is logged.
                            try
                            {
                                if (_instrument.SwVersion.Contains(":"))
                                {
                                    versionNumber =
                                        new VersionNumber(_instrument.SwVersion.Substring(0, _instrument.SwVersion.IndexOf(':')));
                                }
                                else
                                {
                                    versionNumber = new VersionNumber(_instrument.SwVersion);
                                }
                            }
                            catch
                            {
                                string lead = _instrument.SwVersion.Substring(_instrument.SwVersion.LastIndexOf(':') + 1 );
                                MLogger.WriteError("Can not read fw version" + _instrument.SwVersion, true);
                                     
                                versionNumber = new VersionNumber("0.0.0."+lead);
                            }
                            // The check is started but not awaited; its continuation sets
                            // FoundUpdate on completion and does not run if the sequence token is
                            // cancelled first.
                            if (DealerSpecificProperties.CheckForUpdates)
                            {
                                string kopaCode = InterlayerUtils.GetInstrumentDefinition(_instrument)?.KopaInfoData.KopaItemCode;

                                UpdateChecker updateChecker = new UpdateChecker(
                                    UpdateCategory.Firmware,
                                    kopaCode,
                                    versionNumber,
                                    FirmwareUpdateHelper.GetDownloadPath(),
                                    FirmwareUpdateHelper.GetReleaseNotesDownloadPath(),
                                    _instrument.MiName,
                                    _instrument.HwVersion
                                );

                                if (!InterlayerUtils.IsOldGenerationInstrument(_instrument))
                                    updateChecker.CheckForUpdateAsync(cancellationToken).ContinueWith(_ => FoundUpdate = updateChecker.FoundUpdate, cancellationToken);
                            }
                        }
                        catch (Exception e)
                        {
                            MLogger.WriteTrace(e.Message);
                        }
                    }
                }

                // Handlers receive the instrument object through OutputData before the step
                // reports FinishedOK.
                OnOutputData(step, _instrument);
                return StepState.FinishedOK;
            }
            catch (Exception e)
            {
                // Any other failure, including while installing licenses, sets the step to
                // FinishedFailed directly and returns that state.
                MLogger.WriteError("Error reading instrument Data", e, true);
                step.StepState = StepState.FinishedFailed;
                return step.StepState;
            }
        }
        private StepState CloseCommunication()
        {
            return StepState.FinishedOK;
        }
        /// <summary>
        /// Connects with the stored connection and the sequence's token, then maps the reported
        /// instrument state to a step state. A failed attempt or an exception sets FinishedFailed
        /// and stores a communication failure carrying the translated no-answer text in Status.
        /// </summary>
        protected virtual StepState IsInstrumentReady(IStep step)
        {
            SdkInstrumentAggregatorFactory sdkInstrumentAggregatorFactory = null;
            
            try
            {
                var connectionHelper = CommunicationHelper.GetConnectionHelper();
                
                IPhyConnection connection = connectionHelper.LoadConnection();
                
                Result<InstrumentState> result = connectionHelper.TryConnect(connection, cancellationToken);

                if (result.IsSuccess)
                {
                    InstrumentState instrumentState = result.Value;
                    
                    // Stays in effect for any reported state the switch does not list.
                    step.StepState = StepState.FinishedOK;
                    
                    switch (instrumentState)
                    {
                        case InstrumentState.Idle:
                            step.StepState = StepState.FinishedOK;
                            break;
                        case InstrumentState.NotResponding:
                            step.StepState = StepState.InstrumentNoAnswer;
                            break;
                        case InstrumentState.IncompatibleInstrument:
                            step.StepState = StepState.InstrumentNotSupported;
                            break;
                    }
                }
                else
                {
                    step.StepState = StepState.FinishedFailed;
                    Status = Result.Fail(new Error.CommunicationFailure().WithMessage(StepStateHelper.Translate(StepState.InstrumentNoAnswer)));
                    MLogger.WriteError("TryConnect failed.", false);
                }


                return step.StepState;
            }
            catch
            {
                step.StepState = StepState.FinishedFailed;
                Status = Result.Fail(new Error.CommunicationFailure().WithMessage(StepStateHelper.Translate(StepState.InstrumentNoAnswer)));
                MLogger.WriteError("Instrument is not ready", true);
  
                return step.StepState;
            }
            finally
            {
                sdkInstrumentAggregatorFactory?.Dispose();
            }
        }
        /// <summary>
        /// An unsupported profile fails the step and marks the sequence failed; a region differing
        /// from the loaded data source still finishes OK but sets wrongRegion; otherwise the
        /// old-generation flag is recorded. Without a data source the region comparison is skipped.
        /// </summary>
        protected virtual StepState CheckInstrumentCompatibility(IStep step)
        {
            try
            {
                if (!InterlayerUtils.isSupportedInstrument(InstrumentData.ProfileCode))
                {
                    executionSuccessful = false;
                    sequenceState = StepState.FinishedFailed;
                    step.StepState = StepState.InstrumentNotSupported;
                }
                else if (DatasourceTV  != null && !RegionHelper.Equal(InterlayerUtils.GetInstrumentRegion(InstrumentData), DatasourceTV.Header.DatabaseRegion))
                {
                    step.StepState = StepState.FinishedOK;
                    wrongRegion = true;
                }
                else
                {
                    isOldGenerationInstrument = InterlayerUtils.IsOldGenerationInstrument(InstrumentData);
                    step.StepState = StepState.FinishedOK;
                }
                    
                return step.StepState;
            }
            catch (Exception e)
            {
                // On an exception the step's own state is left as it was; only sequenceState and
                // the return value say FinishedFailed.
                MLogger.WriteError(e.StackTrace, true);
                sequenceState = StepState.FinishedFailed;
                return StepState.FinishedFailed;
            }
        }

        public StepCollection Steps
        {
            get => steps;
        }
        public bool CancelPending
        {
            get => cancelPending;
            set => cancelPending = value;
        }
        
        public CaptionNamePair Baudrate
        { 
        	get => baudrate; 
        	set => baudrate = value; 
        }
        
        public Step CurrentStep
        {
            get => currentStep;
        }
        public StepState SequenceState
        {
            get => sequenceState;
        }

        public ListTreeViewData DatasourceTV
        {
            get => datasourceTV;
            set => datasourceTV = value;
        }
        public string SequenceName { get; set; }

        /// <summary>
        /// Created empty on first read, so callers never get null; IsInstrumentReady replaces it
        /// with a failure.
        /// </summary>
        public Result Status { get => _Status ?? (_Status = new Result()); private set => _Status = value; }
        public bool IsMultipleOperation
        {
            get => isMultipleOpertaion;
            protected set => isMultipleOpertaion = value;
        }

        public MergeType MergeType { get; set; }
        public bool IsNewData
        {
            get => isNewDatasource;
            protected set => isNewDatasource = value;
        }

        public StructureInstrument InstrumentData => _instrument;
        
        /// <summary>
        /// Null is stored as an empty string, and PropertyChanged fires only when the text actually
        /// changes.
        /// </summary>
        public string MessageText
        {
            get => messageText;
            protected set
            {
                string tempMessageText = value ?? string.Empty;
                if (string.CompareOrdinal(messageText, tempMessageText) != 0)
                {
                    messageText = tempMessageText;
                    OnPropertyChanged("MessageText");
                }
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }


        protected void OnProgress(IStep step, long progressCount, long total, string progressName, ThreeStateStatus status)
        {
            if (Progress != null)
            {
                Progress(this, new ProgressEventArgs(step, progressCount, total, progressName, status));
            }
        }
        protected void OnOutputData(IStep step, object outputData)
        {
            if (OutputData != null)
            {
                OutputData(this, new OutputEventArgs(step, outputData));
            }
        }
        protected void OnInfoNeeded(IStep step, object inData, string outData)
        {
            if (InfoNeeded != null)
            {
                InfoNeeded(this, new InfoNeededArgs(step, inData, outData));
            }
        }
        protected void OnStateChanged(Step step)
        {
            if (StateChanged != null)
            {
                StateChanged(this, new StateChangedEventArgs(step));
            }
        }
        
        /// <summary>
        /// This base version returns IsMergeNeeded regardless of the step; derived sequences may
        /// override it.
        /// </summary>
        protected virtual StepState wantMerge(IStep step)
        {
            return StepState.IsMergeNeeded;
        }

        /// <summary>
        /// SequenceState is updated before the event is re-raised, so handlers of the sequence's
        /// StateChanged already read the new value.
        /// </summary>
        private void Steps_StateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateSequenceState(args.Step);
            OnStateChanged(args.Step);
        }
        /// <summary>
        /// Only the last step sets a final state: Cancelled, Clear or InProgress are copied, any
        /// other state becomes FinishedOK or FinishedFailed from executionSuccessful; a change on
        /// an earlier step gives InProgress. Example: with three steps, step 1 finishing gives
        /// InProgress. executionSuccessful is read as it stands when the event fires, before the
        /// loop updates it for that step.
        /// </summary>
        private void UpdateSequenceState(Step step)
        {
            try
            {
                if (steps.IndexOf(step) == steps.Count - 1)
                {
                    switch (step.StepState)
                    {
                        case StepState.Cancelled:
                        case StepState.Clear:
                        case StepState.InProgress:
                            sequenceState = step.StepState;
                            break;
                        default:
                            sequenceState = executionSuccessful
                                ? StepState.FinishedOK
                                : StepState.FinishedFailed;
                            break;
                    }
                }
                else
                {
                    sequenceState = StepState.InProgress;
                }
            }
            catch (Exception e)
            {
                MLogger.WriteError("StepSequence: error on updateSequenceState--> " + e.StackTrace, true);
            }
        }
        public static StepState GetStepState(bool success)
        {
            return success ? StepState.FinishedOK : StepState.FinishedFailed;
        }

        /// <summary>
        /// Reports the item count against the total under the progressName set by the latest count
        /// reset.
        /// </summary>
        protected void AggregatorInterface_StepProgress(long itemCount, long numberOfItemsExpected, IStep step)
        {
            OnProgress(step, itemCount, numberOfItemsExpected, progressName, ThreeStateStatus.OK);
        }

        /// <summary>
        /// Starts a new progress phase: zeroes the count, keeps the translated action name for
        /// later StepProgress reports, and reports 0 of numberOfItemsExpected.
        /// </summary>
        protected void AggregatorInterface_CountReset(FactoryEnumActions progresName, ActionStateEnum events, IStep step)
        {
            itemCount = 0;
            progressName = ErrorTranslator.Translate(progresName);
            OnProgress(step, itemCount, numberOfItemsExpected, progressName, ThreeStateStatus.OK);
        }
    }
}
