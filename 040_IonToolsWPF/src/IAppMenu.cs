/*
 * Menu contract for a view: the indexer returns the item list for a named section, plus keyboard
 * bindings and a Clear operation.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Ion.Tools.WPF
{
	public interface IAppMenu
	{
		public ObservableCollection<object> this[string section]
		{
			get;
		}

		public List<InputBinding> InputBindings { get; }

		void Clear();
	}
}
