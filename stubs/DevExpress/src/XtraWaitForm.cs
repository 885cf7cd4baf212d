// Stand-in for DevExpress.XtraWaitForm.WaitForm and the wait form calls of DevExpress.XtraSplashScreen.SplashScreenManager
// (DevExpress WinForms): a splash form with a caption and a description that the manager sets while it is shown.
using DevExpress.XtraSplashScreen;

namespace DevExpress.XtraWaitForm
{
    public class WaitForm : SplashScreen
    {
        public virtual void SetCaption(string caption)
        {
        }

        public virtual void SetDescription(string description)
        {
        }

        /// <summary>
        /// A command the program sends to the shown wait form (SplashScreenManager.SendCommand).
        /// </summary>
        public virtual void ProcessCommand(System.Enum cmd, object arg)
        {
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    using DevExpress.XtraWaitForm;

    public partial class SplashScreenManager
    {
        public void SetWaitFormCaption(string caption)
        {
            (splashForm as WaitForm)?.SetCaption(caption);
        }

        public void SetWaitFormDescription(string description)
        {
            (splashForm as WaitForm)?.SetDescription(description);
        }

        public void SendCommand(System.Enum cmd, object arg)
        {
            (splashForm as WaitForm)?.ProcessCommand(cmd, arg);
        }

        public static void CloseDefaultWaitForm()
        {
            CloseForm(false);
        }
    }
}
