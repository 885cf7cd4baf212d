/*
 * Drives the cloud features end to end against a local server process. The class fixture loads the
 * program's definitions and settings, writes an auth key file, starts the server and points the
 * program's services at it; on disposal it restores the saved cloud key and removes the server and
 * its folder. Tests sign in by putting a key into the application settings and restarting the
 * static cloud agent. They then run the file calls inside RunInForm, so their awaits resume on a
 * window thread the way the program's dialogs run them. StartServer is internal and also starts
 * the update server for InstrumentSequenceTests.
 */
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
using AutoSequenceEditor;
using InterLayer.BaseClasses.Regions;
using Manager.AppUtility;
using Manager.Autotests;
using Manager.Database.Autotests;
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
    public class CloudTests : IClassFixture<CloudTests.Server>
    {
        /// <summary>
        /// A static constructor runs once, before the class's first instance or static member is
        /// used.
        /// </summary>
        static CloudTests()
        {
            TestApplication.Setup();
        }

        private readonly Server server;

        public CloudTests(Server server)
        {
            this.server = server;
        }

        /// <summary>
        /// One stand-in server for the class: the program's cloud agent is one for the process.
        /// </summary>
        public sealed class Server : IDisposable
        {
            /// <summary>
            /// A fresh temp folder per fixture, holding the server's settings file, its data tree
            /// and the tests' project files; Dispose deletes it with everything inside.
            /// </summary>
            public readonly string Folder = Path.Combine(Path.GetTempPath(), "cloud-manager-tests-" + Guid.NewGuid().ToString("N"));
            private readonly Process process;
            private readonly string savedKey;

            public Server()
            {
                // The definitions and saved settings the editor needs (here, not in the class's setup: other tests
                // start the server through StartServer).
                TestApplication.Setup();
                Start.LoadDefinitions(Program.LoadConfiguration(AppDomain.CurrentDomain.BaseDirectory));
                Start.LoadSettings();
                // The instance is created and not kept.
                new AutotestDataDisplay();
                Directory.CreateDirectory(Path.Combine(Folder, "data", "auth"));
                // The key file maps the key 'test-key' to the user 'tester', and that user name
                // reappears in the server storage path the autotest test reads.
                File.WriteAllText(Path.Combine(Folder, "data", "auth", "keys.json"), "{ \"test-key\": \"tester\" }");
                // The services are pointed at the server before any sign-in, and the cloud key is
                // read afterwards so Dispose can put back whatever the settings held.
                UseServer(StartServer(Folder, out process));
                savedKey = ApplicationSettings.ApplicationSettingsPoco.CloudPwd;
            }

            public void Dispose()
            {
                ApplicationSettings.ApplicationSettingsPoco.CloudPwd = savedKey;
                // Turns off the switch UseServer turned on, so later tests in the process run with
                // it off.
                Constants.Nadstandard = false;
                // The process is killed and awaited before its folder is deleted, so the delete
                // does not run while the server is still alive.
                process.Kill();
                process.WaitForExit();
                Directory.Delete(Folder, true);
            }
        }

        private static async Task<Result> SignIn(string key)
        {
            // The key is written to the settings before the agent starts, and Restart's result is
            // returned, so callers read sign-in success or failure from it.
            ApplicationSettings.ApplicationSettingsPoco.CloudPwd = key;
            await CloudAgent.Start();
            return await CloudAgent.Restart();
        }

        /// <summary>
        /// Runs the action on a window thread with a form shown, as the program's dialogs run the cloud calls.
        /// </summary>
        private static void RunInForm(Func<Form, Task> action)
        {
            // With AutoInstall off, creating the form does not install a WinForms context in place
            // of FormContext; the finally block turns it back on even when the run throws.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            try
            {
                UiThread.Run(() =>
                {
                    using (Form form = new Form())
                    {
                        Exception error = null;
                        // The action starts only once the form is shown, so the form has a window
                        // handle for FormContext's BeginInvoke and Invoke calls.
                        form.Shown += async (sender, e) =>
                        {
                            SynchronizationContext.SetSynchronizationContext(new FormContext(form));
                            try
                            {
                                await action(form);
                            }
                            catch (Exception exception)
                            {
                                // An exception cannot escape an async void handler to the test, so
                                // it is kept and asserted after the message loop ends.
                                error = exception;
                            }

                            // Closing the form ends Application.Run, which lets the outer call
                            // return and the error check run.
                            form.Close();
                        };
                        Application.Run(form);
                        Assert.Null(error);
                    }

                    return 0;
                });
            }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
            }
        }

        [Fact]
        public async Task Signs_in_with_the_saved_key_saves_a_project_to_the_cloud_and_opens_it_back()
        {
            // The unknown key is tried first, so the valid key must still sign in after a refused
            // attempt.
            Result refused = await SignIn("unknown-key");
            Result signedIn = await SignIn("test-key");

            string project = ProjectFileTests.WriteProject(server.Folder);
            Result<bool> saved = null;
            Result<(string LocalFile, IonFile CloudFile)> opened = null;
            List<IFileSystemItem> boards = null;
            RunInForm(async form =>
            {
                CloudFileService files = new CloudFileService(CloudAgent.CloudService);
                await files.CreateProject("Site");
                // CreateProject's result is not used; the project is found again by name in the
                // project list to get its key.
                IonProject site = (await files.GetProjects()).OfType<CloudProjectItem>().Single(item => item.Project.Name == "Site").Project;
                await files.CreateFolder(site, "", "Boards");
                // The results are kept in outer variables and asserted only after RunInForm
                // returns, outside the window thread.
                saved = await new CloudCommunication().SaveAsToCloud(new CloudFileInformation("Boards", site.ProjectKey, "site.padfx", site.Name), form, project);
                boards = await files.GetFiles(site, "Boards");
                opened = await new CloudCommunication().OpenSelectedCloudFile(boards.OfType<CloudFileItem>().Single(), form);
            });

            Assert.True(refused.IsFailed);
            Assert.True(signedIn.IsSuccess);
            Assert.True(saved.IsSuccess);
            Assert.Equal(new[] { "site.padfx" }, boards.Select(item => item.Name));
            Assert.Equal("/Site/Boards/site.padfx", opened.Value.CloudFile.Path);
            // The opened file must be a copy inside the application's cache folder, with the same
            // bytes as the file uploaded.
            Assert.StartsWith(Path.Combine(Constants.ApplicationDataFolder, "Cache"), opened.Value.LocalFile);
            Assert.Equal(File.ReadAllBytes(project), File.ReadAllBytes(opened.Value.LocalFile));
            // Parsing the cached copy confirms it opens as a project containing a node named 'Main
            // board'.
            Assert.Contains(PadfxParser.OpenPadfx(new FileInfo(opened.Value.LocalFile), true), node => node.Name == "Main board");
        }

        [Fact]
        public async Task An_autotest_opened_from_the_cloud_in_the_editor_is_saved_back_to_it()
        {
            Assert.True((await SignIn("test-key")).IsSuccess);
            // CreateNew adds 'Sequence 1' to the template, giving it the single autotest item that
            // the editor later changes.
            var template = new AutotestTemplate(new SimpleRegion(1000, 1));
            Autotest.CreateNew(template, "Sequence 1");
            string path = Path.Combine(server.Folder, "check" + Constants.AUTOTEST_ZIP_FILE_EXTENSION);
            template.Save(path);

            IFileSystemItem saved = null;
            RunInForm(async form =>
            {
                CloudFileService files = new CloudFileService(CloudAgent.CloudService);
                await files.CreateProject("Autotests");
                IonProject project = (await files.GetProjects()).OfType<CloudProjectItem>().Single(item => item.Project.Name == "Autotests").Project;
                await new CloudCommunication().SaveAsToCloud(new CloudFileInformation("", project.ProjectKey, "check.atmpx", project.Name), form, path);
                // The document as the editor's "Open from cloud" makes it: the cloud file through the cache, then its form.
                var item = (await files.GetFiles(project, "")).OfType<CloudFileItem>().Single();
                var opened = await new CloudCommunication().OpenSelectedCloudFile(item, form);
                // The form gets the Cloud storage type and file information built from the listed
                // item, so pressing Save is expected to upload the file.
                var document = new AutotestForm(opened.Value.LocalFile, DataStorageType.Cloud, new CloudFileInformation(item), false, false);
                document.Show();
                // The template is changed through the form itself, so the save writes the edited
                // item.
                document.GetAutotestTemplate().AutotestItems[0].Description = "Edited in the editor";
                ((ToolStrip)document.Controls.Find("toolStrip", true)[0]).Items["bbiSave"].PerformClick();
                // The save completes in the background, so the listing is polled every 200 ms, up
                // to 50 times (about 10 seconds), until the file reports version 2.
                for (int attempt = 0; attempt < 50 && (saved as CloudFileItem)?.IonFile.Version != 2; attempt++)
                {
                    await Task.Delay(200);
                    saved = (await files.GetFiles(project, "")).Single();
                }

                document.Close();
            });

            Assert.Equal(2, ((CloudFileItem)saved).IonFile.Version);
            // Files are kept under data/cloud/<user>/projects/<project> in the server folder,
            // where 'tester' is the user the key file maps to.
            string stored = Path.Combine(server.Folder, "data", "cloud", "tester", "projects", "Autotests", "check.atmpx");
            Assert.Equal("Edited in the editor", Assert.Single(new AutotestTemplate(stored).AutotestItems).Description);
        }

        [Fact]
        public void A_handler_of_the_cloud_activity_log_may_wait_for_another_thread_that_reads_the_log()
        {
            // As the editor's handler waits for its window thread, which reads the log's tool tip.
            var log = new CommonControls.Forms.WinExplorer.CloudActivityLog();
            bool answered = false;
            // The handler blocks for up to 5 seconds while another thread reads ToolTip; answered
            // stays false if that read could not finish while the handler waited.
            log.ListChanged += (sender, e) => answered = Task.Run(() => log.ToolTip).Wait(TimeSpan.FromSeconds(5));

            // A Downloading status for a fixed cached file is published to make the log change.
            RenleMex.Events.Event.Publish(new RenleMex.Events.FileStatusChanged(null, new LoggedFile(), RenleMex.FileStatus.Downloading));

            Assert.True(answered);
        }

        /// <summary>
        /// A fixed cached file whose cloud version is ahead of its local one; only its values are
        /// needed for the published event.
        /// </summary>
        private sealed class LoggedFile : RenleMex.ICachedFile
        {
            public string Fullname => "Autotests/logged.atmpx";
            public string Filename => "logged.atmpx";
            public string ProjectKey => "Autotests";
            public int Version => 1;
            public int CloudVersion => 2;
            public DateTime? LastModifiedAt => null;
            public DateTime? LastSyncStartAt => null;
            public long FileSize => 0;
            public string Hash => "";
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

            /// <summary>
            /// Post queues the callback on the control's thread and returns, while Send blocks
            /// until it has run there.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) => control.BeginInvoke(d, state);

            public override void Send(SendOrPostCallback d, object state) => control.Invoke(d, state);
        }

        /// <summary>
        /// The program's services with every cloud endpoint at the server, and the dealer's endpoints used (as the
        /// program's /nadstandard switch does).
        /// </summary>
        private static void UseServer(string baseUrl)
        {
            // The program's own configuration with one key overridden, so the auth endpoint is the
            // server's /auth/ path.
            IConfiguration configuration = new ConfigurationBuilder()
                .AddConfiguration(Program.LoadConfiguration(AppDomain.CurrentDomain.BaseDirectory))
                .AddInMemoryCollection(new Dictionary<string, string>
                {
                    ["CloudAuth:DmsAuthEndPoint"] = baseUrl + "/auth/",
                })
                .Build();
            Constants.Nadstandard = true;
            // Every dealer cloud endpoint is built from the same base URL, so auth and API calls
            // all reach the local server.
            DealerSpecificPropertiesBase.Current = new DealerSpecificProperties(Options.Create(new DealerSpecificCloudOptions
            {
                Url = baseUrl + "/",
                AuthClientId = "manager-tests",
                AuthEndpoint = baseUrl + "/auth/",
                ApiEndpoint = baseUrl + "/api/"
            }));
            // The services are rebuilt from the changed configuration, so those built after this
            // see the server URLs.
            TestApplication.Services = ServiceRegistration.BuildServiceProvider(configuration);
        }

        /// <summary>
        /// Starts the stand-in server (built first when it is not) over the folder's data and waits until it answers.
        /// </summary>
        internal static string StartServer(string folder, out Process server)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the test output folder one directory at a time until it reaches the one
            // holding Suite.slnx.
            while (!File.Exists(Path.Combine(root, "Suite.slnx")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }

            string project = Path.Combine(root, "stubs", "CloudServer", "CloudServer.csproj");
            string program = Path.Combine(root, "stubs", "CloudServer", "bin", "Debug", "net10.0", "CloudServer.dll");
            if (!File.Exists(program))
            {
                // Built on demand and waited for, so the start below finds the compiled program.
                Process.Start(new ProcessStartInfo("dotnet", $"build \"{project}\"") { UseShellExecute = false }).WaitForExit();
            }

            // Port 0 lets the system pick a free port; the listener is stopped at once so the
            // server can bind that port itself.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string settings = Path.Combine(folder, "cloudserver.json");
            // DataFolder is relative, so with WorkingDirectory set to the folder the server data
            // lands in folder/data, where the fixture wrote the auth keys.
            File.WriteAllText(settings, "{ \"Port\": " + port + ", \"DataFolder\": \"data\" }");
            server = Process.Start(new ProcessStartInfo("dotnet", $"\"{program}\" \"{settings}\"") { UseShellExecute = false, WorkingDirectory = folder });

            string baseUrl = "http://127.0.0.1:" + port;
            using (HttpClient client = new HttpClient())
            {
                // Polls the status endpoint up to 100 times at 200 ms, about 20 seconds; refused
                // connections during startup throw HttpRequestException and are ignored.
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

            // On timeout the process is killed before throwing, so a half-started server is not
            // left running.
            server.Kill();
            throw new TimeoutException("The cloud server did not start.");
        }
    }
}
