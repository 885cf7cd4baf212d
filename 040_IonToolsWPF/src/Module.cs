/*
 * Autofac module that registers ViewContainer.EventHub as its own type, with attribute filtering
 * enabled for its constructor parameters.
 */
namespace Ion.Tools.WPF
{
    using Autofac.Features.AttributeFilters;

    public class Module : Autofac.Module
    {
        protected override void Load(Autofac.ContainerBuilder builder)
        {
            base.Load(builder);

            builder.RegisterType<ViewContainer.EventHub>()
                .AsSelf()
                .WithAttributeFiltering();
        }
    }
}
