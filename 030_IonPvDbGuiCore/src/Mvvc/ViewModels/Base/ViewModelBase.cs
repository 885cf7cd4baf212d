using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Ion.PvDbGui.Core.Mvvc.ViewModels.Base;

/// <summary>
/// Base of the view models: raises PropertyChanged for the bindings.
/// </summary>
public class ViewModelBase : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;

    protected void RaisePropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
