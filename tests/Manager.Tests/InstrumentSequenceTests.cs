/*
 * Runs the instrument step sequences to completion against simulated instruments, whose data lives
 * as plain files in a temporary folder made for each run, and checks how they end. The static
 * constructor loads configuration, definitions and settings, points the simulation folder variable
 * at that folder and selects Ethernet before any test runs. Each Ethernet test writes its own
 * instrument folder through AddInstrument under its own host name, which also becomes the saved
 * address. It then drives a sequence synchronously through Run and checks the sequence state, the
 * step states from States, or the files left behind.
 */
using System;
using System.IO;
using System.Linq;
using Manager.AppUtility;
using Manager.Main.Communication;
using Microsoft.Extensions.Configuration;
using Xunit;

namespace Manager.Tests
{
    /// <summary>
    /// The instrument sequences against the simulated instrument on the saved ethernet connection (a folder named
    /// after host and port under ION_SIMULATED_INSTRUMENT_FOLDER).
    /// </summary>
    public partial class InstrumentSequenceTests
    {
        /// <summary>
        /// A new GUID for each run keeps instrument folders from earlier runs out of the
        /// simulation. The folder itself comes into being with the first Directory.CreateDirectory
        /// below it, which creates missing parents.
        /// </summary>
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "instrument-tests-" + Guid.NewGuid().ToString("N"));

        static InstrumentSequenceTests()
        {
            TestApplication.Setup();
            IConfiguration configuration = Program.LoadConfiguration(AppDomain.CurrentDomain.BaseDirectory);
            Start.LoadDefinitions(configuration);
            Start.LoadSettings();
            // Set once, before any sequence starts, so every test in the class looks up
            // instruments in the same folder for this run.
            Environment.SetEnvironmentVariable("ION_SIMULATED_INSTRUMENT_FOLDER", Folder);
            CommunicationHelper.LastConnection = ConnectionType.Ethernet;
        }

        /// <summary>
        /// An instrument of the "BACS" edition on the saved host and port, with one stored autotest and one log.
        /// </summary>
        private static string AddInstrument(string host)
        {
            // The saved address and port choose the folder the sequence talks to, so they must
            // match the name built below: host "instrument-read" with port 5335 gives the folder
            // "instrument-read_5335".
            ApplicationSettings.ApplicationSettingsPoco.LastUsedEthernetAddress = host;
            ApplicationSettings.ApplicationSettingsPoco.LastUsedEthernetPort = 5335;
            string path = Path.Combine(Folder, host + "_5335");
            Directory.CreateDirectory(Path.Combine(path, "Autotests"));
            Directory.CreateDirectory(Path.Combine(path, "Logs"));
            // The Model, SerialNumber and FirmwareVersion lines are what the reading test expects
            // back. The ProfileCode line carries the edition that the licence-dependent tests rely
            // on.
            File.WriteAllLines(Path.Combine(path, "instrument.txt"), new[] { "Model=PV tester 200", "SerialNumber=22110007", "FirmwareVersion=2.1.0:3", "ProfileCode=BACS" });
            File.WriteAllText(Path.Combine(path, "Autotests", "Check1.atmpx"), "autotest");
            File.WriteAllText(Path.Combine(path, "Logs", "instrument.log"), "log");
            return path;
        }

        private static T Run<T>(T sequence) where T : StepSequence
        {
            // Blocks on the task so each [Fact] stays synchronous. Returning the same instance
            // lets callers read results off the typed sequence.
            sequence.ExecuteAsync().GetAwaiter().GetResult();
            return sequence;
        }

        /// <summary>
        /// Keeps only entries that are Step, so the array follows step order but skips any other
        /// kind of entry in Steps.
        /// </summary>
        private static StepState[] States(StepSequence sequence) => sequence.Steps.OfType<Step>().Select(a => a.StepState).ToArray();

        [Fact]
        public void Reading_the_instrument_gives_its_model_serial_and_firmware_and_no_instrument_does_not_answer()
        {
            AddInstrument("instrument-read");
            var read = Run(new ReadInstrumentDataSequence("Read"));

            Assert.Equal(StepState.FinishedOK, read.SequenceState);
            Assert.Equal(("PV tester 200", "22110007", "2.1.0:3"), (read.InstrumentData.MiName, read.InstrumentData.SerialNumber, read.InstrumentData.SwVersion));

            // A host with no folder exercises the no-answer path without removing the first
            // instrument.
            ApplicationSettings.ApplicationSettingsPoco.LastUsedEthernetAddress = "no-instrument";
            var none = Run(new ReadInstrumentDataSequence("Read"));

            Assert.Null(none.InstrumentData);
            Assert.NotEqual(StepState.FinishedOK, none.SequenceState);
        }

        [Fact]
        public void A_download_the_edition_does_not_license_ends_not_licensed()
        {
            AddInstrument("instrument-download");

            var download = Run(new DownloadSequence());

            // Contains rather than a full comparison: one step ending not licensed is enough, and
            // no archive info may be produced.
            Assert.Contains(StepState.FinishedNotLicensed, States(download));
            Assert.Null(download.DatasourceTV.FileArchiveInfo);
        }

        [Fact]
        public void Deleting_an_autotest_removes_it_from_the_instrument()
        {
            string path = AddInstrument("instrument-delete");
            // Lists the stored autotests over the same loaded connection the sequence will use.
            // Single fails the test unless the one autotest that AddInstrument wrote is the only
            // entry found.
            var block = new PhyInterface.StructureTranslator.SdkAggregator.SdkInstrumentAggregatorFactory(CommunicationHelper.GetConnectionHelper().LoadConnection())
                .GetFilesAndFoldersFromInstruments(@".\Autotests").Value.Single();

            var delete = Run(new DeleteAutotestsSequence(new[] { new StorageBlock(block) }));

            Assert.Equal(StepState.FinishedOK, delete.SequenceState);
            Assert.False(File.Exists(Path.Combine(path, "Autotests", "Check1.atmpx")));
        }

        [Fact]
        public void A_delta_autotest_group_downloads_to_json_on_the_window_thread_over_the_saved_serial_port()
        {
            // The serial instrument's folder is named after the port alone, not host and port.
            string port = Path.Combine(Folder, "COM7");
            Directory.CreateDirectory(port);
            File.WriteAllLines(Path.Combine(port, "instrument.txt"), new[] { "Model=MI 3309", "SerialNumber=21180042", "FirmwareVersion=1.4.2:1", "ProfileCode=BACS" });
            // One bracketed group header followed by one line; the test later expects that group
            // name in the JSON output.
            File.WriteAllLines(Path.Combine(port, "autotests.txt"), new[] { "[Panel check]", "#;3;1;0.2;2" });
            string json = Path.Combine(Folder, "group.json");
            // The serial ports the program sees are those the system lists (Mono keeps its registry in files).
            using (var ports = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM"))
            {
                ports.SetValue(@"\Device\SimulatedTest", "COM7");
            }

            try
            {
                // From here on, the connection type and port make the sequence use the serial
                // folder created above.
                CommunicationHelper.LastConnection = ConnectionType.Serial;
                ApplicationSettings.ApplicationSettingsPoco.LastUsedComPort = "COM7";
                StepState state = UiThread.Run(() =>
                {
                    // A Windows Forms synchronization context is installed on the UI thread, so
                    // awaited continuations inside the sequence return to that thread as they
                    // would in the window.
                    System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext());
                    return Run(new DownloadMI3309AutoSequence(json)).SequenceState;
                });

                Assert.Equal(StepState.FinishedOK, state);
                Assert.Contains("\"Panel check\"", File.ReadAllText(json));
            }
            finally
            {
                // The connection type is static and shared by the other tests here, which assume
                // Ethernet, so it is restored even when an assertion fails.
                CommunicationHelper.LastConnection = ConnectionType.Ethernet;
                using (var ports = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM", true))
                {
                    // The ?. and the false argument keep cleanup from throwing when the key or the
                    // value is already gone.
                    ports?.DeleteValue(@"\Device\SimulatedTest", false);
                }
            }
        }

        [Fact]
        public void Logs_are_read_from_an_instrument_the_edition_allows()
        {
            AddInstrument("instrument-logs");

            var logs = Run(new DownloadLogsSequence());

            // Only the first five step states are compared, so any steps after them do not affect
            // the result.
            Assert.Equal(new[] { StepState.FinishedOK, StepState.FinishedOK, StepState.FinishedOK, StepState.FinishedOK, StepState.FinishedOK }, States(logs).Take(5).ToArray());
        }
    }
}
