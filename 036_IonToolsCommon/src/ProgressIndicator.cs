/*
 * Describes the progress of a running operation as a range, a current value and a message, and
 * ProgressIndicator stores each through change-notifying setters. Objects attached as context live
 * in a locked list and are read back by type as a snapshot copy.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Ion.Tools.Common;

public interface IProgressIndicator : INotifyPropertyChanged
{
    bool IsBusy { get; }

    bool IsIndeterminate { get; }

    double MinValue { get; }

    double MaxValue { get; }

    double Value { get; }

    /// <summary>
    /// How far Value is from MinValue to MaxValue, in percent; 0 while the range is empty.
    /// </summary>
    double ValuePercent { get; }

    string Message { get; }
}

/// <summary>
/// Progress of a running operation; other objects can be attached to it as its context.
/// </summary>
public class ProgressIndicator : ViewModel<object>, IProgressIndicator
{
    private readonly List<object> context = new List<object>();
    private bool isBusy;
    private bool isIndeterminate;
    private double minValue;
    private double maxValue;
    private double value;
    private string message;

    public bool IsBusy { get => isBusy; set => Set(ref isBusy, value); }

    public bool IsIndeterminate { get => isIndeterminate; set => Set(ref isIndeterminate, value); }

    public double MinValue { get => minValue; set => Set(ref minValue, value); }

    public double MaxValue { get => maxValue; set => Set(ref maxValue, value); }

    public new double Value { get => value; set => Set(ref this.value, value); }

    /// <summary>
    /// Example: MinValue 10, MaxValue 60 and Value 35 give 25 * 100 / 50 = 50. An empty or inverted
    /// range returns 0 instead of dividing by zero or going negative.
    /// </summary>
    public double ValuePercent => MaxValue > MinValue ? (Value - MinValue) * 100 / (MaxValue - MinValue) : 0;

    public string Message { get => message; set => Set(ref message, value); }

    public IEnumerable<T> GetContext<T>()
    {
        lock (context)
        {
            return context.OfType<T>().ToList();
        }
    }

    public void SetContext(object item)
    {
        lock (context)
        {
            context.Add(item);
        }
    }

    public void UnSetContext(object item)
    {
        lock (context)
        {
            // Removes only the first equal entry, so an item attached twice needs two calls.
            context.Remove(item);
        }
    }
}
