namespace PvPostProcModule.Mvvc.Models;

/// <summary>
/// Position and size of the main window, kept as it is resized.
/// </summary>
public class WindowSizeModel
{
    public double WindowLeft { get; set; }
    public double WindowTop { get; set; }
    public double WindowResizeWidth { get; set; }
    public double WindowResizeHeight { get; set; }
}
