using System;

namespace Ion.Cloud.Service;

/// <summary>
/// The service provider the host sets at start; Resolve returns null for a type not registered.
/// </summary>
public static class DiContext
{
    public static IServiceProvider ServiceProvider { get; set; }

    public static T Resolve<T>() => (T)ServiceProvider?.GetService(typeof(T));
}
