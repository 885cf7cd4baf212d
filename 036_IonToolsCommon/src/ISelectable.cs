/*
 * A settable selection flag on an object that raises PropertyChanged.
 */
using System.ComponentModel;

namespace Ion.Tools.Common;

public interface ISelectable : INotifyPropertyChanged
{
    bool IsSelected { get; set; }
}
