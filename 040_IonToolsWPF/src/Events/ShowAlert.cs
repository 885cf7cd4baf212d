/*
 * Event type whose payload is an Alert, passed to the base constructor.
 */
using Ion.Tools.Common;
using Ion.Tools.WPF.Views;

namespace Ion.Tools.WPF.Events
{
	public class ShowAlert : PubSubEvent<Alert>
	{
		public ShowAlert(Alert payload) : base(payload)
		{
		}
	}
}
