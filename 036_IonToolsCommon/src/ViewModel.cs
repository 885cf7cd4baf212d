using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Ion.Tools.Common;

/// <summary>
/// A view model over a model, with property change notification and the disposables it owns.
/// </summary>
public class ViewModel<TModel> : IViewModel<TModel>, IDisposable
{
    private readonly Dictionary<string, object> values = new Dictionary<string, object>();
    private TModel model;

    public ViewModel()
    {
    }

    public ViewModel(TModel model)
    {
        this.model = model;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public virtual TModel Model
    {
        get => model;
        set
        {
            if (IsReadonly)
            {
                throw new InvalidOperationException("The model of a read-only view model cannot be replaced.");
            }

            Set(ref model, value);
        }
    }

    /// <summary>
    /// Once set, the model can no longer be replaced.
    /// </summary>
    public bool IsReadonly { get; protected set; }

    public TModel Value => Model;

    /// <summary>
    /// Disposed together with the view model.
    /// </summary>
    protected ICollection<IDisposable> Disposables { get; } = new List<IDisposable>();

    public ViewModel<TModel> SetModel(TModel value)
    {
        Model = value;
        return this;
    }

    /// <summary>
    /// Stores the value and raises PropertyChanged when it differs (or when the condition holds).
    /// </summary>
    protected bool Set<T>(ref T field, T value, Func<bool> condition = null, [CallerMemberName] string propertyName = null)
    {
        if (condition != null ? !condition() : EqualityComparer<T>.Default.Equals(field, value))
        {
            return false;
        }

        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }

    protected bool Set<T>(ref T field, T value, string propertyName) => Set(ref field, value, null, propertyName);

    /// <summary>
    /// Reads a value kept by property name, or the default when none was set.
    /// </summary>
    protected T Get<T>([CallerMemberName] string propertyName = null, T defaultValue = default)
    {
        return values.TryGetValue(propertyName, out var value) ? (T)value : defaultValue;
    }

    /// <summary>
    /// Keeps the value by property name and raises PropertyChanged when it differs.
    /// </summary>
    protected bool Set<T>(T value, [CallerMemberName] string propertyName = null)
    {
        if (values.TryGetValue(propertyName, out var current) && EqualityComparer<T>.Default.Equals((T)current, value))
        {
            return false;
        }

        values[propertyName] = value;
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
            Disposables.DisposeAll();
            Disposables.Clear();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
