namespace Manager.Util
{
    /// <summary>
    /// A string held in an object, so a list of strings can be bound to a grid and edited there.
    /// </summary>
    public class StringValue
    {
        public StringValue(string sValue)
        {
            SValue = sValue;
        }

        public string SValue { get; set; }
    }
}
