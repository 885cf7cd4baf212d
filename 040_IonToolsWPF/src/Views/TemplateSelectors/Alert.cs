/*
 * Chooses an alert template by looking up a resource named after the prefix and the item's runtime
 * type. An item of type Warning looks up Template.Alert.Warning. A null item, a container that is
 * not a FrameworkElement, or a missing resource falls back to the base selector.
 */
namespace Ion.Tools.WPF.Views.TemplateSelectors;

public class Alert : DataTemplateSelector
{
    protected virtual string ResourcePrefix => "Template.Alert";

    public sealed override DataTemplate? SelectTemplate(object? item, DependencyObject container)
    {
        if(container is FrameworkElement element) 
        {
            if(item is not null)
            {
                // GetType().Name leaves out the namespace, so same-named types from different
                // namespaces resolve to the same template.
                string templateName = $"{this.ResourcePrefix}.{item.GetType().Name}";

                if(element.TryFindResource(templateName) is DataTemplate dataTemplate)
                {
                    return dataTemplate;
                }
            }
        }

        return base.SelectTemplate(item, container);
    }
}
