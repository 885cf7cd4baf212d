// Stands in for the SDK's (Ion.Sdk.Ici) serial channel to the delta instrument (MI 3309). The instrument is
// simulated: its identification and its auto test group live in the folder
// SimulatedInstrumentSettings.Folder/<port>/ as text files:
//   instrument.txt  identification values, one "Key=Value" a line (Model, SerialNumber, FirmwareVersion)
//   autotests.txt   the auto tests: a line "[name]" starts one, the instrument text lines of its measurements follow
namespace Ion.Sdk.Ici.Communication.Standard.MI3309
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Data.InstrumentSpecific.Delta;

    public class Mi3309InstrumentChannel : InstrumentChannel
    {
        private const string InstrumentFile = "instrument.txt";
        private const string AutoTestsFile = "autotests.txt";

        public Mi3309InstrumentChannel(string portName) : base(ProtocolType.Serial)
        {
            PortName = portName;
        }

        public string PortName { get; }

        private string InstrumentFolder => Path.Combine(SimulatedInstrumentSettings.Folder, PortName);

        public ChannelWorker<(List<string>, List<DeltaAutoTest>)> DownloadDeltaAutoTestGroup()
        {
            return new ChannelWorker<(List<string>, List<DeltaAutoTest>)>(progress =>
            {
                var folder = OpenInstrument();
                var identification = File.ReadAllLines(Path.Combine(folder, InstrumentFile)).ToList();
                var autoTestsPath = Path.Combine(folder, AutoTestsFile);
                var lines = File.Exists(autoTestsPath) ? File.ReadAllLines(autoTestsPath) : new string[0];

                var autoTests = new List<DeltaAutoTest>();
                for (var i = 0; i < lines.Length; i++)
                {
                    var line = lines[i];
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        autoTests.Add(new DeltaAutoTest { Name = line.Substring(1, line.Length - 2) });
                    }
                    else if (line.Length > 0 && autoTests.Count > 0)
                    {
                        autoTests[autoTests.Count - 1].MeasurementStringLines.Add(line);
                    }
                    progress(100.0 * (i + 1) / lines.Length);
                }

                return (identification, autoTests);
            });
        }

        public ChannelWorker<bool> UploadDeltaAutoTestGroup(List<DeltaAutoTest> autoTests)
        {
            return new ChannelWorker<bool>(progress =>
            {
                var folder = OpenInstrument();
                var lines = new List<string>();
                for (var i = 0; i < autoTests.Count; i++)
                {
                    lines.Add("[" + autoTests[i].Name + "]");
                    lines.AddRange(autoTests[i].MeasurementStringLines);
                    progress(100.0 * (i + 1) / autoTests.Count);
                }

                File.WriteAllLines(Path.Combine(folder, AutoTestsFile), lines);
                return true;
            });
        }

        private string OpenInstrument()
        {
            if (IsClosed)
            {
                throw new InvalidOperationException("The channel on " + PortName + " is closed.");
            }

            var folder = InstrumentFolder;
            if (!File.Exists(Path.Combine(folder, InstrumentFile)))
            {
                throw new IOException("No instrument answers on " + PortName + ".");
            }

            return folder;
        }
    }
}
