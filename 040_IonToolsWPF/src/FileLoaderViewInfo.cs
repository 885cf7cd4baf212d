/*
 * Describes a file loader view, which has a name and title but no description or close check of
 * its own. Its Dynamic copy lets the title change with notification and ignores any description
 * update.
 */
using System.Diagnostics;
using Ion.Tools.Common;


namespace Ion.Tools.WPF {
  [DebuggerDisplay("FileLoaderViewInfo[{Name}]")]
  public class FileLoaderViewInfo : ViewInfo {
    public FileLoaderViewInfo(string name, string title) : base(name, title, null, null) { }
    public sealed class Dynamic : FileLoaderViewInfo, IDynamicViewInfo {
      private string title;
      public override string Title => title;
      public void SetTitle(string value) => Set(ref title, value, nameof(Title));
      /// <summary>
      /// Left empty, so DynamicViewInfoExtensions.SetInfo changes only the title here.
      /// </summary>
      public void SetDescription(string description) { }
      public Dynamic(FileLoaderViewInfo info) : base(info.Name, info.Title) {
        title = info.Title;
      }
    }
  }
}
