// Namespaces of the definitions store that the manager's files import while using none of their types yet.
namespace InterLayer.Basics.Utilities
{
    internal static class NamespaceMarker { }
}

namespace InterLayer.InterLayerUtility
{
    internal static class NamespaceMarker { }
}

namespace InterLayer.Measurements.Protobuf.Conversion
{
    internal static class NamespaceMarker { }
}

namespace InterLayer.Values.Units
{
    internal static class NamespaceMarker { }
}

namespace InterLayer.Measurements.DataSets.Data
{
    internal static class NamespaceMarker { }
}
