/*
 * Chooses a menu icon template from a string item by looking up a resource named the prefix plus
 * that string. Non-string items, containers that are not a FrameworkElement, or missing resources
 * give null, with no fallback to the base selector.
 */
namespace Ion.Tools.WPF.Views.TemplateSelectors;

public class MenuIcon : DataTemplateSelector
{
    /// <summary>
    /// SelectTemplate is sealed, so subclasses can change only this prefix.
    /// </summary>
    protected virtual string ResourcePrefix => "Template.MenuItem.Icon";

    public sealed override DataTemplate? SelectTemplate(object? item, DependencyObject container)
    {
        DataTemplate? dataTemplate = null;

        if(container is FrameworkElement element) 
        {
            if(item is string icon)
            {
                string templateName = $"{this.ResourcePrefix}.{icon}";

                dataTemplate = element.TryFindResource(templateName) as DataTemplate;
            }
        }

        return dataTemplate;
    }
}
