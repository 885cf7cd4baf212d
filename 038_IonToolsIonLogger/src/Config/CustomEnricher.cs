/*
 * Holds one name/value pair that IonLoggerConfig appends to its custom enrichment list.
 */
namespace Ion.Tools.IonLogger.Config;

public class CustomEnricher
{
    public string Name { get; set; }

    public string Value { get; set; }

    public CustomEnricher()
    {
    }

    public CustomEnricher(string name, string value)
    {
        Name = name;
        Value = value;
    }
}
