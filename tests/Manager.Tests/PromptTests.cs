/*
 * Checks the Prompt dialogs by answering them through UiThread. Each test arranges a button click
 * before the prompt opens, runs the prompt inside UiThread.Run, and reads back its return value,
 * caption or message text. Ticking the check-box notice puts its key in KilledMessages, so the
 * tests use a fresh GUID key to keep runs apart.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ion.Tools.Results;
using Manager.AppUtility;
using Manager.WindowsComponents;
using Xunit;

namespace Manager.Tests
{
    public class PromptTests
    {
        static PromptTests()
        {
            // Runs once, before the first test of the class.
            TestApplication.Setup();
        }

        [Fact]
        public void Question_returns_the_users_answer()
        {
            bool yes = UiThread.Run(() =>
            {
                // The click is arranged before the prompt is called, because the prompt call
                // returns only after a button closes the dialog.
                UiThread.ClickWhenShown("buttonYes");
                return Prompt.ShowMessageBoxQuestion("Delete the file?");
            });
            bool no = UiThread.Run(() =>
            {
                UiThread.ClickWhenShown("buttonNo");
                return Prompt.ShowMessageBoxQuestion("Delete the file?");
            });

            Assert.True(yes);
            Assert.False(no);
        }

        [Fact]
        public void Failed_result_shows_its_errors_with_their_causes()
        {
            string shown = null;
            string caption = null;
            UiThread.Run(() =>
            {
                // The callback copies the caption and message while the dialog is still open,
                // before OK closes it.
                UiThread.ClickWhenShown("buttonOK", form => { caption = form.Text; shown = form.Controls.Find("messageText", true).Single().Text; });
                Prompt.ShowMessageBox(Result.Fail(new Error("Upload failed").CausedBy("Instrument not responding")), "Try again.");
                return 0;
            });

            Assert.Equal("Manager tests - Error", caption);
            Assert.Contains("Upload failed", shown);
            // The cause is expected under its error, indented by two spaces.
            Assert.Contains("  Instrument not responding", shown);
            Assert.EndsWith("Try again.", shown.TrimEnd());
        }

        [Fact]
        public void Notice_with_check_box_is_not_shown_again_once_ticked()
        {
            // A new GUID per run stops a key ticked in an earlier run from suppressing the first
            // dialog.
            string key = "notice-" + Guid.NewGuid();
            bool first = UiThread.Run(() =>
            {
                UiThread.ClickWhenShown("buttonOK", form => ((CheckBox)form.Controls.Find("checkDoNotShow", true).Single()).Checked = true);
                return Prompt.ShowMessageBoxCheck(key, "Files are synced", "Cloud", true);
            });
            // No dialog opens now: nothing would answer it, and the call returns at once.
            bool second = UiThread.Run(() => Prompt.ShowMessageBoxCheck(key, "Files are synced", "Cloud", true));
            bool cancelled = UiThread.Run(() =>
            {
                UiThread.ClickWhenShown("buttonCancel");
                // A different key, so the ticked one cannot suppress this dialog; Cancel makes the
                // call return false and leaves the key out of KilledMessages.
                return Prompt.ShowMessageBoxCheck(key + "-other", "Files are synced", "Cloud", true);
            });

            Assert.True(first);
            Assert.True(second);
            Assert.Contains(key, KilledMessages.Messages);
            Assert.False(cancelled);
            Assert.DoesNotContain(key + "-other", KilledMessages.Messages);
        }
    }
}
