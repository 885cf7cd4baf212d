/*
 * Flag groups that parameter definitions hold as properties. The PC and instrument groups each
 * have edit and visibility flags, for settings and for local use. ParameterProperties holds the
 * value-entry and obsolete flags.
 */
namespace Ion.Sdk.Ddr.Models.PropertiesModels
{
    public class PcProperties
    {
        public bool EditableInSettings { get; set; }

        public bool EditableLocal { get; set; }

        public bool VisibleInSettings { get; set; }

        public bool VisibleLocal { get; set; }
    }

    public class InstrumentProperties
    {
        public bool EditableInSettings { get; set; }

        public bool EditableLocal { get; set; }

        public bool VisibleInSettings { get; set; }

        public bool VisibleLocal { get; set; }
    }

    public class ParameterProperties
    {
        public bool AllowCustomValues { get; set; }

        public bool AllowCustomDropDownValues { get; set; }

        public bool IsObsolete { get; set; }
    }
}
