/*
 * Starts the WPF application by building an Autofac container, checking the four or five
 * command-line arguments and storing the database paths, culture and launch mode in singleton
 * settings before the main view is shown. Each failed check logs the problem, shows a translated
 * message box and ends the process with its own exit code from -1 to -5. The container is kept in
 * a static property so that other code, including the command-failure handler, can open lifetime
 * scopes from it. BuildContainer must therefore run before any scope is begun. A fifth argument
 * switches the app to pipe mode, and the Agent is then started before the view.
 */
using Autofac;
using Autofac.Features.ResolveAnything;
using Ion.PvDbGui;
using Ion.PvDbGui.Core.Models;
using Ion.PvDbGui.Core.Models.Interfaces;
using Ion.PvDbGui.Core.Mvvc.Enums;
using Ion.PvDbGui.Core.Mvvc.Helpers;
using Ion.PvDbGui.Core.Mvvc.ViewModels;
using Ion.PvDbGui.Core.Mvvc.Views;
using Ion.PvDbGui.Core.Interop;
using Ion.PvDbGui.Core.Translations;
using Ion.Tools.Common;
using Ion.Tools.WPF;
using Serilog;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows;

using Encoding = System.Text.Encoding;

namespace Ion.PvDbGui
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Named after the App namespace, or given an empty name if that is null; Log writes its
        /// error events here.
        /// </summary>
        private static readonly TraceSource TraceSource = new TraceSource(typeof(App).Namespace ?? string.Empty);

        /// <summary>
        /// Set only by BuildContainer; the null! initializer silences the nullable warning, so any
        /// read before BuildContainer runs gets null.
        /// </summary>
        internal static IContainer Container { get; private set; } = null!;

        private void App_Startup(object sender, StartupEventArgs e)
        {
            // Makes WPF elements format bound values such as dates and numbers with the current
            // culture instead of the default en-US; it must run before any element is created.
            FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement), new FrameworkPropertyMetadata(System.Windows.Markup.XmlLanguage.GetLanguage(System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag)));

            BuildContainer();
            InitApp();

            // Disposed when App_Startup returns; services registered as SingleInstance belong to
            // the container and outlive this scope.
            using var rootScope = BeginLifetimeScope();

            var log = rootScope.Resolve<Tools.IonLogger.IIonLogger>();

            log.Information("PvDbExplorer Starting");

            try
            {
                var argFull = string.Join(" ", e.Args);

                // Environment.Exit ends the process here, so fewer than four arguments never reach
                // the checks below.
                if (e.Args.Length < 4)
                {
                    log.Error("Arguments out of range:" + argFull);
                    log.Information("PvDbExplorer Closing");
                    HelperClass.ShowCustomMessageBox(Translation.MessasgeBox_NotEnoughInputs, Enums.CustomMessageBoxType.Ok);
                    Environment.Exit(-3);
                }
                // Only four or five arguments get past this point, so six arguments exit with -4.
                if (e.Args.Length != 5 && e.Args.Length != 4)
                {
                    log.Error("Arguments out of range:" + argFull);
                    log.Information("PvDbExplorer Closing");
                    HelperClass.ShowCustomMessageBox(Translation.TooMuchInputs, Enums.CustomMessageBoxType.Ok);
                    Environment.Exit(-4);
                }

                // Args[1] is a path relative to the roaming AppData folder, with forward slashes
                // turned into backslashes, and Private.db is appended without a separator; for
                // example, a/b/ becomes AppData\Roaming\a\b\Private.db.
                var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), e.Args[1].Replace("/", "\\")) + "Private.db";

                var directory = Path.GetDirectoryName(file);

                // The folder is created up front so the private database file can be created
                // inside it later.
                if (!Directory.Exists(directory))
                    Directory.CreateDirectory(directory!);

                var dbSettings = rootScope.Resolve<Ion.PvDb.PanelsIo.Models.Db.IDbSettings>();

                // Args[0] and Args[2] describe the public database, Args[3] is the culture name
                // and Args[4] is the optional pipe number.
                dbSettings.SetPublicDbValues(e.Args[0], e.Args[2]);
                dbSettings.SetPrivateDbValues(file);

                var coreSettings = rootScope.Resolve<ICoreSettings>();

                coreSettings.SetCultureInfo(e.Args[3]);

                if (e.Args.Length == 5)
                {
                    var pipeData = rootScope.Resolve<IPipeData>();
                    coreSettings.SetProgramMode(Enums.LaunchMode.PipeMode);
                    pipeData.SetPipeNumber(e.Args[4]);
                }
                else
                    coreSettings.SetProgramMode(Enums.LaunchMode.Standalone);


                // A null file name means the settings could not parse the public database
                // arguments, and the process exits with -5.
                var pTest = dbSettings.GetPublicDbInfo()?.FileName;
                if (pTest == null)
                {
                    log.Error("Public database path parsing error: {argFull}", argFull);
                    HelperClass.ShowCustomMessageBox(Translation.MessageBox_PublicDbParsingError, Enums.CustomMessageBoxType.Ok);
                    Environment.Exit(-5);
                }

                // The public database must already exist; if it doesn't, the process exits with -2
                // and the message shows the full path.
                var filePdb = new FileInfo(pTest);
                if (!filePdb.Exists)
                {
                    log.Error("Public database on path {pth} does not exist!", filePdb.FullName);
                    HelperClass.ShowCustomMessageBox(Translation.MessageBox_PublicDbDoesntExists + " " + filePdb.FullName, Enums.CustomMessageBoxType.Ok);
                    Environment.Exit(-2);
                }

                // Agent is registered as a single instance, and it is started only in pipe mode.
                if (coreSettings.GetProgramMode() == Enums.LaunchMode.PipeMode)
                {
                    var agent = rootScope.Resolve<Agent>();
                    ((IStartable)agent).Start();
                }

                var dbView = rootScope.Resolve<PvDbView>();
                dbView.Show();
            }
            catch (Exception ex)
            {
                // Any exception thrown during startup is logged in full, then the process shows a
                // generic message and exits with -1.
                log.Error($"PvDbExplorer Closing with message: {ex}");

                HelperClass.ShowCustomMessageBox(
                    Translation.MessageBox_ErrorWhenOpeningPvDatabaseExplorer, Enums.CustomMessageBoxType.Ok);

                Environment.Exit(-1);
            }
        }

        /// <summary>
        /// The caller owns the returned scope and must dispose it.
        /// </summary>
        internal static ILifetimeScope BeginLifetimeScope()
        {
            return Container.BeginLifetimeScope();
        }

        /// <summary>
        /// Writes the message, only the first inner exception's message and the stack trace as one
        /// error event, then flushes so the event is written at once.
        /// </summary>
        internal static void Log(Exception ex)
        {
            var sb = new StringBuilder();

            sb.AppendLine(ex.Message);

            if (ex.InnerException != null)
            {
                sb.AppendLine("-<InnerException>-");
                sb.AppendLine(ex.InnerException.Message);
            }

            sb.AppendLine("-<StackTrace>-");
            sb.AppendLine(ex.StackTrace);

            TraceSource.TraceEvent(TraceEventType.Error, 0, sb.ToString());
            TraceSource.Flush();
        }

        /// <summary>
        /// Registers the Application instance, the WPF tools module and this app's Module, in that
        /// order. The final source resolves any unregistered concrete type, such as PvDbView or
        /// Agent, on demand.
        /// </summary>
        private static void BuildContainer()
        {
            var builder = new ContainerBuilder();

            builder.RegisterInstance(Current)
                .As<Application>();

            builder.RegisterModule<Ion.Tools.WPF.Module>();

            builder.RegisterModule<Module>();

            builder.RegisterSource(new AnyConcreteTypeNotAlreadyRegisteredSource());

            Container = builder.Build();
        }

        private static void InitApp()
        {
            // Hooks the static failure event once at startup so that failed commands are sent to
            // the exception handler.
            Tools.Common.Command.ExecutionFailed += Command_ExecutionFailed;
        }

        private static void Command_ExecutionFailed(object? sender, Exception e)
        {
            // Each failure gets its own short-lived scope; ResolveOptional yields null when no
            // IExceptionHandler is registered, and the exception is then dropped.
            using var scope = BeginLifetimeScope();

            var exceptionHandler = scope.ResolveOptional<IExceptionHandler>();

            exceptionHandler?.Handle(e);
        }
    }
}
