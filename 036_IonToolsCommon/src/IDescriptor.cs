namespace Ion.Tools.Common;

/// <summary>
/// A label and description shown for something.
/// </summary>
public interface IDescriptor
{
    string Label { get; }

    string Description { get; }
}

/// <summary>
/// A descriptor of a value.
/// </summary>
public interface IDescriptor<out TValue> : IDescriptor, IValueContainer<TValue>
{
}
