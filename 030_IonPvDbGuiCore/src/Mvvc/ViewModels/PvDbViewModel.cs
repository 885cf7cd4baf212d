/*
 * Holds the window's child view models, which the constructor receives already built, and its size
 * and position values. Construction also sets the calling thread's culture from the settings, and
 * OnClose logs the shutdown before flushing and closing the logger.
 */
using System.Globalization;
using System.Threading;
using System.Windows;
using Ion.Tools.IonLogger;
using Ion.PvDbGui.Core.Models;
using Ion.PvDbGui.Core.Models.Interfaces;
using Ion.PvDbGui.Core.Mvvc.ViewModels.Base;

namespace Ion.PvDbGui.Core.Mvvc.ViewModels;

public class PvDbViewModel : ViewModelBase
{
    /// <summary>
    /// Used only by OnClose.
    /// </summary>
    private readonly IIonLogger _logger;

    public DbUserControlViewModel DbUserControlViewModel { get; }
    public PvIoModuleViewModel PvIoModuleViewModel { get; }
    public PvListOfModulesViewModel PvListOfModulesViewModel { get; }
        
    /// <summary>
    /// Plain auto-properties, so setting them raises no change notification from this class.
    /// </summary>
    public double WindowResizeHeight { get; set; }
    public double WindowResizeWidth { get; set; }
        
    public double WindowLeft { get; set; }
    public double WindowTop { get; set; }
        
    public PvDbViewModel(
        DbUserControlViewModel dbUserControlViewModel,
        PvIoModuleViewModel pvIoModuleView,
        PvListOfModulesViewModel pvListOfModules,
        ICoreSettings coreSettings,
        IIonLogger logger)
    {
        DbUserControlViewModel = dbUserControlViewModel;
        PvIoModuleViewModel = pvIoModuleView;
        PvListOfModulesViewModel = pvListOfModules;
        _logger = logger;
            
        // This affects only the thread running the constructor, and the culture setting is read
        // once for each of the two lines.
        Thread.CurrentThread.CurrentCulture = new CultureInfo(coreSettings.GetCultureInfo().CultureName);
        Thread.CurrentThread.CurrentUICulture = new CultureInfo(coreSettings.GetCultureInfo().CultureName);
    }

    public void OnClose()
    {
        // Written before FlushAndClose so that the flush includes this message.
        _logger.Information("DbExplorer is closing.");
        _logger.FlushAndClose();
    }
}
