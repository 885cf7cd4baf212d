// Stands in for the SDK's (Ion.Sdk.Ici) description of a connected instrument.
namespace Ion.Sdk.Ici.Data
{
    public class IciInstrument
    {
        public string Model { get; set; }

        public string SerialNumber { get; set; }

        public string FirmwareVersion { get; set; }
    }
}
