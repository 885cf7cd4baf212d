// Stand-in setting: where the simulated instruments behind the SDK channels (Ion.Sdk.Ici) keep their data.
namespace Ion.Sdk.Ici
{
    using System;
    using System.IO;

    public static class SimulatedInstrumentSettings
    {
        /// <summary>
        /// Environment variable that names the folder; without it a folder in the temp directory is used.
        /// </summary>
        public const string FolderVariable = "ION_SIMULATED_INSTRUMENT_FOLDER";

        private static string folder;

        /// <summary>
        /// Folder of the simulated instruments: one sub-folder per port (e.g. COM3) holds one instrument.
        /// </summary>
        public static string Folder
        {
            get => folder ?? Environment.GetEnvironmentVariable(FolderVariable) ?? Path.Combine(Path.GetTempPath(), "IonSimulatedInstruments");
            set => folder = value;
        }
    }
}
