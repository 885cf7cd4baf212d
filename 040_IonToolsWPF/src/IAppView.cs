/*
 * A view that can be hosted exposes its own menu and its descriptive info.
 */
namespace Ion.Tools.WPF
{
	public interface IAppView
	{
		IAppMenu Menu { get; }
		IViewInfo Info { get; }
	}
}
