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
        set => Set(ref model, value);
    }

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
