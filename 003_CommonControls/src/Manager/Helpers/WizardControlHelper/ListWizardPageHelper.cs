namespace Manager.Helpers.WizardControlHelper
{
    /// <summary>
    /// The list of a wizard's pages (the first-use wizard creates one and adds no pages to it).
    /// </summary>
    public class ListWizardPageHelper
    {
    }
}
