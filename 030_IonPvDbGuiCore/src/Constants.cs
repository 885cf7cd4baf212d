/*
 * Shared constants: a list-file suffix and old and new current-coefficient unit labels.
 */
namespace Ion.PvDbGui.Core;
public static class Constants
{
    public static readonly string PvListSuffix = ".PvList";
    public static readonly string OldCurrentCoefficientUnit = "mA/⁰C";
    public static readonly string NewCurrentCoefficientUnit = "A/⁰C";
}
