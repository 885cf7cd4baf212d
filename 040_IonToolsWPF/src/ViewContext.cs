/*
 * An empty Context subclass, registered once per view scope.
 */
using System;
using Ion.Tools.Common;


namespace Ion.Tools.WPF {
  public class ViewContext : Context, IDisposable {
    public ViewContext() { }
  }
}
