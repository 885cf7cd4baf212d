/*
 * Editor control contract: show or hide the control or a named attribute, and set its edit value.
 */
namespace Manager.Controls.Editor
{
    public interface IBasicControl
    {
        void SetVisible(bool visible);
        void SetAttributeVisible(string attributeName, bool visible);
        void SetValue(object editvalue);
    }
}
