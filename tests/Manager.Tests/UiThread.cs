using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Manager.Tests
{
    /// <summary>
    /// Runs window code on an STA thread of its own and answers the dialogs it opens, as a user would.
    /// </summary>
    internal static class UiThread
    {
        public static T Run<T>(Func<T> action)
        {
            T result = default(T);
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    result = action();
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromSeconds(60)))
            {
                throw new TimeoutException("The window code did not return.");
            }

            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }

            return result;
        }

        /// <summary>
        /// Once a form holding a control of that name is open, records the form's texts and clicks the control.
        /// Call on the UI thread before the code that opens the dialog.
        /// </summary>
        public static void ClickWhenShown(string controlName, Action<Form> inspect = null)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    Control control = form.Controls.Find(controlName, true).FirstOrDefault();
                    if (control != null && control.Visible)
                    {
                        timer.Stop();
                        timer.Dispose();
                        inspect?.Invoke(form);
                        if (control is IButtonControl button)
                        {
                            button.PerformClick();
                        }
                        else
                        {
                            control.Select();
                        }

                        return;
                    }
                }
            };
            timer.Start();
        }
    }
}
