// Stand-in for the instrument SDK: namespaces the manager's files import while using none of their types yet.
namespace PhyInterface.StructureTranslator.Common
{
    internal static class NamespaceMarker { }
}

namespace PhyInterface.StructureTranslator.Models.Measurements
{
    internal static class NamespaceMarker { }
}

namespace PhyInterface.StructureTranslator.Models.Measurements.Structures
{
    internal static class NamespaceMarker { }
}

namespace PhyInterface.StructureTranslator.Models.ObjectItems
{
    internal static class NamespaceMarker { }
}

namespace PhyInterface.StructureTranslator.Models.ScriptRunLogs
{
    internal static class NamespaceMarker { }
}

namespace PhyInterface.StructureTranslator.Models.Structures
{
    internal static class NamespaceMarker { }
}

namespace PhyInterface.MEOTwoCodeLibrary
{
    internal static class NamespaceMarker { }
}

namespace PhyInterface.MEOTwoCodeLibrary.A1390
{
    internal static class NamespaceMarker { }
}

namespace PhyInterface.SelectionList.Default
{
    internal static class NamespaceMarker { }
}

namespace PhyInterface.MeasurementModules.Default.M29_iso_genius
{
    internal static class NamespaceMarker { }
}
