/*
 * Wraps one unit of work as a delegate, runs it, and turns its result or any exception into a
 * StepState whose changes raise StateChanged. Steps are built only through Create or CreateAsync,
 * run through ExecuteAsync (or the obsolete Execute), and are reset with Clear. For multi-item
 * actions the caller sets ItemCount and then calls AddExecutionTime once per item, the first call
 * only setting a baseline. RemainingTime extrapolates from the last five recorded intervals.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using Manager.AppUtility;
using Manager.Util;

namespace Manager.Main.Communication
{
    [Serializable]
    [DebuggerDisplay("Step: {StepName}")]
    public class Step:
        IStep
    {
        /// <summary>
        /// Total items of a multi-item action and the number of intervals counted since the timing
        /// baseline; RemainingTime uses their difference.
        /// </summary>
        private int itemCount = 0;
        private int currentItemNumber = 0;
        private StepState stepState;
        /// <summary>
        /// Keeps at most the five latest per-item durations and doubles as the lock shared by
        /// RemainingTime and AddExecutionTime.
        /// </summary>
        private List<TimeSpan> itemExecutionTimeList = new List<TimeSpan>();
        /// <summary>
        /// MinValue means no baseline yet, so the next AddExecutionTime call starts timing instead
        /// of recording an interval.
        /// </summary>
        private DateTime previousDateTime = DateTime.MinValue;
        public event StateChangedEventHandler StateChanged;

        public Func<IStep, StepState> DoWork { get; set; }
        public Func<IStep, Task<StepState>> DoWorkAsync { get; set; }
        public StepActionType StepActionType { get; set; }
        public StepControlType ControlType { get; private set; }
        public string StepName { get; set; } = "Unnamed step";
        public string Description { get; set; }
        /// <summary>
        /// Assigning the current state again raises nothing; StateChanged fires only on a real
        /// transition.
        /// </summary>
        public StepState StepState
        {
            get => stepState;
            set
            {
                if (stepState != value)
                {
                    stepState = value;
                    OnStateChanged();
                }
            }
        }
        public bool CancelPending { get; set; }
        public string GroupName { get; set; }
        public ExecuteCondition ExecuteCondition { get; set; } = ExecuteCondition.SequenceSuccessful;
        public bool Enabled { get; set; } = true;

        /// <summary>
        /// Average interval times items still to go. Example: intervals 2 s and 4 s give 3 s per
        /// item; with ItemCount 10 and 2 counted, 8 × 3 s = 24 s. Zero for single actions,
        /// ItemCount 0, or no recorded interval.
        /// </summary>
        public TimeSpan RemainingTime
        {
            get
            {
                TimeSpan remainingTime = TimeSpan.Zero;

                lock (itemExecutionTimeList)
                {
                    if (StepActionType != StepActionType.MultiItemAction || ItemCount == 0 || itemExecutionTimeList.Count == 0)
                    {
                        return TimeSpan.Zero;
                    }

                    TimeSpan totalTime = TimeSpan.Zero;

                    foreach (TimeSpan itemTime in itemExecutionTimeList)
                    {
                        totalTime += itemTime;
                    }

                    long ticksPerItem = totalTime.Ticks / itemExecutionTimeList.Count;

                    remainingTime = new TimeSpan(ticksPerItem * (itemCount - currentItemNumber));
                }

                return remainingTime;
            }
        }

        /// <summary>
        /// Any assignment, even of the same count, drops the recorded timings and the baseline, so
        /// estimates restart.
        /// </summary>
        internal int ItemCount
        {
            get => itemCount;
            set
            {
                itemCount = value;
                previousDateTime = DateTime.MinValue;
                itemExecutionTimeList.Clear();
            }
        }

        /// <summary>
        /// Private so steps come only from the factories, which also set the delegate, name, group
        /// and condition.
        /// </summary>
        private Step(string description, StepControlType controlType, StepActionType stepActionType)
        {
            Description = description;
            StepActionType = stepActionType;
            ControlType = controlType;
        }

        /// <summary>
        /// Runs only DoWork and, without it, returns leaving the state untouched. Exceptions are
        /// logged and become FinishedFailed instead of propagating.
        /// </summary>
        [Obsolete("Use ExecuteAsync()")]
        public void Execute()
        {
            if (DoWork == null)
            {
                return;
            }

            StepState = StepState.InProgress;
            CancelPending = false;

            try
            {
                StepState = DoWork(this);
            }
            catch (Exception exception)
            {
                MLogger.WriteError("Step execution failed.", exception, true);

                StepState = StepState.FinishedFailed;
            }
        }

        public async Task ExecuteAsync()
        {
            if (DoWorkAsync == null && DoWork == null)
            {
                return;
            }

            StepState = StepState.InProgress;
            CancelPending = false;

            try
            {
                // DoWork wins when both delegates are set and then runs synchronously on the
                // caller; DoWorkAsync runs only when DoWork is null.
                if (DoWork != null)
                {
                    StepState = DoWork(this);
                    return;
                }
                if (DoWorkAsync != null)
                {
                    StepState = await DoWorkAsync(this);
                }
            }
            catch (Exception exception)
            {
                MLogger.WriteError("Step execution failed.", exception, true);

                StepState = StepState.FinishedFailed;
            }
        }
        /// <summary>
        /// Only sets the flag; running work is not interrupted, so it matters only where
        /// CancelPending is read.
        /// </summary>
        public void Cancel()
        {
            CancelPending = true;
        }

        public void Clear()
        {
            CancelPending = false;
            StepState = StepState.Clear;
        }

        /// <summary>
        /// The first call after a reset stores the start time and zeroes the counter; each later
        /// call records the time since the previous call and advances the counter.
        /// </summary>
        internal void AddExecutionTime()
        {
            if (previousDateTime == DateTime.MinValue)
            {
                previousDateTime = DateTime.Now;
                currentItemNumber = 0;
            }
            else
            {
                lock (itemExecutionTimeList)
                {
                    DateTime now = DateTime.Now;

                    itemExecutionTimeList.Add(now - previousDateTime);
                    previousDateTime = now;
                    currentItemNumber++;

                    while (itemExecutionTimeList.Count > 5)
                    {
                        itemExecutionTimeList.RemoveAt(0);
                    }
                }
            }
        }

        protected void OnStateChanged()
        {
            if (StateChanged != null)
            {
                StateChanged(this, new StateChangedEventArgs(this));
            }
        }

        /// <summary>
        /// An omitted stepName becomes an empty string, replacing the "Unnamed step" default;
        /// CreateAsync differs only in setting DoWorkAsync.
        /// </summary>
        public static IStep Create(
            Func<IStep, StepState> doWork,
            string description,
            StepControlType controlType,
            StepActionType stepActionType = StepActionType.SingleAction,
            ExecuteCondition executeCondition = ExecuteCondition.SequenceSuccessful,
            string groupName = "",
            string stepName = ""
        ) => new Step(description, controlType, stepActionType) { DoWork = doWork, StepName = stepName, ExecuteCondition = executeCondition, GroupName = groupName };
        
        public static IStep CreateAsync(
            Func<IStep, Task<StepState>> doWorkAsync,
            string description,
            StepControlType controlType,
            StepActionType stepActionType = StepActionType.SingleAction,
            ExecuteCondition executeCondition = ExecuteCondition.SequenceSuccessful,
            string groupName = "",
            string stepName = ""
        ) => new Step(description, controlType, stepActionType) { DoWorkAsync = doWorkAsync, StepName = stepName, ExecuteCondition = executeCondition, GroupName = groupName };
    }
}
