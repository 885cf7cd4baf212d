/*
 * Holds colors as eight-digit ARGB hex strings; a leading FF is opaque and 00 is transparent.
 */
using System.Windows.Media;

namespace PvPostProcModule.Mvvc.Constants;

public static class Colors
{
    public const string Green = "FF47E447";
    public const string Red = "FFFF0C00";
    public const string Violet = "FF8C82EE";
    public const string DarkGreen = "FF225522";
    public const string Pink = "FFFFC0FF";
    public const string Blue = "FF00FFE8";
    public const string Transparent = "00000000";
    /// <summary>
    /// DarkGray is the brush's name as text, not hex, so any parser must also accept color names.
    /// </summary>
    public const string DarkGray = nameof(Brushes.DarkGray);
    public const string Black = "FF000000";
    public const string Beige = "FFF5F5DC";
    public const string DarkBlue = "FF0000FF";
}
