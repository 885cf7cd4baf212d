/*
 * Host that shows dialog views and closes them asynchronously.
 */
using System.Threading.Tasks;

namespace Ion.Tools.WPF.Views
{
	public interface IDialogHost
	{
		void Show(IDialogView view);
		Task Close(IDialogView view);
	}
}
