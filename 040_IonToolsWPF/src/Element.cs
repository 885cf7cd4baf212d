/*
 * Attached properties for general elements. One moves keyboard focus to another element whenever
 * the owner is or becomes visible. One runs a command when the element loads. Three only store
 * values (null text, a label and a toolbox DataTemplate) for templates and other code to read.
 * Focus and LoadedCommand work through event handlers added in their change callbacks, and those
 * handlers read the property's current value when the event fires.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace Ion.Tools.WPF
{
    public static class Element
    {
        /// <summary>
        /// Default is null; the metadata is given only a change callback.
        /// </summary>
        public static readonly DependencyProperty FocusProperty =
            DependencyProperty.RegisterAttached("Focus",
                                                typeof(UIElement),
                                                typeof(Element),
                                                new UIPropertyMetadata(new PropertyChangedCallback(OnFocusChanged))
                                               );

        /// <summary>
        /// Empty-string default. AffectsRender makes a change invalidate the owner's rendering.
        /// There is no callback, so the value is only read by others.
        /// </summary>
        public static readonly DependencyProperty NullTextProperty =
            DependencyProperty.RegisterAttached("NullText",
                                                typeof(string),
                                                typeof(Element),
                                                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.AffectsRender)
                                               );

        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.RegisterAttached("Label",
                                                typeof(string),
                                                typeof(Element),
                                                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.AffectsRender)
                                               );

        /// <summary>
        /// Null default; like NullText and Label, it is only stored here.
        /// </summary>
        public static readonly DependencyProperty ToolBoxTemplateProperty =
            DependencyProperty.RegisterAttached("ToolBoxTemplate",
                                                typeof(DataTemplate),
                                                typeof(Element),
                                                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender)
                                               );

        public static readonly DependencyProperty LoadedCommandProperty =
            DependencyProperty.RegisterAttached("LoadedCommand",
                                                typeof(ICommand),
                                                typeof(Element),
                                                new PropertyMetadata(null, PropertyChangedCallback)
                                               );

        public static void SetFocus(DependencyObject dep, UIElement value)
        {
            dep.SetValue(FocusProperty, value);
        }

        public static UIElement GetFocus(DependencyObject dep)
        {
            return dep.GetValue(FocusProperty) as UIElement;
        }

        /// <summary>
        /// Needs a UIElement owner and a non-null UIElement value. Each such change adds an
        /// IsVisibleChanged subscription, and focus moves at once only if the owner is already
        /// visible.
        /// </summary>
        private static void OnFocusChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is UIElement target &&
                d is UIElement source)
            {
                source.IsVisibleChanged += Element_IsVisibleChanged;

                if (source.IsVisible)
                {
                    target.Focus();
                }
            }
        }

        /// <summary>
        /// The target is read from the property when the element turns visible, so a later change
        /// of Focus is honored. Becoming hidden does nothing.
        /// </summary>
        private static void Element_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            if (sender is UIElement ui)
            {
                bool isvisible = (bool)args.NewValue;

                if (isvisible)
                {
                    UIElement target = Element.GetFocus(ui);

                    if (target is not null)
                    {
                        // Deferred to ContextIdle priority, which runs after Render and Loaded
                        // work, so focus is set once the newly visible content is ready.
                        _ = ui.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle, new Action(() =>
                        {
                            target.Focus();
                        }));
                    }
                }
            }
        }

        public static void SetNullText(UIElement element, string value)
        {
            element.SetValue(NullTextProperty, value);
        }

        public static string GetNullText(UIElement element)
        {
            return element.GetValue(NullTextProperty) as string;
        }

        public static void SetLabel(UIElement element, string value)
        {
            element.SetValue(LabelProperty, value);
        }

        public static string GetLabel(UIElement element)
        {
            return element.GetValue(LabelProperty) as string;
        }

        public static void SetToolBoxTemplate(UIElement element, DataTemplate value)
        {
            element.SetValue(ToolBoxTemplateProperty, value);
        }

        public static DataTemplate GetToolBoxTemplate(UIElement element)
        {
            return element.GetValue(ToolBoxTemplateProperty) as DataTemplate;
        }

        /// <summary>
        /// Change callback for LoadedCommandProperty; it manages the single Loaded handler.
        /// </summary>
        private static void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is FrameworkElement element)
            {
                // A single handler reads the current command, so replacing the command runs only
                // the latest one and clearing it stops the handler.
                element.Loaded -= Element_Loaded;

                if (e.NewValue is ICommand)
                {
                    element.Loaded += Element_Loaded;
                }
            }
        }

        /// <summary>
        /// Executes with a null parameter. It runs on every Loaded event, which WPF raises again
        /// each time the element re-enters a loaded tree.
        /// </summary>
        private static void Element_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is DependencyObject element && GetLoadedCommand(element) is ICommand command)
            {
                command.Execute(null);
            }
        }

        public static void SetLoadedCommand(DependencyObject obj, ICommand command)
        {
            obj.SetValue(LoadedCommandProperty, command);
        }

        public static ICommand GetLoadedCommand(DependencyObject obj)
        {
            return obj.GetValue(LoadedCommandProperty) as ICommand;
        }
    }
}
