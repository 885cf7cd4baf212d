using System;
using System.Threading.Tasks;
using Manager.Database.GUIDataHelper;
using Manager.Main.Communication;
using Manager.Util;
using Ion.Tools.Results;
using Ion.Tools.Updates;

namespace Manager.Main.Communication
{
    /// <summary>
    /// Handles a step sequence.
    /// </summary>
    public interface IStepSequence
    {
        /// <summary>
        /// Event hanlder for sequence state changed.
        /// </summary>
        event StateChangedEventHandler StateChanged;

        /// <summary>
        /// Event hanlder for sequence progress changed.
        /// </summary>
        event ProgressEventHandler Progress;

        /// <summary>
        /// Event for special output.
        /// </summary>
        event OutputEventHandler OutputData;

        /// <summary>
        /// Raised when the sequence needs more input before it can go on; the request is passed in
        /// InfoNeededArgs. Execute is obsolete, so new callers should use ExecuteAsync. As with a
        /// step, CancelPending should not be set directly, and Cancel() is the way to stop the run.
        /// SequenceState uses the same StepState values as a single step. MergeType decides which
        /// copy wins when an uploaded structure already exists on the instrument. None leaves that
        /// choice undefined, MergeUsingSource keeps the uploaded structure and MergeUsignDest keeps
        /// the one already on the instrument.
        /// </summary>
        event InfoNeededEventHandler InfoNeeded;

        /// <summary>
        /// Gets step collection.
        /// </summary>
        StepCollection Steps { get; }

        /// <summary>
        /// Gets or sets the communication port info.
        /// </summary>
        CaptionNamePair Baudrate { get; set; }

        /// <summary>
        /// Gets the status.
        /// </summary>
        Result Status { get; }

        /// <summary>
        /// Gets the sequence state.
        /// </summary>
        StepState SequenceState { get; }

        /// <summary>
        /// Gets or sets the data source for tree view data.
        /// </summary>
        ListTreeViewData DatasourceTV { get; set; }

        /// <summary>
        /// Gets or sets the sequence name.
        /// </summary>
        String SequenceName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether step execution has been cancelled pending. Not to be used for setting.
        /// </summary>
        Boolean CancelPending { get; set; }

        /// <summary>
        /// Gets a value indicating whether the opened data has changes since last save.
        /// </summary>
        Boolean IsNewData { get; }

        /// <summary>
        /// Gets a value indicating whether step group selecting more project items is expected.
        /// </summary>
        Boolean IsMultipleOperation { get; }

        /// <summary>
        /// Gets ot sets merge type when uploading new structures to instrument.
        /// </summary>
        MergeType MergeType { get; set; }

        /// <summary>
        /// Gets available update.
        /// </summary>
        IUpdateInfo FoundUpdate { get; }

        /// <summary>
        /// Executes the steps.
        /// </summary>
        [Obsolete("Use ExecuteAsync()")]
        void Execute();

        /// <summary>
        /// Executes the steps asynchronously.
        /// </summary>
        Task ExecuteAsync();

        /// <summary>
        /// Cancels the current sequence execution.
        /// </summary>
        void Cancel();

        /// <summary>
        /// Clears the previous state.
        /// </summary>
        void Clear();
    }
}
