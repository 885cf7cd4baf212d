/*
 * Keeps validation messages per property name for INotifyDataErrorInfo bindings. AddError and
 * ClearError change one message at a time, and ClearErrors drops all messages of one property.
 * Each real change raises ErrorsChanged for that property and PropertyChanged for HasErrors, so a
 * call that changes nothing raises no event.
 */
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Ion.Tools.Results.Helpers;

namespace Ion.PvDbGui.Core.Mvvc.ViewModels.Base;

/// <summary>
/// View model that keeps validation messages per property and reports them to the bindings.
/// </summary>
public class ValidationViewModelBase : ViewModelBase, INotifyDataErrorInfo
{
    private readonly Dictionary<string, List<string>> _errors = new();

    public event EventHandler<DataErrorsChangedEventArgs>? ErrorsChanged;

    /// <summary>
    /// True while any property holds a message; ClearError removes a property's entry once its list
    /// is empty, so an empty list never keeps this true.
    /// </summary>
    public bool HasErrors => _errors.Any();

    public IEnumerable GetErrors(string? propertyName)
    {
        // A null name or an unknown property yields an empty sequence, never null.
        return propertyName != null && _errors.TryGetValue(propertyName, out var errors) ? errors : Enumerable.Empty<string>();
    }

    public List<PropertyError> GetErrorsWithPropertyName()
    {
        return _errors.SelectMany(e => e.Value.Select(message => new PropertyError(e.Key, message))).ToList();
    }

    protected void AddError(string error, [CallerMemberName] string? propertyName = null)
    {
        if (propertyName == null)
            return;

        if (!_errors.TryGetValue(propertyName, out var errors))
            _errors[propertyName] = errors = new List<string>();

        // A message already present is not added twice and raises no event.
        if (errors.Contains(error))
            return;

        errors.Add(error);
        OnErrorsChanged(propertyName);
    }

    protected void ClearError(string error, string propertyName)
    {
        if (!_errors.TryGetValue(propertyName, out var errors) || !errors.Remove(error))
            return;

        if (errors.Count == 0)
            _errors.Remove(propertyName);

        OnErrorsChanged(propertyName);
    }

    protected void ClearErrors([CallerMemberName] string propertyName = "")
    {
        if (_errors.Remove(propertyName))
            OnErrorsChanged(propertyName);
    }

    private void OnErrorsChanged(string propertyName)
    {
        ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        RaisePropertyChanged(nameof(HasErrors));
    }
}
