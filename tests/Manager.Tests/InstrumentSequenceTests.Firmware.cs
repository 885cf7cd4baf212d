/*
 * Tests the firmware update path end to end: a release on the local server's update feed, an
 * instrument read that finds it, a download through the update repository service, and the
 * instrument information form's private upload that runs the packaged flasher. AddRelease builds
 * that release. The test then starts the server, rebuilds the program's services against its
 * update endpoint and polls for results that arrive in the background. The finally block clears
 * the environment variable the test sets and stops the server.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Ion.Tools.Updates;
using Manager.AppUtility;
using Manager.Forms;
using Manager.Main;
using Manager.Main.Communication;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Manager.Tests
{
    public partial class InstrumentSequenceTests
    {
        /// <summary>
        /// A firmware release for the instrument's product code on the stand-in server: a package with the flasher
        /// (data/automatic/FlashMe.exe) and the firmware it writes.
        /// </summary>
        private static void AddRelease(string serverFolder, string firmwareVersion)
        {
            // Release folder for the PV200 product code in the server's update data.
            string release = Path.Combine(serverFolder, "data", "updates", "elsalix", "PV200");
            Directory.CreateDirectory(release);
            using (ZipArchive package = ZipFile.Open(Path.Combine(release, "pv200.zip"), ZipArchiveMode.Create))
            {
                package.CreateEntryFromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FlashMe.exe"), "data/automatic/FlashMe.exe");
                using (var firmware = new StreamWriter(package.CreateEntry("data/automatic/firmware.txt").Open()))
                {
                    firmware.WriteLine("FirmwareVersion=" + firmwareVersion);
                }
            }

            // The metadata's firmwareVersion keeps only the part before the colon: for '2.2.0:7'
            // it is '2.2.0', while the packaged firmware.txt keeps the whole '2.2.0:7'.
            File.WriteAllText(Path.Combine(release, "product.json"), "{ \"guid\": \"" + Guid.NewGuid() + "\", \"importance\": \"Normal\", \"category\": \"Firmware\", " +
                "\"firmwareVersion\": \"" + firmwareVersion.Split(':')[0] + "\", \"softwareVersion\": \"1.0.0.0\", \"compatibleVersion\": \"2.0.0\", \"package\": \"pv200.zip\" }");
        }

        [Fact]
        public async Task A_newer_firmware_on_the_update_server_is_found_after_the_read_downloaded_and_flashed_into_the_instrument()
        {
            string instrument = Path.Combine(AddInstrument("instrument-firmware"), "instrument.txt");
            // Hardware version 3 and instrument id 2 are appended to the instrument file created
            // above.
            File.AppendAllLines(instrument, new[] { "HardwareVersion=3", "InstrumentDbId=2" });
            string serverFolder = Path.Combine(Folder, "server");
            AddRelease(serverFolder, "2.2.0:7");
            string baseUrl = CloudTests.StartServer(serverFolder, out Process server);
            string userConfig = Path.Combine(Folder, "config");
            try
            {
                // Rebuilt with the update repository pointed at the server's /updates path, so
                // both the check and the download reach it.
                TestApplication.Services = ServiceRegistration.BuildServiceProvider(new ConfigurationBuilder()
                    .AddConfiguration(Program.LoadConfiguration(AppDomain.CurrentDomain.BaseDirectory))
                    .AddInMemoryCollection(new Dictionary<string, string> { ["UpdatesRepository:EndPoint"] = baseUrl + "/updates" })
                    .Build());

                // FoundUpdate is polled every 100 ms, up to 200 times (about 20 seconds).
                var read = Run(new ReadInstrumentDataSequence("Read"));
                // The check the read starts ends after it.
                for (int wait = 0; wait < 200 && read.FoundUpdate == null; wait++)
                {
                    Thread.Sleep(100);
                }

                var download = await TestApplication.Services.GetRequiredService<IUpdatesRepository>()
                    .DownloadUpdateAsync(read.FoundUpdate, FirmwareUpdateHelper.GetDownloadPath(), CancellationToken.None, null);

                // The flasher finds the instrument on the connection saved in the settings of the user it runs for.
                CommunicationHelper.SaveSettings();
                Directory.CreateDirectory(Path.Combine(userConfig, "Manager"));
                // Copies the program's settings file into a Manager folder under the temp config
                // root, which XDG_CONFIG_HOME then points to.
                File.Copy(ApplicationSettings.SerializationFilePath, Path.Combine(userConfig, "Manager", ApplicationSettings.SERIALIZATION_FILE_NAME));
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", userConfig);
                // The downloaded package must pass its integrity check before the install is
                // attempted.
                Assert.True(download.Value.CheckDownloadedPackageIntegrity().IsSuccess);
                // The install the instrument information runs: its two version gates, then the upload.
                UiThread.Run(() =>
                {
                    using (var form = new InstrumentInfoForm(read.InstrumentData))
                    {
                        // UploadUpdate is private, so it is called by reflection with the
                        // downloaded package, inside UiThread.Run.
                        typeof(InstrumentInfoForm).GetMethod("UploadUpdate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { download.Value });
                    }
                    return 0;
                });
                // The instrument file is polled every 100 ms, up to 300 times (about 30 seconds),
                // until the full version string appears.
                for (int wait = 0; wait < 300 && !File.ReadAllText(instrument).Contains("FirmwareVersion=2.2.0:7"); wait++)
                {
                    Thread.Sleep(100);
                }

                Assert.Equal("2.2.0", read.FoundUpdate.FirmwareVersion);
                Assert.Contains("FirmwareVersion=2.2.0:7", File.ReadAllLines(instrument));
            }
            finally
            {
                // Clears the variable so later tests use the default config location, then stops
                // the server started for this test.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
                server.Kill();
                server.WaitForExit();
            }
        }
    }
}
