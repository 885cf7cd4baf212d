/*
 * Read-only view metadata, plus an optional delegate that decides whether a view may close.
 */
using System;

namespace Ion.Tools.WPF
{
	public delegate bool CanCloseDelegate(IAppView view, Action afterClosed);

	public interface IViewInfo
	{
		public string Name { get; }
		public string Title { get; }
		public string Description { get; }
		public CanCloseDelegate? CanClose { get; }
	}
}
