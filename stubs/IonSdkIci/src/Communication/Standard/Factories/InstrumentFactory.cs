// Stands in for the SDK's (Ion.Sdk.Ici) instrument factory: builds the instrument from its identification values.
namespace Ion.Sdk.Ici.Communication.Standard.Factories
{
    using System.Collections.Generic;
    using Data;

    public static class InstrumentFactory
    {
        /// <summary>
        /// Parses identification values of the form "Key=Value" (Model, SerialNumber, FirmwareVersion).
        /// </summary>
        public static IciInstrument ParseFromMwhValues(List<string> values)
        {
            var instrument = new IciInstrument();
            foreach (var line in values)
            {
                var separator = line.IndexOf('=');
                if (separator < 0)
                {
                    continue;
                }

                var value = line.Substring(separator + 1).Trim();
                switch (line.Substring(0, separator).Trim())
                {
                    case "Model":
                        instrument.Model = value;
                        break;
                    case "SerialNumber":
                        instrument.SerialNumber = value;
                        break;
                    case "FirmwareVersion":
                        instrument.FirmwareVersion = value;
                        break;
                }
            }

            return instrument;
        }
    }
}
