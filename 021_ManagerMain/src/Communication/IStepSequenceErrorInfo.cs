using System;

namespace Manager.Main.Communication
{
    /// <summary>
    /// Provides indication about error extended info.
    /// </summary>
    public interface IStepSequenceErrorInfo
    {
        /// <summary>
        /// Sets the error text for current step.
        /// </summary>
        /// <param name="step"></param>
        /// <param name="error"></param>
        void SetErrorText(IStep step, String error);
    }
}
