/*
 * Holds an ordered list of steps and re-raises each step's StateChanged as the collection's own
 * StateChanged, with the collection as sender. The delegate-taking Add overloads build the step
 * through Step.Create or Step.CreateAsync, then go through the subscribing Add. The indexer also
 * accepts negative indexes counted from the end.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Manager.Main.Communication
{
    [Serializable]
    public class StepCollection : List<IStep>
    {

        #region events
        public event StateChangedEventHandler StateChanged;
        #endregion


        #region Methods
        new public void  Add(IStep step)
        {
            base.Add(step);
            // Index -1 resolves through the indexer below to the last element, which is the step
            // just added.
            this[-1].StateChanged += StepCollection_StateChanged;
        }
        public void Add(Func<IStep, StepState> doWork, string description, StepControlType controlType = StepControlType.None, StepActionType stepActionType = StepActionType.SingleAction, ExecuteCondition executeCondition = ExecuteCondition.SequenceSuccessful, string groupName = "", string stepName = "")
        {
            Add(Step.Create(doWork, description, controlType, stepActionType, executeCondition, groupName, stepName));
        }
        public void Add(Func<IStep, Task<StepState>> doWorkAsync, string description, StepControlType controlType = StepControlType.None, StepActionType stepActionType = StepActionType.SingleAction, ExecuteCondition executeCondition = ExecuteCondition.SequenceSuccessful, string groupName = "", string stepName = "")
        {
            Add(Step.CreateAsync(doWorkAsync, description, controlType, stepActionType, executeCondition, groupName, stepName));
        }
        #endregion

        #region Properties
        new public IStep this[int index]
        {

            // A negative index counts back from the end: with Count 5, index -2 reads base[3]. An
            // index below -Count still throws in the base indexer.
            get { if (index >= 0) return base[index]; else return base[this.Count + index]; }
            set { if (index >= 0) base[index] = value; else base[this.Count + index] = value; }
        }
        #endregion

        #region EventHandler
        void StepCollection_StateChanged(object sender, StateChangedEventArgs args)
        {
            if (StateChanged != null) StateChanged(this, args);
        }
        #endregion
    }
}
