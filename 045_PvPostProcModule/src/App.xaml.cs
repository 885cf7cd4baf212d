/*
 * Starts the post-processing program in a fixed order. The Autofac container is built first,
 * because every later step resolves its services from it. App_Startup then parses and applies the
 * arguments, sets both thread cultures, points the interlayer SDK at its definitions, loads the
 * measurement and initialises the view model. Only then does it resolve and show the main window.
 * Each step runs only when the one before succeeded.
 */
using System.Globalization;
using System.Windows;
using Autofac;
using Autofac.Features.AttributeFilters;
using Autofac.Features.ResolveAnything;
using InterLayer.DdrLoaderAsync;
using InterLayer.InterLayer;
using Ion.Sdk.Ddr;
using Ion.Tools.Common;
using Ion.Tools.IonLogger;
using Ion.Tools.IonLogger.Config;
using Ion.Tools.Reactive;
using Ion.Tools.WPF;
using PvPostProcModule.ArgParser;
using PvPostProcModule.Factory;
using PvPostProcModule.Interfaces.ArgParser;
using PvPostProcModule.Interfaces.Criterion;
using PvPostProcModule.Interfaces.PadfxHandling;
using PvPostProcModule.Interfaces.Settings;
using PvPostProcModule.Mvvc.Helper;
using PvPostProcModule.Mvvc.ViewModels;
using PvPostProcModule.Mvvc.Views.Windows;
using PvPostProcModule.PipeConnection;
using PvPostProcModule.Services.ServiceCriterion;
using PvPostProcModule.Translations;
using static PvPostProcModule.Mvvc.Enums.Enums;

namespace PvPostProcModule;

/// <summary>
/// Start of the post-processing program: parses the 21 arguments ("load -f file.padfx -sIUCurve ... -cName
/// culture"), applies them, loads the measurement, initialises the main view model and shows the main window.
/// Exit codes: -1 arguments not valid, -2 measurement not loaded, -3 view model not initialised.
/// </summary>
public partial class App : Application
{
    /// <summary>
    /// Set once at startup and null! until then, so reading it before App_Startup gives null.
    /// </summary>
    internal static IContainer Container { get; private set; } = null!;

    /// <summary>
    /// An async void event handler has no caller that awaits it, so the catch below is the only
    /// handler for failures inside the try.
    /// </summary>
    private async void App_Startup(object sender, StartupEventArgs e)
    {
        Container = BuildContainer();
        // Resolved outside the try, so a failure while building the container or the logger is not
        // caught here.
        var logger = Container.Resolve<IIonLogger>();
        logger.Information("PvPostProcModule starting");

        try
        {
            var entryData = Container.Resolve<IArgParser>().Parse(e.Args);
            if (entryData is null)
            {
                HelperClass.ShowCustomMessageBox(Translation.MessageBox_MissingFile, CustomMessageBoxType.Ok);
                Shutdown(-1);
                return;
            }

            Container.Resolve<IConfiguration>().ApplyConfiguration(entryData);
            // CultureName must be a culture name .NET knows; otherwise CultureInfo throws and the
            // catch exits with -1.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(entryData.CultureName);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(entryData.CultureName);

            // The SDK resolves the unit prefixes of the file's values from the data definitions shipped beside the program.
            AppConfigInstance.XmlAppConfig.BaseStructuresFolder = System.IO.Path.Combine(AppContext.BaseDirectory, "InterLayerData", "Definitions");
            IntLayer.LoadFromXml();
            // Sets the process-wide asynchronous data provider to the interlayer cache instance
            // before the measurement is loaded.
            DataProviderAsync.Default = InterLayerDataCacheProviderAsync.Instance;

            var padfx = await Container.Resolve<IPadfxLoader>().LoadAsync(entryData);
            if (padfx.IsFailed)
            {
                // Shows the first error's message when there is one, and a generic text otherwise.
                HelperClass.ShowCustomMessageBox(padfx.Errors.FirstOrDefault()?.Message ?? Translation.MessageBox_FileIsNotLoaded, CustomMessageBoxType.Ok);
                Shutdown(-2);
                return;
            }

            var viewModel = Container.Resolve<PvPostProcViewModel>();
            // The view model is registered as a single instance, so later resolves return this
            // same initialised object.
            var initialized = viewModel.Initialize(padfx.Value, Container.Resolve<IManageCriterionService>());
            if (initialized.IsFailed)
            {
                HelperClass.ShowCustomMessageBox(initialized.Errors.FirstOrDefault()?.Message ?? Translation.MessageBox_LoadingMeasurementError, CustomMessageBoxType.Ok);
                Shutdown(-3);
                return;
            }

            // PostProcView is not a single instance, so each resolve builds a new window.
            // Attribute filtering lets its constructor pick keyed services.
            MainWindow = Container.Resolve<PostProcView>();
            MainWindow.Show();
        }
        catch (Exception ex)
        {
            logger.Error($"PvPostProcModule closing with message: {ex}");
            HelperClass.ShowCustomMessageBox(Translation.MessageBox_LoadingMeasurementError, CustomMessageBoxType.Ok);
            Shutdown(-1);
        }
    }

    private static IContainer BuildContainer()
    {
        var builder = new ContainerBuilder();

        builder.RegisterModule<Ion.Tools.WPF.Module>();
        // One aggregator shared by the whole process.
        builder.RegisterType<EventAggregator>().As<IEventAggregator>().SingleInstance();
        // The view channel of ViewContainer.EventHub; this program has one view.
        builder.RegisterType<EventAggregator.Scoped>().Keyed<IEventAggregator>(typeof(ViewContainer)).SingleInstance();

        // The parser, configuration and loader have no SingleInstance, so each resolve gives a new
        // object.
        builder.RegisterType<ArgParser.ArgParser>().As<IArgParser>();
        builder.RegisterType<Configuration>().As<IConfiguration>();
        // CoreSettingsFactory itself is what resolving ICoreSettings returns.
        builder.RegisterType<CoreSettingsFactory>().As<ICoreSettings>().SingleInstance();
        builder.RegisterType<DbSettings>().As<IDbSettings>().SingleInstance();
        builder.RegisterType<PadfxLoader>().As<IPadfxLoader>();
        // The calculation and .padfx services (ManageCriterionService, PadfxHandler) by their interfaces.
        builder.RegisterAssemblyTypes(typeof(ManageCriterionService).Assembly)
            .Where(type => type.GetInterfaces().Any(i => i.Namespace?.StartsWith("PvPostProcModule.Interfaces") == true))
            .AsImplementedInterfaces();

        // Built by a lambda and kept as one instance for the process.
        builder.Register(_ => new NamedPipeClientInternal()).AsSelf().SingleInstance();
        builder.RegisterType<PvDbProcessManager>().As<IPvDbProcessManager>().SingleInstance();
        builder.RegisterType<PvPostProcViewModel>().AsSelf().SingleInstance();
        builder.RegisterType<PostProcView>().AsSelf().WithAttributeFiltering();

        // The logger is created once while the container is built and is registered as that
        // instance.
        builder.RegisterInstance(CreateLogger()).As<IIonLogger>().SingleInstance();
        // Any concrete type not registered above can still be resolved, with its constructor
        // dependencies taken from the container.
        builder.RegisterSource(new AnyConcreteTypeNotAlreadyRegisteredSource());

        return builder.Build();
    }

    private static IIonLogger CreateLogger()
    {
        var config = IonLoggerConfig.CreateDefaultProductionConfig("PvPostProcModule");
        // Adds a text file target and a compact JSON file target to the default production
        // configuration.
        config.AddTargets(new[] { IonLoggerConfig.CreateTxtFileTarget(), IonLoggerConfig.CreateCompactJsonFileTarget() });
        return Logger.Create(config);
    }
}
