/*
 * Base description of a view, identified only by its name: equality and hash code use the name,
 * while the required title is what ToString shows.
 */
using System;
using Ion.Tools.Common;


namespace Ion.Tools.WPF {
  public abstract class ViewInfo : BindableObject.Selectable, IViewInfo {
    public string Name { get; }
    public virtual string Title { get; }
    public virtual string Description { get; }
    /// <summary>
    /// With no delegate supplied, every view may close.
    /// </summary>
    public CanCloseDelegate CanClose { get; } = (_, _) => true;
    protected ViewInfo(string name, string title, string description, CanCloseDelegate? canClose = null) {
      if (String.IsNullOrEmpty(name)) {
        // A null or empty name or title throws ArgumentNullException; the description may be null.
        throw new ArgumentNullException(nameof(name));
      }
      if (String.IsNullOrEmpty(title)) {
        throw new ArgumentNullException(nameof(title));
      }
      Name = name;
      Title = title;
      Description = description;
      if (canClose is not null) {
        CanClose = canClose;
      }
    }
    public override string ToString() => Title;
    public override bool Equals(object? obj) {
      if (obj is IViewInfo info) {
        // Any IViewInfo with the same name is equal, even of another class; string.Equals compares
        // ordinally and is case-sensitive.
        return info.Name.Equals(Name);
      }
      return false;
    }
    public override int GetHashCode() => Name.GetHashCode();
  }
}
