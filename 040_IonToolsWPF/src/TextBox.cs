/*
 * Attached properties for WPF text boxes: move focus on Enter, select all text on focus, filter
 * typed input by a regular expression, and limit input to characters valid in file names or in a
 * stricter cloud file-name set. Each property's change callback attaches or detaches static
 * handlers on the text box. The handlers read the current property value or shared static
 * character sets when input arrives. The filters drop typed text by marking PreviewTextInput
 * handled, and the cloud filter also rewrites the whole text after every change.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;
using System.Linq;
using System.Collections.Generic;
using System.IO;

namespace Ion.Tools.WPF
{
    public static class TextBox
    {
        /// <summary>
        /// Enables moving focus to the next control when Enter is pressed; setting it back to false
        /// detaches the KeyDown handler.
        /// </summary>
        public static readonly DependencyProperty FocusNextOnEnterProperty =
            DependencyProperty.RegisterAttached
            ("FocusNextOnEnter", typeof(bool), typeof(System.Windows.Controls.TextBox), new PropertyMetadata(false, OnFocusNextOnEnterChanged));

        public static bool GetFocusNextOnEnter(DependencyObject target) => (bool)target.GetValue(FocusNextOnEnterProperty);

        public static void SetFocusNextOnEnter(DependencyObject target, bool value) => target.SetValue(FocusNextOnEnterProperty, value);

        private static void OnFocusNextOnEnterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var textBox = d as System.Windows.Controls.TextBox;
            if (textBox != null)
            {
                // The handler is removed first so it is never attached more than once.
                textBox.KeyDown -= FocustNextOnEnterChanged_TextBox_KeyDown;
                if ((bool)e.NewValue)
                {
                    textBox.KeyDown += FocustNextOnEnterChanged_TextBox_KeyDown;
                }
            }
        }

        /// <summary>
        /// Only Enter moves focus. The key event is not marked handled, so other KeyDown handlers
        /// still see the Enter press.
        /// </summary>
        private static void FocustNextOnEnterChanged_TextBox_KeyDown(object sender, KeyEventArgs args)
        {
            var textBox = sender as System.Windows.Controls.TextBox;
            if (textBox != null && args.Key == Key.Enter)
            {
                textBox.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }

        /// <summary>
        /// When true, the box selects its whole text whenever it gains keyboard focus, including
        /// focus gained by a mouse click.
        /// </summary>
        public static readonly DependencyProperty SelectAllProperty =
            DependencyProperty.RegisterAttached("SelectAll", typeof(bool), typeof(System.Windows.Controls.TextBox),
                new UIPropertyMetadata(false, OnSelectAllChanged));

        public static bool GetSelectAll(DependencyObject target) => (bool)target.GetValue(SelectAllProperty);

        public static void SetSelectAll(DependencyObject target, bool value) => target.SetValue(SelectAllProperty, value);

        private static void OnSelectAllChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var textBox = d as System.Windows.Controls.TextBox;
            if (textBox != null)
            {
                if ((bool)e.NewValue)
                {
                    textBox.GotKeyboardFocus += SelectAll_TextBox_GotKeyBoardFocus;
                    textBox.PreviewMouseLeftButtonDown += SelectAll_TextBox_PreviewMouseLeftButtonDown;
                }
                else
                {
                    textBox.GotKeyboardFocus -= SelectAll_TextBox_GotKeyBoardFocus;
                    textBox.PreviewMouseLeftButtonDown -= SelectAll_TextBox_PreviewMouseLeftButtonDown;
                }
            }
        }

        /// <summary>
        /// A click on an unfocused box is swallowed and replaced by an explicit Focus call, so the
        /// default caret placement on mouse down cannot undo the selection made in
        /// GotKeyboardFocus. Once the box is focused, clicks behave normally, so a second click can
        /// place the caret.
        /// </summary>
        private static void SelectAll_TextBox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var textBox = sender as System.Windows.Controls.TextBox;
            if (textBox != null && !textBox.IsKeyboardFocusWithin)
            {
                var dependencyObject = e.OriginalSource as FrameworkElement;
                // Clicks whose source lies inside a Button are left alone so the button still
                // works. Sources that are not FrameworkElements are not intercepted either.
                if (dependencyObject != null && dependencyObject.FindVisualParent<Button>() == null)
                {
                    e.Handled = true;
                    textBox.Focus();
                }
            }
        }

        private static void SelectAll_TextBox_GotKeyBoardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var textBox = sender as System.Windows.Controls.TextBox;
            textBox?.SelectAll();
        }

        /// <summary>
        /// Holds a regular expression pattern that the text resulting from typing must match, or
        /// the typed input is dropped.
        /// </summary>
        public static readonly DependencyProperty ExpressionProperty =
            DependencyProperty.RegisterAttached("Expression", typeof(string),
                typeof(System.Windows.Controls.TextBox), new PropertyMetadata(null, OnExpressionPropertyChanged));

        public static string GetExpression(DependencyObject target) =>
            target.GetValue(ExpressionProperty) as string;

        public static void SetExpression(DependencyObject target, string value) => target.SetValue(ExpressionProperty, value);

        /// <summary>
        /// A null or empty pattern attaches nothing. Clearing the pattern later leaves any handler
        /// attached, but that handler returns early because it re-reads the pattern on each input.
        /// </summary>
        private static void OnExpressionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.NewValue?.ToString()))
            {
                return;
            }
            var textBox = d as System.Windows.Controls.TextBox;
            if (textBox != null)
            {
                textBox.PreviewTextInput += Expression_TextBox_PreviewTextInput;
            }
        }

        private static void Expression_TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            var textBox = sender as System.Windows.Controls.TextBox;
            if (textBox != null)
            {
                // The pattern is read on every input, so a changed pattern takes effect without
                // re-attaching the handler.
                var regex = GetExpression(textBox);
                if (string.IsNullOrEmpty(regex))
                {
                    return;
                }

                // Typed text replaces any selected text, so the selection is removed before
                // insertion.
                var text = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength).Insert(textBox.SelectionStart, e.Text);
                // When the selection covers the whole text, the candidate is just the typed text,
                // so only that is matched.
                if (string.CompareOrdinal(textBox.SelectedText, textBox.Text) == 0)
                {
                    e.Handled = !Regex.IsMatch(e.Text ?? "", regex);
                }
                else
                {
                    // Regex.IsMatch finds a match anywhere in the string unless the pattern is
                    // anchored. Example with ^\d{0,2}$: text "12", caret at the end, typing "3"
                    // gives candidate "123", which fails, so the input is dropped.
                    e.Handled = !Regex.IsMatch(text, regex);
                }
            }
        }

        /// <summary>
        /// The platform's invalid file-name characters plus a comma. The set is built once and
        /// shared by every text box using IsFilename.
        /// </summary>
        private static readonly HashSet<char> invalidFilenameChars =
            new HashSet<char>(Path.GetInvalidFileNameChars().Append(','));

        public static readonly DependencyProperty IsFilenameProperty =
            DependencyProperty.RegisterAttached("IsFilename", typeof(bool),
                typeof(TextBox), new PropertyMetadata(false,
                    OnIsFilenamePropertyChanged));

        public static void SetIsFilename(DependencyObject element, bool value)
        {
            element.SetValue(IsFilenameProperty, value);
        }

        public static bool GetIsFilename(DependencyObject element)
        {
            return (bool)element.GetValue(IsFilenameProperty);
        }

        /// <summary>
        /// When true, typed chunks containing a file-name-invalid character are rejected. The
        /// handler is removed before it is re-added, so it is never attached twice.
        /// </summary>
        private static void OnIsFilenamePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The value is a bool, so this only skips null; false goes on to detach the
            // filter.
            if (string.IsNullOrEmpty(e.NewValue?.ToString()))
            {
                return;
            }

            var textBox = d as System.Windows.Controls.TextBox;
            if (textBox != null)
            {
                textBox.PreviewTextInput -= TextBox_PreviewTextInput;
                if (e.NewValue is true)
                {
                    textBox.PreviewTextInput += TextBox_PreviewTextInput;
                }
            }
        }

        /// <summary>
        /// One invalid character rejects the whole typed chunk, not just that character.
        /// </summary>
        private static void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            if (sender is System.Windows.Controls.TextBox && e.Text.Any(ch => !IsValidFilenameCharacter(ch)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The listed characters are accepted before the set is consulted, so they pass even where
        /// the set contains them. Anything else is valid unless it is in the set.
        /// </summary>
        static bool IsValidFilenameCharacter(char ch)
        {
            switch (ch)
            {
                case '\u0001':
                case '\u0003':
                case '\u0008':
                case '\u0016':
                case '.':
                    return true;
            }

            if (invalidFilenameChars.Contains(ch))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The file-name set widened with '#', '%' and '&amp;'. It is used both to reject typed
        /// input and to rewrite existing text.
        /// </summary>
        private static readonly HashSet<char> invalidCloudFilenameChars =
            new HashSet<char>(Path.GetInvalidFileNameChars()
                .Append(',')
                .Append('#')
                .Append('%')
                .Append('&'));

        public static readonly DependencyProperty IsCloudFilenameProperty =
            DependencyProperty.RegisterAttached("IsCloudFilename", typeof(bool),
                typeof(TextBox), new PropertyMetadata(false,
                    OnIsCloudFilenamePropertyChanged));

        public static void SetIsCloudFilename(DependencyObject element, bool value)
        {
            element.SetValue(IsCloudFilenameProperty, value);
        }

        public static bool GetIsCloudFilename(DependencyObject element)
        {
            return (bool)element.GetValue(IsCloudFilenameProperty);
        }

        /// <summary>
        /// Both handlers are removed before being re-added, so neither is ever attached twice.
        /// Setting false leaves both removed.
        /// </summary>
        private static void OnIsCloudFilenamePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.NewValue?.ToString()))
            {
                return;
            }

            var textBox = d as System.Windows.Controls.TextBox;
            if (textBox != null)
            {
                textBox.PreviewTextInput -= TextBox_IsCloudFilenameProperty_PreviewTextInput;
                textBox.TextChanged -= TextBox_IsCloudFilenameProperty_TextChanged;
                if (e.NewValue is true)
                {
                    textBox.PreviewTextInput += TextBox_IsCloudFilenameProperty_PreviewTextInput;
                    textBox.TextChanged += TextBox_IsCloudFilenameProperty_TextChanged;
                }
            }
        }

        private static void TextBox_IsCloudFilenameProperty_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            if (sender is System.Windows.Controls.TextBox && e.Text.Any(ch => !IsValidCloudFilenameCharacter(ch)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Catches invalid characters that arrive without passing the typing filter. Each character
        /// in the cloud set is replaced with '_'; for example "a#b.txt" becomes "a_b.txt". If the
        /// assignment raises TextChanged again, the second pass finds nothing left to replace.
        /// </summary>
        private static void TextBox_IsCloudFilenameProperty_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is not System.Windows.Controls.TextBox senderAsTextBox)
            {
                return;
            }

            senderAsTextBox.Text = new(senderAsTextBox.Text.Select(c => invalidCloudFilenameChars.Contains(c) ? '_' : c).ToArray());
        }

        /// <summary>
        /// Same exemptions and logic as the file-name check, but tested against the wider cloud
        /// set.
        /// </summary>
        static bool IsValidCloudFilenameCharacter(char ch)
        {
            switch (ch)
            {
                case '\u0001':
                case '\u0003':
                case '\u0008':
                case '\u0016':
                case '.':
                    return true;
            }

            if (invalidCloudFilenameChars.Contains(ch))
            {
                return false;
            }

            return true;
        }
    }
}
