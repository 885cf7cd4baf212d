/*
 * Attaches to a WPF TextBox and, when Enter is pressed, moves keyboard focus to the next element
 * in tab order. For a Text binding that uses the default LostFocus trigger, this focus change is
 * what pushes the typed value to the source.
 */
using Microsoft.Xaml.Behaviors;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PvPostProcModule.Mvvc.Behaviours
{
    public class TextBoxEnterUpdateBehaviour : Behavior<TextBox>
    {
        protected override void OnAttached()
        {
            if (AssociatedObject != null)
            {
                base.OnAttached();
                AssociatedObject.KeyDown += AssociatedObject_KeyDown;
            }
        }

        protected override void OnDetaching()
        {
            if (AssociatedObject != null)
            {
                // Unsubscribing here means Enter no longer moves focus once the behaviour is
                // removed.
                AssociatedObject.KeyDown -= AssociatedObject_KeyDown;
                base.OnDetaching();
            }
        }

        private void AssociatedObject_KeyDown(object sender, KeyEventArgs e)
        {
            var input = sender as TextBox;

            if (input != null)
            {
                if (e.Key == Key.Enter)
                {
                    // The key event is not marked handled, so other KeyDown handlers still receive
                    // Enter.
                    input.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
            }

        }
    }
}
