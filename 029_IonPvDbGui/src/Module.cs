/*
 * Registers the explorer's services with Autofac. The settings, event aggregator, pipe data,
 * Agent, alert subscription and module cache are single instances shared across scopes. The file,
 * validation, save, JSON and module-factory services get a new instance on every resolve.
 */
using Autofac;
using Autofac.Features.AttributeFilters;
using Ion.PvDb.PanelsIo;
using Ion.PvDb.PanelsIo.Models.Db;
using Ion.PvDbGui.Core.DbLogic;
using Ion.PvDbGui.Core.Interfaces;
using Ion.PvDbGui.Core.Interop;
using Ion.PvDbGui.Core.Models;
using Ion.PvDbGui.Core.Models.Interfaces;
using Ion.PvDbGui.Core.Mvvc.ViewModels.Base;
using Ion.PvDbGui.Core.Services;
using Ion.PvDbGui.Core.Mvvc.Helpers;
using Ion.Tools.Common;
using Ion.Tools.Reactive;
using System.Windows;
using System.Windows.Threading;
using Ion.Tools.IonLogger.Config;
using Ion.Tools.IonLogger;
using Ion.PvDbGui.Factory;

namespace Ion.PvDbGui
{
    internal class Module : Autofac.Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            base.Load(builder);

            // Application.Current is read each time the Dispatcher is resolved, so resolving it
            // before the application exists fails.
            builder.Register(_ => Application.Current.Dispatcher)
                .AsSelf();

            builder.RegisterType<EventAggregator>()
                .As<IEventAggregator>()
                .SingleInstance();

            builder.RegisterType<CoreSettingsFactory>()
                .As<ICoreSettings>()
                .SingleInstance();

            builder.RegisterType<DbSettings>()
                .As<IDbSettings>()
                .SingleInstance();
            
            // Every type in the view-model assembly whose name ends in ViewModel is registered as
            // itself and shared; attribute filtering lets constructor parameters pick keyed
            // services by attribute.
            builder.RegisterAssemblyTypes(typeof(ViewModelBase).Assembly)
                .Where(type => type.Name.EndsWith("ViewModel"))
                .AsSelf()
                .SingleInstance()
                .WithAttributeFiltering();

            builder.RegisterType<PvModuleService>()
                .As<IPvModuleService>();

            builder.RegisterType<PvDbModuleCache>().AsSelf()
                .SingleInstance();

            // This registration serves plain IFileService requests.
            builder.RegisterType<FileService>()
                .As<IFileService>();
            
            builder.RegisterType<PvIoModuleValidationService>()
                .As<IPvIoModuleValidationService>();

            // The same FileService is also keyed by its Name, and a temporary instance is
            // constructed here during Load just to read that key.
            builder.RegisterType<FileService>()
                .Keyed<IFileService>(new FileService().Name);
            
            builder.RegisterType<PvModulePrivateSaveService>()
                .As<IPvModulePrivateSaveService>();

            builder.RegisterType<JsonPvModuleService>()
                .As<IJsonPvModuleService>();

            builder.RegisterType<Agent>().AsSelf()
                .SingleInstance();
            
            // Registered only as its own type, with no interface.
            builder.RegisterType<AlertBoxSubscription>().SingleInstance();

            builder.RegisterType<PvModuleFactory>()
                .As<IPvModuleFactory>();
            
            builder.RegisterType<PipeData>()
                .As<IPipeData>()
                .SingleInstance();

            // The logger is built right away while Load runs, not on first resolve.
            builder.RegisterInstance(RegisterLogger())
                .As<IIonLogger>()
                .SingleInstance();
        }

        /// <summary>
        /// Starts from the default production configuration named PvDbExplorer and adds a text-file
        /// target and a compact-JSON file target.
        /// </summary>
        private static Tools.IonLogger.IIonLogger RegisterLogger()
        {
            var config = IonLoggerConfig.CreateDefaultProductionConfig("PvDbExplorer");
            config.AddTargets(new[] { IonLoggerConfig.CreateTxtFileTarget(),
                IonLoggerConfig.CreateCompactJsonFileTarget() });

            var returnValue = Tools.IonLogger.Logger.Create(config);

            return returnValue;
        }
    }
}
