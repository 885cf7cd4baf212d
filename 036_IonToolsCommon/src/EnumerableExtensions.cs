/*
 * ForEach runs the action over a list copy, so the action may change the source. Any tests a
 * non-generic sequence for a first element and disposes its enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Ion.Tools.Common;

public static class EnumerableExtensions
{
    public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
    {
        foreach (var item in source.ToList())
        {
            action(item);
        }
    }

    public static bool Any(this IEnumerable source)
    {
        var enumerator = source.GetEnumerator();
        try
        {
            return enumerator.MoveNext();
        }
        finally
        {
            (enumerator as IDisposable)?.Dispose();
        }
    }
}
