using System.Windows.Forms;

namespace Manager.Autotests
{
    /// <summary>
    /// The editor's home page, shown as a document of the container.
    /// </summary>
    public class WelcomePage : Form
    {
        public WelcomePage()
        {
            Name = "WelcomePage";
            FormBorderStyle = FormBorderStyle.None;
        }
    }
}
