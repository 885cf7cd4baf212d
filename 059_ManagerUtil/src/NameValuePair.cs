/*
 * Holds a name and a value; ToString gives only the value, which is what a list shows.
 */
namespace Manager.Util
{
    public class NameValuePair
    {
        public NameValuePair(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public string Value { get; set; }

        public override string ToString() => Value;
    }
}
