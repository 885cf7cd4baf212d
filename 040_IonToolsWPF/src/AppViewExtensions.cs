/*
 * Lets a view run its own info's close check, passing itself and the optional callback.
 */
using System;
using Ion.Tools.Common;


namespace Ion.Tools.WPF {
  public static class AppViewExtensions {
    public static bool CanClose(this IAppView view, Action? afterClosed = null) => view.Info.CanClose(view, afterClosed);
  }
}
