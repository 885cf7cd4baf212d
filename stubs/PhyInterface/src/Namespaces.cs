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

namespace PhyInterface.StructureTranslator.Data
{
    internal static class NamespaceMarker { }
}

namespace PhyInterface.StructureTranslator.Helpers.Ethernet
{
    internal static class NamespaceMarker { }
}

namespace PhyInterface.StructureTranslator.Models.Commands.Configuration
{
    internal static class NamespaceMarker { }
}

namespace PhyInterface.StructureTranslator.Models.Commands.IO
{
    internal static class NamespaceMarker { }
}

namespace PhyInterface.StructureTranslator.Models.Constants
{
    internal static class NamespaceMarker { }
}

namespace PhyInterface.StructureTranslator.Models.DeltaAutoTests
{
    internal static class NamespaceMarker { }
}

namespace PhyInterface.StructureTranslator.Models.Device.Protocol
{
    internal static class NamespaceMarker { }
}

namespace PhyInterface.StructureTranslator.Models.Exceptions
{
    internal static class NamespaceMarker { }
}

namespace PhyInterface.StructureTranslator.Models.InstrConstraints.Enums
{
    internal static class NamespaceMarker { }
}

namespace PhyInterface.StructureTranslator.Models.Protocol
{
    internal static class NamespaceMarker { }
}

namespace PhyInterface.StructureTranslator.Models.ProtocolLayer
{
    internal static class NamespaceMarker { }
}

namespace PhyInterface.StructureTranslator.Models.UserApplicationTypes
{
    internal static class NamespaceMarker { }
}
