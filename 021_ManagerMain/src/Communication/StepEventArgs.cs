/*
 * Data carriers for step and sequence events, whose constructors copy their arguments into
 * settable properties. StateChangedEventArgs is raised by Step.OnStateChanged and
 * StepSequence.OnStateChanged; ProgressEventArgs, OutputEventArgs and InfoNeededArgs are built by
 * the sequence's OnProgress, OnOutputData and OnInfoNeeded helpers.
 */
using System;
using Manager.AppUtility;

namespace Manager.Main.Communication
{
    public class OrderingEnabledEventArgs : EventArgs
    {
        /// <summary>
        /// Enabled starts true, so a handler must set it to false to turn ordering off.
        /// </summary>
        public OrderingEnabledEventArgs() => Enabled = true;

        public bool Enabled { get; set; }
    }

    /// <summary>
    /// Holds the concrete Step, which StepSequence.UpdateSequenceState takes to find the step's
    /// position in its collection.
    /// </summary>
    public class StateChangedEventArgs : EventArgs
    {
        private Step step;

        public StateChangedEventArgs(Step step)
        {
            Step = step;
        }

        public Step Step
        {
            get => step;
            set => step = value;
        }
    }

    /// <summary>
    /// Counter out of Total for the named progress phase; after a count reset the sequence reports
    /// Counter 0.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        private long progressCounter;
        private long total;
        private ThreeStateStatus status;
        private IStep step;
        private string progressName;
        public ProgressEventArgs(IStep step, long progressCounter, long total, string progressName, ThreeStateStatus status)
        {
            Counter = progressCounter;
            Total = total;
            Status = status;
            Step = step;
            ProgressName = progressName;
        }

        public long Total
        {
            get => total;
            set => total =value;
        }
        public long Counter
        {
            get => progressCounter;
            set => progressCounter = value;
        }
        public ThreeStateStatus Status
        {
            get => status;
            set => status = value;
        }

        public IStep Step
        {
            get => step;
            set => step = value;
        }
        public string ProgressName
        {
            get => progressName;
            set => progressName = value;
        }
    }

    public class OutputEventArgs : EventArgs
    {
        private object outputData;
        private IStep step;
        public OutputEventArgs(IStep step, object output)
        {
            OutputData = output;
            Step = step;
        }

        public object OutputData
        {
            get => outputData;
            set => outputData = value;
        }

        public IStep Step
        {
            get => step;
            set => step = value;
        }
    }
    /// <summary>
    /// Raised while reading an old-generation instrument with no stored license: InData is the
    /// instrument and OldLicenseKey whatever key lookup produced, possibly empty.
    /// </summary>
    public class InfoNeededArgs : EventArgs
    {
        private string oldLicenseKey;
        private object inData;
        private IStep step;
        
        public InfoNeededArgs(IStep step, object inData, string oldKey)
        {
            InData = inData;
            OldLicenseKey = oldKey;
            Step = step;
        }

        public string OldLicenseKey
        {
            get => oldLicenseKey;
            set => oldLicenseKey = value;
        }
        public object InData
        {
            get => inData;
            set => inData = value;
        }
        public IStep Step
        {
            get => step;
            set => step = value;
        }
    } 
}
