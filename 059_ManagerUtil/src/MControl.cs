using System;
using System.ComponentModel;

namespace Manager.Util
{
    public static class MControl
    {
        /// <summary>
        /// Runs the action on the control's own thread: at once when already there, else through Invoke (waiting for it).
        /// </summary>
        public static void InvokeIfRequired(this ISynchronizeInvoke control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action, null);
            }
            else
            {
                action();
            }
        }
    }
}
