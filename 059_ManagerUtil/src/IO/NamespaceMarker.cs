namespace Manager.Util.IO
{
    // Imported by files that use none of its types yet.
    internal static class NamespaceMarker
    {
    }
}
