/*
 * Disposes each element of a list snapshot and skips nulls, so disposing may change the source.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ion.Tools.Common;

public static class DisposableExtensions
{
    public static void DisposeAll(this IEnumerable<IDisposable> disposables)
    {
        foreach (var disposable in disposables.ToList())
        {
            disposable?.Dispose();
        }
    }
}
