/*
 * Builds and shows the application's modal prompts, message boxes and short-lived notice windows
 * on DevExpress forms and controls. Most entry points first turn literal backslash escape
 * sequences in the text into real line breaks through ProcessNewLines, close any open splash
 * screen, and then show the box. The box is owned either by the caller's form or by a new topmost
 * form kept out of the taskbar. Default captions join the application name, read once into a
 * static field, with a resource caption. The checkbox variant reads and updates the KilledMessages
 * store, so a message recorded there is skipped on later calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;
using DevExpress.XtraSplashScreen;
using DevExpress.LookAndFeel;
using Ion.Tools.Results;
using Manager.Util;
using Manager.AppUtility;
using Manager.WindowsComponents;
using ResourceDealer.Properties;
using Common;

namespace Manager.WindowsComponents
{
    /// <summary>
    /// Default dialog container.
    /// </summary>
    public static class Prompt
    {
      
        /// <summary>
        /// Shows a fixed-size form with a label, a single-line text box and an OK button, and
        /// returns whatever the text box holds once the modal loop ends. The control box is hidden,
        /// so OK is the form's own way to close it, and the text is returned the same way however
        /// the form closed.
        /// </summary>
        public static string ShowDialog(string text, string caption)
        {

            XtraForm prompt = new XtraForm()
            {
                Width = 500,
                Height = 150,
                TopMost = true,
                Text = caption,
                ControlBox = false
            };

            string processedText = ProcessNewLines(text);

            LabelControl textLabel = new LabelControl() { Left = 50, Top = 20, Text = processedText };
            TextEdit textBox = new TextEdit() { Left = 50, Top = 50, Width = 400 };
            SimpleButton confirmation = new SimpleButton() { Text = Resources.OK, Left = 350, Width = 100, Top = 70 };
            // Closing the form ends the modal ShowDialog call below, which lets the method go on
            // to return the typed text.
            confirmation.Click += (sender, e) => { prompt.Close(); };
            prompt.Controls.Add(confirmation);
            prompt.Controls.Add(textLabel);
            prompt.Controls.Add(textBox);
            prompt.ShowDialog();
            return textBox.Text;
        }
      
        /// <summary>
        /// Shows a list of names above an editable name field, with OK and Cancel buttons. It
        /// returns the field's final text together with the button that ended the dialog. The field
        /// starts with defaultFileName and is overwritten with the selected item whenever the
        /// selection changes, so a typed name lasts only until the user picks another item.
        /// </summary>
        public static Tuple<string, DialogResult> ShowDialog(List<string> items, string text, string caption, string defaultFileName)
        {
            XtraForm prompt = new XtraForm()
            {
                TopMost = true,
                ControlBox = false
            };

            // Starts as OK and is changed only by the Cancel button, so any other way of closing
            // the form reports OK.
            DialogResult dialogResult = DialogResult.OK;

            SimpleButton button1 = new SimpleButton()
            {
                Location = new System.Drawing.Point(12, 322),
                Name = "simpleButton1",
                Size = new System.Drawing.Size(75, 23),
                TabIndex = 3,
                Text = Resources.OK
            };

            button1.Click += (sender, e) =>
            {
                dialogResult = DialogResult.OK;
                prompt.Close();
            };

            SimpleButton buttonCancel = new SimpleButton()
            {
                Location = new System.Drawing.Point(100, 322),
                Name = "simpleButton2",
                Size = new System.Drawing.Size(75, 23),
                TabIndex = 3,
                Text = Resources.Cancel
            };
            buttonCancel.Click += (sender, e) =>
            {
                dialogResult = DialogResult.Cancel;
                prompt.Close();
            };

            Control labelUnderList = new LabelControl
            {
                Location = new System.Drawing.Point(13, 276),
                Name = "statusControl",
                Size = new System.Drawing.Size(63, 13),
                TabIndex = 2,
                Text = ""
            };

            TextEdit reportNameTextBox = new TextEdit
            {
                Location = new System.Drawing.Point(12, 246),
                Name = "textEdit1",
                Size = new System.Drawing.Size(587, 20),
                TabIndex = 1,
                EditValue = defaultFileName
            };

            // The selection handler is attached after this initializer, so setting SelectedIndex
            // to 0 here does not copy the first item over defaultFileName.
            ListBoxControl listBoxControl1 = new ListBoxControl
            {
                Location = new System.Drawing.Point(12, 13),
                Name = "listBoxControl1",
                Size = new System.Drawing.Size(587, 202),
                TabIndex = 0,
                DataSource = items,
                SelectedIndex = 0,
            };

            listBoxControl1.SelectedIndexChanged += (sender, e) =>
            {
                // Copies the selected item into the name field, replacing anything typed there.
                reportNameTextBox.EditValue = listBoxControl1.SelectedValue;
            };

            string processedText = ProcessNewLines(text);

            LabelControl textLabel = new LabelControl
            {
                Location = new System.Drawing.Point(13, 226),
                Name = "labelControl1",
                Size = new System.Drawing.Size(63, 13),
                TabIndex = 2,
                Text = processedText
            };

            // Font-based autoscaling against a 6x13 design size, so the pixel layout above is
            // rescaled when the actual font differs from that size.
            prompt.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            prompt.AutoScaleMode = AutoScaleMode.Font;
            prompt.ClientSize = new System.Drawing.Size(611, 356);
            prompt.Controls.Add(button1);
            prompt.Controls.Add(buttonCancel);
            prompt.Controls.Add(textLabel);
            prompt.Controls.Add(reportNameTextBox);
            prompt.Controls.Add(listBoxControl1);
            prompt.Name = "XtraForm1";
            prompt.Text = caption;

            prompt.ShowDialog();

            // Returns the field text and the recorded button result, e.g. ("report1", Cancel) when
            // Cancel was pressed while the field held "report1".
            return new Tuple<string, DialogResult>(reportNameTextBox.Text, dialogResult);
        }


        /// <summary>
        /// Read from ApplicationInfoBase.Current during type initialization and reused as the
        /// prefix of default captions, in the form "&lt;name&gt; - " followed by the info, error or
        /// warning caption.
        /// </summary>
        private static string applicationName = ApplicationInfoBase.Current.AppName;

        /// <summary>
        /// Shows message with a checkbox unless property is already recorded in KilledMessages, and
        /// returns whether the caller should go on. It returns true when the message was already
        /// recorded, when the user confirmed with OK, or when showing the dialog threw; any other
        /// dialog result gives false.
        /// </summary>
        public static bool ShowMessageBoxCheck(string property, string message, string caption, bool showCancelButton)
        {
            // Yes as the starting value makes the method return true when the dialog is skipped
            // because property is already recorded.
            DialogResult result = DialogResult.Yes;
            try
            {
                if (!ContainsProperty(property))
                {
                    using (MessageBoxCheck check = new MessageBoxCheck(ProcessNewLines(message), caption, MessageBoxIcon.Asterisk, showCancelButton))
                    {
                        check.ShowCancelButton(showCancelButton);
                        check.ShowInTaskbar = false;
                        check.TopMost = true;
                        check.ShowDialog();
                        result = check.DialogResult;

                        // Any result other than OK, such as Cancel when showCancelButton is true,
                        // returns false before the checkbox is read, so cancelling never records
                        // the message.
                        if (result != DialogResult.OK)
                        {
                            check.Dispose();
                            return false;
                        }

                        // Saving property makes ContainsProperty true on later calls, so those
                        // calls skip the dialog and return true straight away.
                        if (check.GetCheckStatus())
                        {
                            KilledMessages.SaveMessage(property);
                        }

                        check.Dispose();
                    }
                }
            }
            catch (Exception exception)
            {
                // A failure while showing the dialog or saving the property is logged and treated
                // as Yes, so the method still returns true.
                result = DialogResult.Yes;
                MLogger.WriteError("Error on ShowMessageBox with checkBox!", exception, true);
            }

            // Yes covers the skipped and failed paths; OK covers a confirmed dialog.
            if (result == DialogResult.Yes || result == DialogResult.OK)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shown-event handler that removes the title-bar control box from the form that raised the
        /// event; senders that are not forms are ignored.
        /// </summary>
        internal static void HideControlBox(object sender, EventArgs e)
        {
            if (!(sender is Form form))
            {
                return;
            }

            form.ControlBox = false;
        }

        /// <summary>
        /// Any exception while reading the stored messages counts as "not recorded", so the check
        /// dialog is shown instead of skipped.
        /// </summary>
        private static bool ContainsProperty(string property)
        {
            try
            {
                return KilledMessages.Messages.Contains(property);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Shows the message box info.
        /// </summary>
        /// <param name="infoText">The info text.</param>
        public static void ShowMessageBoxInfo(string infoText)
        {
            // Shows an OK-only information box under the application name and the info caption,
            // always owned by a new topmost form.
            string displayInfo = ProcessNewLines(infoText);
            // Passing false means no exception is thrown when no splash form is open.
            SplashScreenManager.CloseForm(false);
            Form form = new Form()
            {
                TopMost = true,
                ShowInTaskbar = false,
            };
            XtraMessageBox.Show(form, displayInfo, applicationName + " - " + Resources.InfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Names the button that closed the dialog in ShowDoubleDialog; Cancel is the first member
        /// and so the enum's default value.
        /// </summary>
        public enum Button
        {
            Cancel,
            First,
            Second
        }

        /// <summary>
        /// Shows the error box.
        /// </summary>
        /// <param name="errorText">The error text.</param>
        public static void ShowMessageBoxError(string errorText, Form owner = null)
        {
            string displayText = ProcessNewLines(errorText);

            SplashScreenManager.CloseForm(false);

            // With a caller-supplied owner the box is owned by that form; otherwise a new topmost
            // form outside the taskbar becomes the owner.
            Form form = owner;

            if (owner == null)
            {
                form = new Form()
                {
                    TopMost = true,
                    ShowInTaskbar = false
                };
            }

            XtraMessageBox.Show(form, displayText, applicationName + " - " + Resources.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows the error box.
        /// </summary>
        /// <param name="errorText">The error text.</param>
        public static void ShowMessageBoxError(string caption, string errorText, Form owner = null)
        {
            // Unlike the other overload, this one uses caption exactly as given, without the
            // application-name prefix.
            string displayText = ProcessNewLines(errorText);

            SplashScreenManager.CloseForm(false);

            Form form = owner;

            if (owner == null)
            {
                form = new Form()
                {
                    TopMost = true,
                    ShowInTaskbar = false
                };
            }

            XtraMessageBox.Show(form, displayText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows the question box.
        /// </summary>
        /// <param name="questionText">The question text.</param>
        /// <returns></returns>
        public static bool ShowMessageBoxQuestion(string questionText, Form owner = null)
        {

            // Returns true only for Yes; No or any other result gives false.
            string displayQuestion = ProcessNewLines(questionText);
            SplashScreenManager.CloseForm(false);

            Form form = owner;

            if (owner == null)
            {
                form = new Form()
                {
                    TopMost = true,
                    ShowInTaskbar = false
                };
            }

            DialogResult result = XtraMessageBox.Show(
                form,
                displayQuestion,
                applicationName + " - " + Resources.InfoCaption,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            return result == DialogResult.Yes;
        }

        /// <summary>
        /// Shows the question box with HTML text.
        /// </summary>
        /// <param name="htmlText">The question text.</param>
        /// <param name="caption">The caption. If null - will be default</param>
        /// <returns></returns>
        public static bool ShowMessageBoxQuestionHtml(string htmlText, string caption = null)
        {
            // The ?? operator binds looser than +, so a null caption becomes the whole "<name> -
            // <info caption>" string while a given caption is used unchanged. The text is rendered
            // as HTML and is not passed through ProcessNewLines, and this variant neither closes
            // the splash screen nor sets an owner.
            XtraMessageBoxArgs xtraMessageBoxArgs = new XtraMessageBoxArgs
            {
                Caption = caption ?? applicationName + " - " + Resources.InfoCaption,
                Text = htmlText,
                Buttons = new[] { DialogResult.Yes, DialogResult.No },
                Icon = SystemIcons.Question,
                DefaultButtonIndex = 0,
                AllowHtmlText = DevExpress.Utils.DefaultBoolean.True
            };
            return XtraMessageBox.Show(xtraMessageBoxArgs) == DialogResult.Yes;
        }

        /// <summary>
        /// Shows the question box with TWO buttons text.
        /// </summary>
        /// <param name="questionText">The question text.</param>
        /// <returns></returns>
        public static bool ShowMessageBoxQuestion(string questionText, string caption, string okText, string cancelText)
        {

            // Shows a Yes/No box with no owner and no icon whose buttons carry okText and
            // cancelText; Yes is the default button, and true is returned only for it.
            string displayQuestion = ProcessNewLines(questionText);
            SplashScreenManager.CloseForm(false);
            XtraMessageBoxArgs args = new XtraMessageBoxArgs(
                (IWin32Window)null,
                displayQuestion,
                caption,
                new[] { DialogResult.Yes, DialogResult.No },
                null,
                0
                );
            // The Showing handler runs before the box appears, so it can rename the buttons and
            // hook Shown to strip the control box, leaving the two buttons as the way to answer.
            args.Showing += (sender, e) =>
            {
                e.Form.Shown += HideControlBox;
                MessageButtonCollection buttons = e.Buttons;
                buttons[DialogResult.Yes].Text = okText;
                buttons[DialogResult.No].Text = cancelText;

                //Выравнивание кнопок
                List<SimpleButton> simpleButtons = new List<SimpleButton> { buttons[DialogResult.Yes], buttons[DialogResult.No] };
                // AutoSize on lets each button take the width its new text needs; the widest width
                // is then applied to both with AutoSize off, e.g. widths 75 and 120 both become
                // 120.
                simpleButtons.ForEach(b => b.AutoSize = true);
                int maxWidth = simpleButtons.Max(bb => bb.Width);
                simpleButtons.ForEach(b => b.AutoSize = false);
                simpleButtons.ForEach(b => b.Width = maxWidth);
            };

            return XtraMessageBox.Show(args) == DialogResult.Yes;
        }

        /// <summary>
        /// Shows the OK/Cancel question box.
        /// </summary>
        /// <param name="questionText">The question text.</param>
        /// <returns></returns>
        public static bool ShowMessageBoxOKCancel(string questionText)
        {
            string displayQuestion = ProcessNewLines(questionText);
            SplashScreenManager.CloseForm(false);
            // Unlike the overloads with an owner parameter, this one always creates a new topmost
            // owner; only OK returns true.
            DialogResult result = XtraMessageBox.Show(new Form() { TopMost = true, ShowInTaskbar = false }, displayQuestion, applicationName + " - " + Resources.InfoCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            return result == DialogResult.OK;
        }

        /// <summary>
        /// Shows the OK/Cancel question box.
        /// </summary>
        /// <param name="questionText">The question text.</param>
        /// <returns></returns>
        public static bool ShowMessageBoxOKCancel(string questionText, string caption)
        {
            string displayQuestion = ProcessNewLines(questionText);
            SplashScreenManager.CloseForm(false);
            // The given caption gets the application-name prefix, e.g. caption "Delete" shows as
            // "<name> - Delete".
            DialogResult result = XtraMessageBox.Show(new Form() { TopMost = true, ShowInTaskbar = false }, displayQuestion, applicationName + " - " + caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            return result == DialogResult.OK;
        }

        /// <summary>
        /// Shows the Yes/No/Cancel question box.
        /// </summary>
        /// <param name="questionText">The question text.</param>
        /// <returns></returns>
        public static DialogResult ShowMessageBoxQuestionYesNoCancel(string questionText, Form owner = null)
        {
            // Returns the raw DialogResult so callers can tell Yes, No and Cancel apart.
            string displayQuestion = ProcessNewLines(questionText);
            SplashScreenManager.CloseForm(false);
            Form form = owner;

            if (owner == null)
            {
                form = new Form()
                {
                    TopMost = true,
                    ShowInTaskbar = false
                };
            }
            DialogResult result = XtraMessageBox.Show(form, displayQuestion, applicationName + " - " + Resources.InfoCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            return result;
        }

        /// <summary>
        /// Shows the Yes/No question box.
        /// </summary>
        /// <param name="questionText">The question text.</param>
        /// <returns></returns>
        public static DialogResult ShowMessageBoxQuestionYesNo(string questionText, Form owner = null)
        {
            // Same steps as the Yes/No/Cancel variant but with two buttons, still returning the
            // DialogResult rather than a bool.
            string displayQuestion = ProcessNewLines(questionText);
            SplashScreenManager.CloseForm(false);
            Form form = owner;

            if (owner == null)
            {
                form = new Form()
                {
                    TopMost = true,
                    ShowInTaskbar = false
                };
            }
            DialogResult result = XtraMessageBox.Show(form, displayQuestion, applicationName + " - " + Resources.InfoCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return result;
        }

        /// <summary>
        /// Shows the warning box.
        /// </summary>
        /// <param name="warningText">The warning text.</param>
        public static void ShowMessageBoxWarning(string warningText)
        {
            // OK-only warning box under the application name and the warning caption, always owned
            // by a new topmost form.
            string displayWarning = ProcessNewLines(warningText);
            SplashScreenManager.CloseForm(false);
            Form form = new Form()
            {
                TopMost = true,
                ShowInTaskbar = false,
            };
            XtraMessageBox.Show(form, displayWarning, applicationName + " - " + Resources.WarningCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Shows the warning box.
        /// </summary>
        public static void ShowMessageBoxWarning(List<string> warningText)
        {
            var stringText = new System.Text.StringBuilder();

            // Each entry ends with a line break, so ["a", "b"] becomes "a", newline, "b", newline;
            // an empty list shows an empty warning.
            foreach (var line in warningText) { stringText.AppendLine(line); }

            ShowMessageBoxWarning(stringText.ToString());
        }

        /// <summary>
        /// Autoes the close message box.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="timeout">The timeout.</param>
        public static void AutoCloseMessageBox(string message, int timeout)
        {

            // Blocks the calling thread: the notice is shown and painted, then Thread.Sleep holds
            // it for timeout milliseconds before it is closed and disposed, and no input is
            // handled on this thread meanwhile.
            string displayMessage = ProcessNewLines(message);
            SplashScreenManager.CloseForm(false);
            XtraForm prompt = new XtraForm()
            {
                ControlBox = false,
                Width = 100,
                Height = 60,
                TopMost = true,
                StartPosition = FormStartPosition.CenterScreen
            };



            LabelControl textLabel = new LabelControl() { Left = 40, Top = 20, Text = displayMessage };

            // Sizing shared by all three variants: the label sits at x = 40, and the form widens
            // to keep a 40-pixel margin right of it. A 200-pixel label gives 40 + 200 = 240 > 100
            // - 40 = 60, so the width becomes 280; the height then grows by the label height.
            var bestSize = textLabel.CalcBestSize();
            textLabel.Size = bestSize;
            if (textLabel.Left + textLabel.Width > prompt.Width - 40)
            {
                prompt.Width = textLabel.Left + textLabel.Width + 40;
            }

            prompt.Controls.Add(textLabel);
            prompt.Height += textLabel.Height;
            prompt.Show();
            // Refresh paints the window now, because the sleep that follows keeps this thread from
            // handling paint messages.
            prompt.Refresh();
            System.Threading.Thread.Sleep(timeout);
            prompt.Close();
            prompt.Dispose();
        }

        /// <summary>
        /// Autoes the close message box.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="action">The action.</param>
        public static void AutoCloseMessageBox(string message, Action action)
        {
            // Returns at once: the notice stays on screen while action runs on a thread-pool
            // thread, and the form is closed when action returns. This variant does not close the
            // splash screen.
            string displayMessage = ProcessNewLines(message);

            XtraForm prompt = new XtraForm()
            {
                ControlBox = false,
                Width = 100,
                Height = 60,
                TopMost = true,
                StartPosition = FormStartPosition.CenterScreen
            };

            LabelControl textLabel = new LabelControl() { Left = 40, Top = 20, Text = displayMessage };
            var bestSize = textLabel.CalcBestSize();
            textLabel.Size = bestSize;
            if (textLabel.Left + textLabel.Width > prompt.Width - 40)
            {
                prompt.Width = textLabel.Left + textLabel.Width + 40;
            }

            prompt.Controls.Add(textLabel);
            prompt.Height += textLabel.Height;
            prompt.Show();
            prompt.Refresh();
            System.Threading.ThreadPool.QueueUserWorkItem(delegate
            {
                action();
                // Close and Dispose have to run on the thread that owns the form, so the worker
                // posts them there with BeginInvoke instead of calling them directly.
                prompt.BeginInvoke((Action)(() =>
                {
                    prompt.Close();
                    prompt.Dispose();
                }));
            });
        }

        /// <summary>
        /// Autoes the close message box.
        /// </summary>
        /// <param name="message">Сообщение.</param>
        /// <param name="minShowingTime">Минимальное время показа окна.</param>
        /// <param name="action">Выполняемое действие.</param>
        public static void AutoCloseMessageBox(string message, int minShowingTime, Action action)
        {
            // Set by the worker so the calling thread can wait until the work item has started.
            System.Threading.AutoResetEvent autoReset = new System.Threading.AutoResetEvent(false);

            XtraForm prompt = new XtraForm()
            {
                ControlBox = false,
                Width = 100,
                Height = 60,
                TopMost = true,
                StartPosition = FormStartPosition.CenterScreen
            };
            string displayMessage = ProcessNewLines(message);
            LabelControl textLabel = new LabelControl() { Left = 40, Top = 20, Text = displayMessage };

            var bestSize = textLabel.CalcBestSize();
            textLabel.Size = bestSize;
            if (textLabel.Left + textLabel.Width > prompt.Width - 40)
            {
                prompt.Width = textLabel.Left + textLabel.Width + 40;
            }

            prompt.Controls.Add(textLabel);
            prompt.Height += textLabel.Height;
            prompt.Refresh();
            System.Threading.ThreadPool.QueueUserWorkItem(delegate
            {
                // The event is set before action runs, so WaitOne below returns once the worker
                // has started. The form therefore closes after at least minShowingTime
                // milliseconds, whether or not action has finished.
                autoReset.Set();
                action();
            });

            prompt.Show();
            prompt.Refresh();
            // Blocks the calling thread for the minimum display time after the notice appears.
            System.Threading.Thread.Sleep(minShowingTime);
            autoReset.WaitOne();
            prompt.Close();
        }

        /// <summary>
        /// Shows a dialog with the text and two custom-labelled buttons and returns the dialog's
        /// ButtonPressed value; the using block disposes the dialog after it is read.
        /// </summary>
        public static Button ShowDoubleDialog(string dialogText, string firstButtonText, string secondButtonText)
        {
            using (DoubleButtonDialog doubleButtonDialog = new DoubleButtonDialog(ProcessNewLines(dialogText), firstButtonText, secondButtonText))
            {
                doubleButtonDialog.ShowDialog();
                return doubleButtonDialog.ButtonPressed;
            }
        }

        /// <summary>
        /// Преобразует "^r", "^n", "^r^n" в новую строку.
        /// </summary>
        /// <param name="text">Текст для изменения.</param>
        /// <returns>Изменённый текст.</returns>
        private static string ProcessNewLines(string text)
        {
            // Null or empty text is returned unchanged.
            if (string.IsNullOrEmpty(text)) { return text; }
            // Replaces literal backslash sequences, not control characters: the two characters
            // backslash and n become Environment.NewLine. The backslash-r-backslash-n pair is
            // replaced first so that it gives one line break rather than two.
            return text
                    .Replace(@"\r\n", Environment.NewLine)
                    .Replace(@"\r", Environment.NewLine)
                    .Replace(@"\n", Environment.NewLine);
        }

        /// <summary>
        /// Показывает сообщение об ошибке на основе Result, если имеет текст ошибки
        /// </summary>
        /// <param name="result"></param>
        public static void ShowMessageBox(Result result)
        {
            // Only failed results are shown, as an error box built from all of result.Reasons; a
            // result that did not fail shows nothing.
            if (result.IsFailed)
            {
                ShowMessageBoxError(new ErrorHandlerHelper(result.Reasons).ErrorBuilder.ToString());
            }
        }

        /// <summary>
        /// Показывает базовое сообщение, если нет ошибок.
        /// Если есть ошибки - выводит сообщение об ошибках.
        /// </summary>
        /// <param name="messageText">Базовое сообщение.</param>
        public static void ShowMessageBox(Result result, string messageText)
        {
            // Without a message this behaves like the single-argument overload.
            if (string.IsNullOrEmpty(messageText))
            {
                ShowMessageBox(result);
                return;
            }

            // When the result has no reasons, messageText is shown, and it is shown in an info
            // box. When the result has reasons but did not fail, nothing is shown.
            if (!result.Reasons.Any())
            {
                ShowMessageBoxInfo(messageText);
                return;
            }

            if (result.IsFailed)
            {
                // On failure messageText is appended on its own line after the error text, so the
                // errors come first.
                ShowMessageBoxError(new ErrorHandlerHelper(result.Reasons).ErrorBuilder.AppendLine(messageText).ToString());
            }
        }

        /// <summary>
        /// Shows a modal form hosting a text control with a button that runs method.
        /// PromptControlForm receives that control, the caption and the Skip resource text, and the
        /// using block disposes the form once it closes.
        /// </summary>
        public static void ShowMessageBoxWithButtonLink(string dialogCaption, string dialogText, string buttonText, Action method)
        {
            using (PromptControlForm promptControlForm = new PromptControlForm(
                new TextWithDelegateBtnControl(dialogText, buttonText, method), 
                dialogCaption, Resources.Skip))
            {
                // Topmost and centred on screen, so it appears above other windows without an
                // owner.
                promptControlForm.TopMost = true;
                promptControlForm.BringToFront();
                promptControlForm.StartPosition = FormStartPosition.CenterScreen;
                promptControlForm.ShowDialog();
            }
        }
    }
}
