/*
 * Registers views with Autofac keyed by their view-info object, so a view resolves as IAppView
 * with that object as its key. One method registers a single view type that the caller names. The
 * other scans loaded assemblies for IAppView types that expose a public static ViewInfo field.
 */
namespace Ion.Tools.WPF
{
    using Autofac;
    using Autofac.Builder;
    using Autofac.Features.AttributeFilters;
    using System;
    using System.Linq;
    using System.Reflection;

    public static class ViewInfoExtensions
    {
        /// <summary>
        /// AppViewInfo and FileLoaderViewInfo instances are also registered under that type, so
        /// they can be injected directly. The returned builder lets the caller add further
        /// registration options.
        /// </summary>
        public static IRegistrationBuilder<TView, ConcreteReflectionActivatorData, SingleRegistrationStyle> Register<TView>(this ContainerBuilder builder, IViewInfo viewInfo)
        {
            if (viewInfo is AppViewInfo)
            {
                builder.RegisterInstance(viewInfo).As<AppViewInfo>();
            }

            if (viewInfo is FileLoaderViewInfo)
            {
                builder.RegisterInstance(viewInfo).As<FileLoaderViewInfo>();
            }

            return builder.RegisterType<TView>()
                .Keyed<IAppView>(viewInfo);
        }

        public static void RegisterViews<TViewInfo>(this ContainerBuilder builder, Func<TViewInfo, bool>? filter = null)
            where TViewInfo : IViewInfo
        {
            var vt = typeof(IAppView);

            // Only assemblies already loaded when this runs are scanned.
            var viewTypes = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(c => c.GetTypes())
                .Where(vt.IsAssignableFrom);

            filter ??= _ => true;
            foreach (var type in viewTypes)
            {
                var field = type.GetField("ViewInfo", BindingFlags.Public | BindingFlags.Static);
                var viewInfo = field?.GetValue(null) as IViewInfo;
                // Types whose static ViewInfo is missing, null, not a TViewInfo or rejected by the
                // filter are skipped. Each match adds its own TViewInfo instance, so resolving a
                // collection of TViewInfo yields one entry per view.
                if (viewInfo is TViewInfo item && filter(item))
                {
                    builder.RegisterInstance(viewInfo).As<TViewInfo>();
                    builder.RegisterType(type)
                        .Keyed<IAppView>(viewInfo)
                        .WithAttributeFiltering();
                }
            }
        }
    }
}
