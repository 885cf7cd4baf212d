using System.ComponentModel;

namespace Ion.Tools.Common;

/// <summary>
/// An interface representing a container that stores a value.
/// </summary>
/// <typeparam name="TValue">The type of the value that is stored in the container.</typeparam>
public interface IValueContainer<out TValue>
{
    /// <summary>
    /// Gets the value that is stored in the container.
    /// </summary>
    public TValue Value { get; }
}

/// <summary>
/// An interface representing a view model that encapsulates a model and implements the <see cref="INotifyPropertyChanged"/>
/// interface.
/// </summary>
/// <typeparam name="TModel">The type of the model that the view model encapsulates.</typeparam>
public interface IViewModel<TModel> : IValueContainer<TModel>, INotifyPropertyChanged
{
    /// <summary>
    /// Gets or sets the model that the view model encapsulates.
    /// </summary>
    public TModel Model { get; set; }
}
