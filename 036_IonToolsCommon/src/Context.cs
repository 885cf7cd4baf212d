using System;
using System.Collections.Generic;
using System.Linq;

namespace Ion.Tools.Common;

/// <summary>
/// Objects kept together for the time of an operation or view; looked up by type.
/// </summary>
public class Context : IDisposable
{
    private readonly List<object> items = new List<object>();

    public IEnumerable<T> Get<T>()
    {
        lock (items)
        {
            return items.OfType<T>().ToList();
        }
    }

    public void Set(object item)
    {
        lock (items)
        {
            items.Add(item);
        }
    }

    public void Dispose()
    {
        lock (items)
        {
            items.Clear();
        }
    }
}
