// Stand-in for DevExpress.XtraSplashScreen (DevExpress WinForms): SplashScreenManager shows one splash form
// (a SplashScreen subclass) without blocking the start and closes it on request.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraSplashScreen
{
    public class SplashScreen : XtraForm
    {
        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
        }
    }

    public partial class SplashScreenManager
    {
        private static Form splashForm;

        public static SplashScreenManager Default { get; private set; }

        public bool IsSplashFormVisible => splashForm != null && !splashForm.IsDisposed && splashForm.Visible;

        public Form SplashForm => splashForm;

        public static void ShowForm(Type splashFormType)
        {
            ShowForm(null, splashFormType, false, false, false);
        }

        /// <summary>
        /// Unlike DevExpress, which runs the splash form on a thread of its own and can fade it in
        /// and out, this stub creates the form on the calling thread and ignores both fade flags.
        /// It paints the form once with Refresh and DoEvents, so the form repaints only while the
        /// caller's thread pumps messages.
        /// </summary>
        public static void ShowForm(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            if (splashForm != null && !splashForm.IsDisposed)
            {
                if (throwExceptionIfAlreadyOpened)
                {
                    throw new InvalidOperationException("Splash form has already been displayed");
                }

                return;
            }

            splashForm = (Form)Activator.CreateInstance(splashFormType);
            Default = new SplashScreenManager();
            splashForm.Show(parentForm);
            splashForm.Refresh();
            Application.DoEvents();
        }

        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            if (splashForm == null || splashForm.IsDisposed)
            {
                if (throwExceptionIfAlreadyClosed)
                {
                    throw new InvalidOperationException("Splash form has already been closed");
                }

                return;
            }

            splashForm.Close();
            splashForm.Dispose();
            splashForm = null;
            Default = null;
        }
    }
}
