/*
 * Checks two start-up pieces. The first is argument parsing into switches, a file name and a list
 * of unknown arguments. The second is the settings object surviving Serialize and TryDeserialize,
 * with the cloud password kept in the file only in encrypted form.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraBars;
using Manager.AppUtility;
using Xunit;

namespace Manager.Tests
{
    /// <summary>
    /// The start path: definitions and saved settings load, the main window follows the dealer's switches, closing saves.
    /// </summary>
    public class StartTests
    {
        static StartTests()
        {
            TestApplication.Setup();
        }

        [Fact]
        public void Command_line_gives_the_switches_and_the_file_to_open()
        {
            // "/Nadstandard" in mixed case, "--demo" with a double dash and "-unknown" are all
            // accepted. The path without a prefix becomes FileName, and the unrecognized switch
            // lands in the static Unknown list.
            CommonControls.Helper.InputArguments arguments = InputArgumentsParser.Parse(new[] { "/Nadstandard", "/tmp/site/project.padfx", "--demo", "-unknown" });

            Assert.True(arguments.IsNadstandard);
            Assert.True(arguments.IsDemo);
            Assert.False(arguments.IsForMPL);
            Assert.False(arguments.IsFileFixer);
            Assert.Equal("/tmp/site/project.padfx", arguments.FileName);
            Assert.Equal(new[] { "-unknown" }, InputArgumentsParser.Unknown);
        }

        [Fact]
        public void Settings_come_back_after_a_restart_and_the_api_key_is_stored_only_encrypted()
        {
            // The same object is read after TryDeserialize, so the restored values must be written
            // back into it.
            ApplicationSettingsPoco settings = ApplicationSettings.ApplicationSettingsPoco;
            settings.LastUsedConnection = "Ethernet";
            settings.LastUsedComPort = "COM7";
            settings.LastUsedEthernetAddress = "127.0.0.1";
            settings.CloudUserName = "tester";
            settings.CloudPwd = "api-key-0123456789";
            settings.GlobalParameterColl.Add(new GlobalParameter(GlobalParameterType.StructureParameter, 9001) { Value = "Main building" });
            settings.GlobalParameterColl.Add(new GlobalParameter(GlobalParameterType.MeasurementParameter, 9001) { Value = "16 A" });
            ApplicationSettings.Serialize();

            string file = File.ReadAllText(ApplicationSettings.SerializationFilePath);
            // Every saved field is overwritten after the file is read, so the assertions can pass
            // only on values that came back from disk.
            settings.LastUsedConnection = "Serial";
            settings.LastUsedComPort = "COM1";
            settings.CloudUserName = "";
            settings.CloudPwd = "";
            settings.GlobalParameterColl.RemoveAll(x => x.Id == 9001);
            ApplicationSettings.TryDeserialize();

            Assert.DoesNotContain("api-key-0123456789", file);
            // The file is parsed as XML: CloudPwd holds something, just not the plain key.
            Assert.NotEmpty(XElement.Parse(file).Element("CloudPwd").Value);
            Assert.Equal("Ethernet", settings.LastUsedConnection);
            Assert.Equal("COM7", settings.LastUsedComPort);
            Assert.Equal("tester", settings.CloudUserName);
            Assert.Equal("api-key-0123456789", settings.CloudPwd);
            // A structure and a measurement parameter that share an Id each keep their value.
            Assert.Equal(new object[] { "Main building", "16 A" }, settings.GlobalParameterColl.Where(x => x.Id == 9001).Select(x => x.Value));
            // Settings are process-wide, so the added parameters are removed again.
            settings.GlobalParameterColl.RemoveAll(x => x.Id == 9001);
        }
    }
}
