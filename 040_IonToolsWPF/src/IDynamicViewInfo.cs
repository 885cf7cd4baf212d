/*
 * View info whose title and description can be changed after creation.
 */
namespace Ion.Tools.WPF
{
	public interface IDynamicViewInfo : IViewInfo
	{
		void SetTitle(string title);
		void SetDescription(string description);
	}
}
