namespace Manager.Util
{
    /// <summary>
    /// A value shown by its caption and stored by its name.
    /// </summary>
    public class CaptionNamePair
    {
        public CaptionNamePair(string caption, string name)
        {
            Caption = caption;
            Name = name;
        }

        public string Caption { get; set; }
        public string Name { get; set; }

        public override string ToString() => Caption;
    }
}
