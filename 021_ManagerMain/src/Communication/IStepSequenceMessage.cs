using System.ComponentModel;

namespace Manager.Main.Communication
{
    /// <summary>
    /// Contains a message for user and notification when updated.
    /// </summary>
    public interface IStepSequenceMessage : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the message text.
        /// </summary>
        string MessageText { get; }
    }
}
