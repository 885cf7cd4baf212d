using System.Linq;
using System.Windows.Forms;

namespace Manager.WindowsComponents
{
    public static class ControlCollectionExtensions
    {
        /// <summary>
        /// Removes the controls and disposes them.
        /// </summary>
        public static void ClearAndDispose(this Control.ControlCollection controls)
        {
            foreach (Control control in controls.Cast<Control>().ToList())
            {
                controls.Remove(control);
                control.Dispose();
            }
        }
    }
}
