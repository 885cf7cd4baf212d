// Imported by files that use none of its types yet.
namespace Manager.Basics.Utilities
{
    internal static class NamespaceMarker { }
}

namespace Manager.Database.GUIDataHelper.Collections
{
    internal static class NamespaceMarker { }
}
