using System.Windows.Forms;

namespace Manager.Autotests
{
    /// <summary>
    /// The window of the custom inspection definitions; it is found among the open forms by its name.
    /// </summary>
    public class CustomInspectionDefinitionContainer : Form
    {
        public CustomInspectionDefinitionContainer()
        {
            Name = "CustomInspectionContainer";
            Text = "Custom inspections";
        }
    }
}
