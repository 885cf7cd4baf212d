/*
 * Describes an application view, with flags for opening at startup and for staying open, and
 * provides a Dynamic copy whose title and description can change with change notification.
 */
using System;
using System.Diagnostics;
using Ion.Tools.Common;


namespace Ion.Tools.WPF {
  [DebuggerDisplay("AppViewInfo[{Title} : {Name}]")]
  public class AppViewInfo : ViewInfo {
    public bool ShowOnStartup { get; set; } = false;
    public bool IsPersisted { get; set; } = false;
    public AppViewInfo(string name, string title, string description, CanCloseDelegate? canClose = null)
      : base(name, title, description, canClose) { }
    public class Dynamic : AppViewInfo, IDynamicViewInfo {
      private string title;
      private string description;
      public override string Title => title;
      public override string Description => description;
      public void SetTitle(string value) => Set(ref title, value, nameof(Title));
      public void SetDescription(string value) => Set(ref description, value, nameof(Description));
      /// <summary>
      /// The copy keeps the original's name and close check; a null description becomes an empty
      /// string in the field that the overridden Description returns.
      /// </summary>
      public Dynamic(AppViewInfo info) : base(info.Name, info.Title, info.Description, info.CanClose) {
        title = info.Title;
        description = info.Description ?? String.Empty;
      }
    }
  }
}
