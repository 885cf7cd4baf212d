/*
 * Stores property values in a dictionary keyed by property name, so a subclass property can read
 * and write through Get and Set with no backing field. PropertyChanged is raised only when a value
 * really changes. A second Set overload does the same for a caller's own backing field, and
 * disposing drops all PropertyChanged subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Ion.Tools.Common;

/// <summary>
/// An object whose properties are kept by name and announce their changes.
/// </summary>
public class BindableObject : INotifyPropertyChanged, IDisposable
{
    private readonly Dictionary<string, object> values = new Dictionary<string, object>();

    public event PropertyChangedEventHandler PropertyChanged;

    protected T Get<T>([CallerMemberName] string propertyName = null, T defaultValue = default)
    {
        // A name that was never set yields defaultValue; a stored value must be castable to T.
        return values.TryGetValue(propertyName, out var value) ? (T)value : defaultValue;
    }

    protected bool Set<T>(T value, [CallerMemberName] string propertyName = null)
    {
        // The first Set of a name always raises the event, even with default(T), because no entry
        // exists yet; setting the same value again returns false.
        if (values.TryGetValue(propertyName, out var current) && EqualityComparer<T>.Default.Equals((T)current, value))
        {
            return false;
        }

        values[propertyName] = value;
        OnPropertyChanged(propertyName);
        return true;
    }

    protected bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
        {
            return false;
        }

        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            PropertyChanged = null;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// A bindable object that can be selected.
    /// </summary>
    public class Selectable : BindableObject, ISelectable
    {
        public bool IsSelected
        {
            // The name is passed explicitly because defaultValue comes after propertyName in Get's
            // parameters.
            get => Get(nameof(IsSelected), false);
            set => Set(value);
        }

        public void Deselect() => IsSelected = false;
    }
}
