/*
 * Tells a structure-object parameter apart from a measurement parameter.
 */
namespace CommonControls.Communication
{
    public enum PvModuleParameterType
    {
        StructureObject,
        Measurement
    }
}
