using Ion.PvDb.Core.Models;
using Ion.PvDbGui.Core.Mvvc.ViewModels.Base;

namespace Ion.PvDbGui.Core.Mvvc.Models;

/// <summary>
/// A module of the open .PvList file shown in a list with a check box.
/// </summary>
public class PvModuleChecked : ViewModelBase
{
    private bool _isChecked;

    public PvModuleChecked(PvModule pvModule)
    {
        PvModule = pvModule;
    }

    public PvModule PvModule { get; }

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
