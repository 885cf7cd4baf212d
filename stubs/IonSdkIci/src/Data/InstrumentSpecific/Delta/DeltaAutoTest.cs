// Stands in for the SDK's (Ion.Sdk.Ici) raw auto test of the delta instrument: a name and the instrument's text lines.
namespace Ion.Sdk.Ici.Data.InstrumentSpecific.Delta
{
    using System.Collections.Generic;

    public class DeltaAutoTest
    {
        public string Name { get; set; }

        public List<string> MeasurementStringLines { get; } = new List<string>();
    }
}
