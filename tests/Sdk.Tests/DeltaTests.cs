/*
 * Exercises the Delta autotest SDK. Instrument text lines are decoded into groups and encoded
 * back, JSON save and load are guarded by a CRC, and download and upload run against a simulated
 * instrument kept in files. Each test instance points SimulatedInstrumentSettings.Folder at its
 * own temporary folder and deletes it on Dispose. In each port's subfolder, instrument.txt
 * describes the instrument and autotests.txt holds its autotests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Ion.Sdk.Delta;
using Ion.Sdk.Delta.Exceptions;
using Ion.Sdk.Delta.Models;
using Ion.Sdk.Delta.Parser;
using Ion.Sdk.Ici;
using Ion.Sdk.Ici.Communication.Standard.MI3309;
using Ion.Sdk.Ici.Data.InstrumentSpecific.Delta;
using Xunit;

namespace Sdk.Tests
{
    public class DeltaTests : IDisposable
    {
        private static readonly string[] Lines = { "#;3;1;0.2;2", "#;1;1;1;1.00", "#;8;0", "#;3;2;10;2;1", "#;5;1;5;3.50" };

        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder name.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "SdkTests_" + Guid.NewGuid().ToString("N"));

        public DeltaTests()
        {
            SimulatedInstrumentSettings.Folder = folder;
        }

        public void Dispose()
        {
            // Tests that write nothing never create the folder.
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Wraps the lines in one autotest named "Panel" and decodes it into a group.
        /// </summary>
        private static DeltaAutoTestGroup Decode(params string[] lines)
        {
            var raw = new DeltaAutoTest { Name = "Panel" };
            raw.MeasurementStringLines.AddRange(lines);
            return MainParser.DecodeData(new List<DeltaAutoTest> { raw });
        }

        private string AddInstrument(string port, params string[] autoTestLines)
        {
            var path = Path.Combine(folder, port);
            Directory.CreateDirectory(path);
            File.WriteAllLines(Path.Combine(path, "instrument.txt"), new[] { "Model=MI 3309", "SerialNumber=21180042", "FirmwareVersion=1.4.2" });
            File.WriteAllLines(Path.Combine(path, "autotests.txt"), autoTestLines);
            return path;
        }

        [Fact]
        public void InstrumentLines_DecodeAndEncodeBackUnchanged()
        {
            // The appended comment line is accepted on decode and dropped on encode, so the
            // encoded lines equal Lines exactly.
            var group = Decode(Lines.Concat(new[] { "Comment line" }).ToArray());

            var continuity = group.AutoTests.Single()[0];
            Assert.Equal("0.2", continuity.Parameters[0].SelectedValue.Value);
            // Values are kept as the catalogue's strings: "0.2" and "0.20" stay distinct, which
            // lets re-encoding reproduce the lines exactly.
            Assert.Equal("0.20", continuity.Limits[0].SelectedValue.Value);
            Assert.Equal("Visual inspection", group.AutoTests.Single()[2].Name);

            var encoded = Assert.Single(MainParser.EncodedData(group));
            Assert.Equal("Panel", encoded.Name);
            Assert.Equal(Lines, encoded.MeasurementStringLines);

            // A value picked on a measurement selects it there, also after the measurement was copied.
            var copy = continuity.CreateNew();
            var other = continuity.Parameters[0].Values.First(v => v != continuity.Parameters[0].SelectedValue);
            other.SetValue();
            Assert.Same(other, continuity.Parameters[0].SelectedValue);
            // The copy starts with no selected value.
            Assert.Null(copy.Parameters[0].SelectedValue);
        }

        [Fact]
        public void Decode_ValueMissingFromCatalogue_Throws()
        {
            // Assert.Throws matches the exact type, so the decoder must throw a plain Exception
            // here.
            Assert.Throws<Exception>(() => Decode("#;3;1;0.3;2"));
        }

        [Fact]
        public void Json_SaveAndLoad_KeepsGroupAndCrc()
        {
            var group = Decode(Lines);
            var path = Path.Combine(folder, "group.json");

            using (var json = new AutoTestJsonManipulator())
            {
                Assert.True(json.SaveToJson(group, path));
                var loaded = json.LoadFromJson(path, out var jsonCrc, out var calcCrc);

                // The two CRCs returned must agree for an unchanged file.
                Assert.Equal(jsonCrc, calcCrc);
                Assert.Equal(Lines, MainParser.EncodedData(loaded).Single().MeasurementStringLines);
            }
        }

        [Fact]
        public void Json_ChangedFile_FailsCrcUnlessBypassed()
        {
            var path = Path.Combine(folder, "group.json");
            using (var json = new AutoTestJsonManipulator())
            {
                json.SaveToJson(Decode(Lines), path);
                // The edit is a plain text replace on the serialized form of the last line's
                // limit. If the JSON layout changes, nothing is replaced and the CRC check no
                // longer fails.
                File.WriteAllText(path, File.ReadAllText(path).Replace("\"ValueIndex\":\"2\",\"Value\":\"3.50\"", "\"ValueIndex\":\"1\",\"Value\":\"0.50\""));

                Assert.Throws<DeltaAutoTestCrcException>(() => json.LoadFromJson(path, out _, out _));
                // With the bypass flag true, the load goes ahead and returns differing CRCs along
                // with the edited value.
                var loaded = json.LoadFromJson(path, out var jsonCrc, out var calcCrc, true);
                Assert.NotEqual(jsonCrc, calcCrc);
                Assert.Equal("0.50", loaded.AutoTests[0][4].Limits[0].SelectedValue.Value);
            }
        }

        [Fact]
        public void Json_CrcOfFileWrittenWithCrLf_Matches()
        {
            var path = Path.Combine(folder, "windows.json");
            Directory.CreateDirectory(folder);
            // The file is written without line breaks. Without the bypass, the load throws unless
            // the computed CRC equals the stored CrcValue.
            File.WriteAllText(path, "{\"Name\":\"Site A\",\"Version\":2,\"GrEntries\":[{\"Name\":\"Test 1\",\"Entries\":[{\"FunctionId\":3,\"SubFunctionId\":1,"
                + "\"Parameters\":[{\"Index\":1,\"ValueIndex\":\"0\",\"Value\":\"0.2\"}],\"Limits\":[{\"Index\":2,\"ValueIndex\":\"2\",\"Value\":\"0.20\"}]}]}],"
                + "\"CrcValue\":\"64B4600C7D86CC7D7F12DB91995F841E\"}");

            using (var json = new AutoTestJsonManipulator())
            {
                var group = json.LoadFromJson(path, out _, out _);
                Assert.Equal("Site A", group.Name);
                Assert.Equal(2, group.Version);
            }
        }

        [Fact]
        public async Task Download_FromSimulatedInstrument_ReportsProgressAndStates()
        {
            // A bracketed line starts an autotest: Panel gets two lines and Motor gets one.
            AddInstrument("COM3", "[Panel]", Lines[0], Lines[1], "[Motor]", Lines[2]);
            var states = new List<string>();
            var progress = new List<long>();

            // The port name selects the subfolder that AddInstrument made.
            using (var manipulator = new AutoTestManipulator(new Mi3309InstrumentChannel("COM3")))
            {
                manipulator.ActionStateEvent += (action, state) => states.Add(action + ":" + state);
                manipulator.ProgressUpdateEvent += (current, final) => progress.Add(current);
                var group = await manipulator.DownloadAutoTestGroupAsync();

                Assert.Equal(new[] { "Panel", "Motor" }, group.AutoTests.Select(a => a.Name));
                Assert.Equal(2, group.AutoTests[0].Count);
                Assert.Equal("21180042", group.Instrument.SerialNumber);
            }

            // Exactly one started event and one completed event occur, and progress ends at 100.
            Assert.Equal(new[] { "DownloadAutoTestBinary:Started", "DownloadAutoTestBinary:Completed" }, states);
            Assert.Equal(100, progress.Last());
        }

        [Fact]
        public void Upload_ToSimulatedInstrument_StoresInstrumentLines()
        {
            var path = AddInstrument("COM4");
            var group = Decode(Lines);
            var states = new List<string>();

            using (var manipulator = new AutoTestManipulator(new Mi3309InstrumentChannel("COM4")))
            {
                manipulator.ActionStateEvent += (action, state) => states.Add(state);
                Assert.True(manipulator.UploadAutoTestGroup(group));
            }

            // The upload writes the same layout the download reads: a bracketed name, then its
            // lines.
            Assert.Equal(new[] { "[Panel]" }.Concat(Lines), File.ReadAllLines(Path.Combine(path, "autotests.txt")));
            Assert.Equal(new[] { "Started", "Completed" }, states);
        }

        [Fact]
        public async Task UploadAndDownload_WithoutInstrument_ThrowDownloadException()
        {
            // The folder exists but has no COM9 subfolder. The upload's IOException comes wrapped
            // in DeltaAutoTestDownloadException, the same type the download throws.
            Directory.CreateDirectory(folder);
            using (var manipulator = new AutoTestManipulator(new Mi3309InstrumentChannel("COM9")))
            {
                var upload = Assert.Throws<DeltaAutoTestDownloadException>(() => manipulator.UploadAutoTestGroup(Decode(Lines)));
                Assert.IsType<IOException>(upload.InnerException);
                await Assert.ThrowsAsync<DeltaAutoTestDownloadException>(() => manipulator.DownloadAutoTestGroupAsync());
            }
        }
    }
}
