using Ion.PvDb.PanelsIo.Models;
using Ion.PvDbGui.Core.Mvvc.ViewModels.Base;

namespace Ion.PvDbGui.Core.Mvvc.Models;

/// <summary>
/// A catalogue module shown in a list with a check box.
/// </summary>
public class PvIoModuleChecked : ViewModelBase
{
    private bool _isChecked;

    public PvIoModuleChecked(PvIoModule pvIoModule)
    {
        PvIoModule = pvIoModule;
    }

    public PvIoModule PvIoModule { get; }

    public bool IsChecked
    {
        get => _isChecked;
        set
        {
            _isChecked = value;
            RaisePropertyChanged();
        }
    }
}
