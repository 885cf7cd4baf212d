using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommonControls.Cloud;
using CommonControls.Helper;
using Ion.Cloud.Service.Models;
using Ion.Tools.Results;
using Manager.AppUtility;
using Manager.Cloud;
using Manager.Database.FileSystemItem;
using Manager.Database.GUIDataHelper;
using Manager.Database.Parser;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;
using Xunit;

namespace Manager.Tests
{
    /// <summary>
    /// The cloud as the program reaches it: sign-in with the saved API key, then a project file saved through the
    /// cloud communication and read back through the cache, against the stand-in server run as a process on a free
    /// local port.
    /// </summary>
    public class CloudTests
    {
        static CloudTests()
        {
            TestApplication.Setup();
        }

        [Fact]
        public async Task Signs_in_with_the_saved_key_saves_a_project_to_the_cloud_and_opens_it_back()
        {
            string folder = Path.Combine(Path.GetTempPath(), "cloud-manager-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "data", "auth"));
            File.WriteAllText(Path.Combine(folder, "data", "auth", "keys.json"), "{ \"test-key\": \"tester\" }");
            string baseUrl = StartServer(folder, out Process server);
            string savedKey = ApplicationSettings.ApplicationSettingsPoco.CloudPwd;
            try
            {
                UseServer(baseUrl);
                ApplicationSettings.ApplicationSettingsPoco.CloudPwd = "unknown-key";
                Result refused = await CloudAgent.Start();
                ApplicationSettings.ApplicationSettingsPoco.CloudPwd = "test-key";
                Result signedIn = await CloudAgent.Restart();

                string project = ProjectFileTests.WriteProject(folder);
                Result<bool> saved = null;
                Result<(string LocalFile, IonFile CloudFile)> opened = null;
                List<IFileSystemItem> boards = null;
                WindowsFormsSynchronizationContext.AutoInstall = false;
                UiThread.Run(() =>
                {
                    using (Form form = new Form())
                    {
                        Exception error = null;
                        form.Shown += async (sender, e) =>
                        {
                            SynchronizationContext.SetSynchronizationContext(new FormContext(form));
                            try
                            {
                                CloudFileService files = new CloudFileService(CloudAgent.CloudService);
                                await files.CreateProject("Site");
                                IonProject site = (await files.GetProjects()).OfType<CloudProjectItem>().Single().Project;
                                await files.CreateFolder(site, "", "Boards");
                                saved = await new CloudCommunication().SaveAsToCloud(new CloudFileInformation("Boards", site.ProjectKey, "site.padfx", site.Name), form, project);
                                boards = await files.GetFiles(site, "Boards");
                                opened = await new CloudCommunication().OpenSelectedCloudFile(boards.OfType<CloudFileItem>().Single(), form);
                            }
                            catch (Exception exception)
                            {
                                error = exception;
                            }

                            form.Close();
                        };
                        Application.Run(form);
                        Assert.Null(error);
                    }

                    return 0;
                });

                Assert.True(refused.IsFailed);
                Assert.True(signedIn.IsSuccess);
                Assert.True(saved.IsSuccess);
                Assert.Equal(new[] { "site.padfx" }, boards.Select(item => item.Name));
                Assert.Equal("/Site/Boards/site.padfx", opened.Value.CloudFile.Path);
                Assert.StartsWith(Path.Combine(Constants.ApplicationDataFolder, "Cache"), opened.Value.LocalFile);
                Assert.Equal(File.ReadAllBytes(project), File.ReadAllBytes(opened.Value.LocalFile));
                Assert.Contains(PadfxParser.OpenPadfx(new FileInfo(opened.Value.LocalFile), true), node => node.Name == "Main board");
            }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
                ApplicationSettings.ApplicationSettingsPoco.CloudPwd = savedKey;
                Constants.Nadstandard = false;
                server.Kill();
                server.WaitForExit();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Runs the awaits' continuations on the form's thread, as the program's window thread does. (Mono's own
        /// window context sends them to the first thread that used windows in the process: in a test run another
        /// test's finished thread.)
        /// </summary>
        private sealed class FormContext : SynchronizationContext
        {
            private readonly Control control;

            public FormContext(Control control)
            {
                this.control = control;
            }

            public override void Post(SendOrPostCallback d, object state) => control.BeginInvoke(d, state);

            public override void Send(SendOrPostCallback d, object state) => control.Invoke(d, state);
        }

        /// <summary>
        /// The program's services with every cloud endpoint at the server, and the dealer's endpoints used (as the
        /// program's /nadstandard switch does).
        /// </summary>
        private static void UseServer(string baseUrl)
        {
            IConfiguration configuration = new ConfigurationBuilder()
                .AddConfiguration(Program.LoadConfiguration(AppDomain.CurrentDomain.BaseDirectory))
                .AddInMemoryCollection(new Dictionary<string, string>
                {
                    ["CloudAuth:DmsAuthEndPoint"] = baseUrl + "/auth/",
                })
                .Build();
            Constants.Nadstandard = true;
            DealerSpecificPropertiesBase.Current = new DealerSpecificProperties(Options.Create(new DealerSpecificCloudOptions
            {
                Url = baseUrl + "/",
                AuthClientId = "manager-tests",
                AuthEndpoint = baseUrl + "/auth/",
                ApiEndpoint = baseUrl + "/api/"
            }));
            TestApplication.Services = ServiceRegistration.BuildServiceProvider(configuration);
        }

        /// <summary>
        /// Starts the stand-in server (built first when it is not) over the folder's data and waits until it answers.
        /// </summary>
        internal static string StartServer(string folder, out Process server)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Suite.slnx")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }

            string project = Path.Combine(root, "stubs", "CloudServer", "CloudServer.csproj");
            string program = Path.Combine(root, "stubs", "CloudServer", "bin", "Debug", "net10.0", "CloudServer.dll");
            if (!File.Exists(program))
            {
                Process.Start(new ProcessStartInfo("dotnet", $"build \"{project}\"") { UseShellExecute = false }).WaitForExit();
            }

            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string settings = Path.Combine(folder, "cloudserver.json");
            File.WriteAllText(settings, "{ \"Port\": " + port + ", \"DataFolder\": \"data\" }");
            server = Process.Start(new ProcessStartInfo("dotnet", $"\"{program}\" \"{settings}\"") { UseShellExecute = false, WorkingDirectory = folder });

            string baseUrl = "http://127.0.0.1:" + port;
            using (HttpClient client = new HttpClient())
            {
                for (int attempt = 0; attempt < 100; attempt++)
                {
                    try
                    {
                        if (client.GetAsync(baseUrl + "/api/status").GetAwaiter().GetResult().IsSuccessStatusCode)
                        {
                            return baseUrl;
                        }
                    }
                    catch (HttpRequestException)
                    {
                    }

                    Thread.Sleep(200);
                }
            }

            server.Kill();
            throw new TimeoutException("The cloud server did not start.");
        }
    }
}
