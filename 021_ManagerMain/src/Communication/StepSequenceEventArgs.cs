using System;

namespace Manager.Main.Communication
{
    /// <summary>
    /// Handles step sequence state changed.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void StateChangedEventHandler(Object sender, StateChangedEventArgs args);

    /// <summary>
    /// Handles step sequence progress changed.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void ProgressEventHandler(Object sender, ProgressEventArgs args);

    /// <summary>
    /// Handles step sequence special output.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void OutputEventHandler(Object sender, OutputEventArgs args);

    /// <summary>
    /// Event delegate for InfoNeeded event.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void InfoNeededEventHandler(Object sender, InfoNeededArgs args);
}
