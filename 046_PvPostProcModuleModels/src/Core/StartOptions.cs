/*
 * Holds two existence flags, for an IuCurve and a panel, which are set by the constructor and can
 * still be changed later.
 */
namespace PvPostProcModule.Models.Core;
public class StartOptions
{
    public bool DoesIuCurveExists { get; set; }
    public bool DoesPanelExists { get; set; }

    public StartOptions(
        bool doesIuCurveExists,
        bool doesPanelExists
        )
    {
        DoesIuCurveExists = doesIuCurveExists;
        DoesPanelExists = doesPanelExists;
    }
}
