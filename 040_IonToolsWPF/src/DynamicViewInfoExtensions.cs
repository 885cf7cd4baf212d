/*
 * Copies a descriptor's label and description into a view info whose title and description can
 * change.
 */
using Ion.Tools.Common;


namespace Ion.Tools.WPF {
  public static class DynamicViewInfoExtensions {
    public static void SetInfo(this IDynamicViewInfo viewInfo, IDescriptor value) {
      viewInfo.SetTitle(value.Label);
      viewInfo.SetDescription(value.Description);
    }
  }
}
