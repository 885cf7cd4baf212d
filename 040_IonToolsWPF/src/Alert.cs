/*
 * Holds an unchangeable alert message and severity, plus a bindable showing flag that only this
 * assembly can set and that subclasses can clear through Hide.
 */
using System;
using Ion.Tools.Common;


namespace Ion.Tools.WPF {
  public class Alert : BindableObject {
    public enum Type {
      Info,
      Warning
    }
    public string Message { get; }
    public Type AlertType { get; }
    public bool IsShowing {
      get => Get(nameof(IsShowing), false);
      internal set => Set(value);
    }
    public Alert(string message, Type alertType = Type.Info) {
      // An empty message is rejected the same way as null, both with ArgumentNullException.
      if (String.IsNullOrEmpty(message)) throw new ArgumentNullException(nameof(message), "Cannot create alert.");
      Message = message;
      AlertType = alertType;
    }
    protected void Hide() => IsShowing = false;
  }
}
