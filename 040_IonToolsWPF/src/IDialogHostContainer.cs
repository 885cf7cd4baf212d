/*
 * Implemented by elements that give access to a DialogHost.
 */
using Ion.Tools.WPF.Views;

namespace Ion.Tools.WPF
{
	public interface IDialogHostContainer
	{
		DialogHost DialogHost { get; }
	}
}
