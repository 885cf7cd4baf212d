namespace Ion.Tools.Results
{
    /// <summary>
    /// A named message text; the predefined ones carry a type that callers test errors by.
    /// </summary>
    public class Message
    {
        public enum PredefinedType
        {
            None,
            Conflict
        }

        public static readonly Message FileVersionConflict = new Message(nameof(FileVersionConflict), PredefinedType.Conflict);

        public Message(string text, PredefinedType type = PredefinedType.None)
        {
            Text = text;
            Type = type;
        }

        public string Text { get; }

        public PredefinedType Type { get; }

        public override string ToString()
        {
            return Text;
        }
    }
}
