/*
 * Contract for content shown in a dialog host: title, close rules and host reference.
 */
namespace Ion.Tools.WPF
{
	public interface IDialogView
	{
		string Title { get; }
		bool CanClose();
		bool ShowCloseButton { get; }
		Ion.Tools.WPF.Views.IDialogHost? DialogHost { get; set; }
	}
}
