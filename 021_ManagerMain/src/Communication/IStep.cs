using Manager.Main.Rss;
using System;
using System.Threading.Tasks;

namespace Manager.Main.Communication
{
    /// <summary>
    /// Performs communication action.
    /// </summary>
    public interface IStep
    {
        event StateChangedEventHandler StateChanged;

        /// <summary>
        /// Gets or sets step description.
        /// </summary>
        String Description { get; set; }

        /// <summary>
        /// Gets or sets execute condition.
        /// </summary>
        ExecuteCondition ExecuteCondition { get; set; }

        /// <summary>
        /// Gets or sets the function, that performs the step action.
        /// </summary>
        Func<IStep, StepState> DoWork { get; set; }

        /// <summary>
        /// Gets or sets the asynchronous function that performs the step action.
        /// </summary>
        Func<IStep, Task<StepState>> DoWorkAsync { get; set; }

        /// <summary>
        /// Gets or sets the action type (single/multi/background).
        /// </summary>
        StepActionType StepActionType { get; set; }

        /// <summary>
        /// Gets or sets step state.
        /// </summary>
        StepState StepState { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether step execution has been cancel pending. Not to be used for setting.
        /// </summary>
        Boolean CancelPending { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether step can be executed.
        /// </summary>
        Boolean Enabled { get; set; }

        /// <summary>
        /// Gets the remaining time.
        /// </summary>
        TimeSpan RemainingTime { get; }

        /// <summary>
        /// Gets the control type.
        /// </summary>
        StepControlType ControlType { get; }

        /// <summary>
        /// Gets the group name.
        /// </summary>
        String GroupName { get; }

        /// <summary>
        /// Executes the step.
        /// </summary>
        void Execute();

        /// <summary>
        /// Executes the step asynchronously.
        /// </summary>
        /// <returns></returns>
        Task ExecuteAsync();

        /// <summary>
        /// Cancels awaiting the step to be completed.
        /// </summary>
        void Cancel();

        /// <summary>
        /// Clears the previous execution.
        /// </summary>
        void Clear();
    }

    /// <summary>
    /// Communication step action type.
    /// </summary>
    public enum StepActionType
    {
        /// <summary>
        /// Just one operation, e.g. show dialog with view data.
        /// </summary>
        SingleAction = 0,

        /// <summary>
        /// Multi-item communication process.
        /// </summary>
        MultiItemAction = 1,

        /// <summary>
        /// Execute in a background thread and keep UI updated.
        /// </summary>
        BackgroundAction = 2,
    }

    /// <summary>
    /// Communication step state.
    /// </summary>
    public enum StepState
    {
        /// <summary>
        /// Default no action.
        /// </summary>
        Clear = 0,

        /// <summary>
        /// Step skipped previous state.
        /// </summary>
        Skipped,

        /// <summary>
        /// Step is being executed.
        /// </summary>
        InProgress,

        /// <summary>
        /// Step was cancelled before finishing the communication.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Step was executed OK.
        /// </summary>
        FinishedOK,

        /// <summary>
        /// A failure happened or timeout occurred.
        /// </summary>
        FinishedFailed,

        /// <summary>
        /// Step was executed, but user is not license for a feature.
        /// </summary>
        FinishedNotLicensed,

        /// <summary>
        /// Could not find the opened project.
        /// </summary>
        NoOpenedProject,

        /// <summary>
        /// Could not download firmware data because CRC test failed.
        /// </summary>
        DownloadingCrcError,

        /// <summary>
        /// Instrument firmware is not compatible.
        /// </summary>
        FirmwareNotCompatible,

        /// <summary>
        /// Upgrade the instrument firmware also to allow iGuid features.
        /// </summary>
        FirmwareUpgradeNeededForBrokenIGuid,

        /// <summary>
        /// Communication with instrument could not be established.
        /// </summary>
        InstrumentNoAnswer,

        /// <summary>
        /// Instrument is not ready for communication. Self-tests, etc...
        /// </summary>
        InstrumentNotReady,

        /// <summary>
        /// Instrument model is not supported.
        /// </summary>
        InstrumentNotSupported,

        /// <summary>
        /// Instrument does not support uploading level definitions to it.
        /// </summary>
        UploadLevelsNotSupported,

        /// <summary>
        /// Instrument does not support long structure names to upload.
        /// </summary>
        UploadStructureNameOverflow,

        /// <summary>
        /// Instrument does not support uploading structure definitions to it.
        /// </summary>
        UploadStructureNotSupported,

        /// <summary>
        /// Instrument does not support uploading measurements to it.
        /// </summary>
        UploadNotSupported,

        /// <summary>
        /// Error during download process from the instrument.
        /// </summary>
        DownloadError,

        /// <summary>
        /// No data downloaded from instrument.
        /// </summary>
        NoDownloadedData,

        /// <summary>
        /// Not supported measurements by current instrument firmware version.
        /// One reason can be different firmware region. 
        /// </summary>
        WrongRegion,

        /// <summary>
        /// Level definitions can't be downloaded from instrument, because at least 1 Structure has more than 99 measurements.
        /// </summary>
        IsMergeNeeded,

        /// <summary>
        /// No update needed. 
        /// Latest firmware already installed.
        /// </summary>
        LatestFirmwareAlreadyInstalled,

        /// <summary>
        /// There are no firmware files you can use to update the instrument.
        /// </summary>
        FwNotExists,

        /// <summary>
        /// Closing communication channel is failed.
        /// </summary>
        CloseCommunicationFailed,

        /// <summary>
        /// Cannot upload structure with name containing spaces or special characters, instrument does not support them.
        /// </summary>
        IllegalCharacters
    }

    /// <summary>
    /// Step execute condition.
    /// </summary>
    public enum ExecuteCondition
    {
        /// <summary>
        /// Default behavior.
        /// </summary>
        None,

        /// <summary>
        /// Step should be executed only if the previous step was completed successfully.
        /// </summary>
        SequenceSuccessful,

        /// <summary>
        /// Step should be executed only if the previous step is failed.
        /// </summary>
        SequenceFailed,

        /// <summary>
        /// Execute anyway.
        /// </summary>
        Always
    }

    /// <summary>
    /// Control type for UI representation.
    /// </summary>
    public enum StepControlType
    {
        /// <summary>
        /// None.
        /// </summary>
        None = 0,

        /// <summary>
        /// Step description only.
        /// </summary>
        Description = 1,

        /// <summary>
        /// Step description + progress bar.
        /// </summary>
        DescriptionWithProgressBar = 2,

        /// <summary>
        /// Step description + continuous progress bar.
        /// </summary>
        DescriptionWithContProgress = 3,

        /// <summary>
        /// Listbox with the data tree and other UI controls.
        /// </summary>
        ProjectListSelector = 4,

        /// <summary>
        /// Communication port selector.
        /// </summary>
        ComPortSelector = 5,

        /// <summary>
        /// Baudrates with available baudrates or any other free text.
        /// </summary>
        AddressInput = 6,
    }
}
