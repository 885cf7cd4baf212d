namespace Manager.Util
{
    /// <summary>
    /// Names of the elements and attributes of the program's XML files.
    /// </summary>
    public sealed class MStructure
    {
        public static readonly MStructure Id = new MStructure("Id");

        private MStructure(string stringValue)
        {
            StringValue = stringValue;
        }

        public string StringValue { get; }

        public override string ToString() => StringValue;
    }
}
