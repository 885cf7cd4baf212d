using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonControls.Helper;
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;
using DevExpress.XtraSplashScreen;
using InterLayer.InterLayer;
using Ion.Tools.IonLogger;
using Manager.AppUtility;
using Manager.Cloud;
using Manager.Main.Rss;
using Manager.Util;
using Manager.WindowsComponents;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;

namespace Manager
{
    public static class Program
    {
        public const string SettingsFileName = "appsettings.json";

        /// <summary>
        /// The manager's start: command line, settings file and services, dealer profile, definitions and language,
        /// saved settings and scope, then the main window.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // This must be called before any window is created.
            Application.SetCompatibleTextRenderingDefault(false);

            InputArguments inputArguments = InputArgumentsParser.Parse(args);
            // The flag is set before anything else reads Constants.
            Constants.Nadstandard = inputArguments.IsNadstandard;

            IConfiguration configuration = LoadConfiguration(AppDomain.CurrentDomain.BaseDirectory);
            string applicationDataFolder = configuration["Manager:ApplicationDataFolder"];
            // The data folder changes only when the setting is present and not empty; otherwise
            // the default in Constants stays.
            if (!string.IsNullOrEmpty(applicationDataFolder))
            {
                Constants.ApplicationDataFolder = applicationDataFolder;
            }

            // The provider outlives the whole run. The finally block flushes the logger before the
            // provider is disposed.
            using (ServiceProvider serviceProvider = ServiceRegistration.BuildServiceProvider(configuration))
            {
                IIonLogger logger = serviceProvider.GetRequiredService<IIonLogger>();
                try
                {
                    // This must be set first: the log line below and the main window title both
                    // read it.
                    ApplicationInfoBase.Current = new ApplicationInfo(configuration, serviceProvider);
                    logger.Information("{AppName} starting, arguments: {Arguments}", ApplicationInfoBase.Current.AppName, string.Join(" ", args));
                    // Parse has filled Unknown by now. These arguments are only logged and never
                    // stop the start.
                    foreach (string unknown in InputArgumentsParser.Unknown)
                    {
                        MLogger.WriteError($"Unknown command-line argument ignored: {unknown}");
                    }

                    // The dealer profile must exist before the skin is set and before MainForm
                    // reads it.
                    DealerSpecificPropertiesBase.Current = new DealerSpecificProperties(serviceProvider.GetRequiredService<IOptions<DealerSpecificCloudOptions>>());
                    BonusSkins.Register();
                    UserLookAndFeel.Default.SetSkinStyle(DealerSpecificPropertiesBase.Current.DefaultSetSkinStyle);

                    SplashScreenManager.ShowForm(typeof(CustomSplashScreen));
                    Start.LoadDefinitions(configuration);
                    // This returns false when the definitions hold no texts for the user-interface
                    // culture.
                    if (!InterlayerUtils.SetInterlayerLanguage(CultureInfo.CurrentUICulture))
                    {
                        // The definitions have no texts in the user-interface language: English.
                        InterlayerUtils.SetInterlayerLanguage(new CultureInfo("en"));
                    }

                    Start.LoadSettings();
                    logger.Information("Definitions {Version} and settings loaded, language {Language}, scope {Region}/{ChildMask}", IntLayer.DatabaseVersion, Constants.CurrentLanguage?.Name, Constants.CurrentRegion?.Id, Constants.CurrentRegion?.ChildMaskValue);

                    // Sign-in with the saved API key, then the cloud cache and its sync agent; done in the background.
                    CloudAgent.Start().ContinueWith(task =>
                    {
                        // The task is not awaited, so the window opens without waiting for it. A
                        // failure is only logged.
                        if (task.Result.IsFailed)
                        {
                            logger.Warning("Cloud not started: {Reasons}", string.Join("; ", task.Result.Errors.Select(error => error.Message)));
                        }
                    });

                    MainForm mainForm = new MainForm();
                    // The splash closes when the window first shows; the catch block closes it on
                    // a failed start.
                    mainForm.Shown += (sender, e) => SplashScreenManager.CloseForm(false);
                    // Marketing links and news, read in the background once the window shows; its home page shows them.
                    RssManager rssManager = new RssManager();
                    mainForm.ShowNews(rssManager);
                    // News is fetched only once the window shows, and the handlers are already
                    // attached.
                    mainForm.Shown += (sender, e) => rssManager.Start();
                    // The extension check ignores case. Any other named file is opened as a
                    // project.
                    if (inputArguments.FileName != null && inputArguments.FileName.EndsWith(Constants.AUTOTEST_ZIP_FILE_EXTENSION, StringComparison.OrdinalIgnoreCase))
                    {
                        // Opening is put off until the main window shows, so the new window has a
                        // visible owner.
                        mainForm.Shown += (sender, e) => mainForm.OpenAutotestEditor(inputArguments.FileName);
                    }
                    else if (inputArguments.FileName != null)
                    {
                        mainForm.Shown += (sender, e) => mainForm.OpenProject(inputArguments.FileName);
                    }

                    Application.Run(mainForm);
                    logger.Information("{AppName} closed", ApplicationInfoBase.Current.AppName);
                }
                catch (Exception exception)
                {
                    logger.Fatal(exception, "Start failed");
                    SplashScreenManager.CloseForm(false);
                    // The user sees only the message; the full exception goes to the log.
                    Prompt.ShowMessageBoxError(exception.Message);
                }
                finally
                {
                    logger.FlushAndClose();
                }
            }
        }

        public static IConfiguration LoadConfiguration(string folder)
        {
            // Because the file is not optional, Build throws when appsettings.json is missing from
            // the folder.
            return new ConfigurationBuilder()
                .SetBasePath(folder)
                .AddJsonFile(SettingsFileName, optional: false)
                .Build();
        }
    }
}
