/*
 * Contract for a view that exposes an AlertBox for showing alerts.
 */
using Ion.Tools.WPF.Views;

namespace Ion.Tools.WPF.Components
{
	public interface IAlertsPresenter
	{
		public AlertBox AlertBox { get; }
	}
}
