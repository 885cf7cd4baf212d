/*
 * Groups menu items by section name, making each section's observable collection on first lookup,
 * alongside a list of input bindings; Clear and disposal drop both.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Ion.Tools.Common;


namespace Ion.Tools.WPF {
  public class AppMenu : BindableObject, IAppMenu {
    public List<InputBinding> InputBindings { get; } = new List<InputBinding>();
    private readonly Dictionary<string, ObservableCollection<object>> itemsBySection = new Dictionary<string, ObservableCollection<object>>();
    public ObservableCollection<object> this[string section] {
      get {
        // An unknown section never reads as null: an empty collection is stored and returned, so
        // items added to it stay in the menu.
        if (!itemsBySection.ContainsKey(section)) itemsBySection[section] = new ObservableCollection<object>();
        return itemsBySection[section];
      }
    }
    public void Clear() {
      itemsBySection.Clear();
      // "Item[]" is the property name WPF bindings watch for indexers, so bound section lookups
      // are read again after all sections are dropped.
      OnPropertyChanged("Item[]");
    }
    protected override void Dispose(bool disposing) {
      if (disposing) {
        InputBindings.Clear();
        Clear();
      }
      base.Dispose(disposing);
    }
  }
}
