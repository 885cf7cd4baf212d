/*
 * Holds a named, versioned group of auto-test lists and an instrument reference, and exposes the
 * repository's available measurements.
 */
using System.Collections.Generic;
using Ion.Sdk.Ici.Data;


namespace Ion.Sdk.Delta.Models
{
    public class DeltaAutoTestGroup
    {
        public string Name { get; internal set; } = "";
        public int Version { get; internal set; } = 1;

        public List<DeltaAutoTests> AutoTests { get; } = new List<DeltaAutoTests>();

        internal IciInstrument Instrument { get; set; }

        public List<AutoTestMeasurement> GetAllMeasurementsAvailable()
        {
            return AutoTestMeasurementRepo.GetAvailable();
        }


    }
}
