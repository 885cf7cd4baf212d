/*
 * Marks a control that carries a settable property parameter.
 */
using Manager.Database;

namespace Manager.ExtendedControls
{
    public interface IPropertyParameterControl
    {
        PropertyParameter Parameter { get; set; }
    }
}
