using System;

namespace Manager.Autotests
{
    public enum UpDownBtn
    {
        Up,
        Down
    }

    /// <summary>
    /// Which way an item of a list asks to be moved.
    /// </summary>
    public class UpDownArgs : EventArgs
    {
        public UpDownArgs(UpDownBtn button)
        {
            Button = button;
        }

        public UpDownBtn Button { get; }
    }
}
