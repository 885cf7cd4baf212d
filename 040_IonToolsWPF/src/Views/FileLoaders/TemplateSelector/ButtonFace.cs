/*
 * Chooses a button-face template for file-loader view info by looking up a resource key built from
 * the info's Name. For example, Name "RecentFiles" gives
 * "Template.FileLoader.RecentFiles.ButtonFace". If no such resource exists, it falls back to the
 * default key.
 */
using System.Windows;
using System.Windows.Controls;

namespace Ion.Tools.WPF.Views.FileLoaders.TemplateSelector
{
	public sealed class ButtonFace : DataTemplateSelector
	{
		private const string ResourceKeyFormatString = "Template.FileLoader.{0}.ButtonFace";
		private const string DefaultKey = "Template.FileLoader.Default.ButtonFace";

		public ButtonFace()
		{

		}

		public override DataTemplate? SelectTemplate(object item, DependencyObject container)
		{
			if (item is FileLoaderViewInfo viewInfo)
			{
				if (container is FrameworkElement element)
				{
					var resourceKey = string.Format(ResourceKeyFormatString, viewInfo.Name);
					// Returns null when neither the specific resource nor the default resource
					// resolves to a DataTemplate.
					var dataTemplate = element.TryFindResource(resourceKey) as DataTemplate ??
						element.TryFindResource(DefaultKey) as DataTemplate;

					return dataTemplate;
				}
			}

			// Items that are not FileLoaderViewInfo, or containers that are not FrameworkElement,
			// are handed to the base selector.
			return base.SelectTemplate(item, container);
		}
	}
}
