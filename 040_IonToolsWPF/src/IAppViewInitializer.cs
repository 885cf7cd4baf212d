/*
 * Async initialization with arguments, and a check of which arguments a view was initialized with.
 */
using System.Threading.Tasks;

namespace Ion.Tools.WPF
{
	public interface IAppViewInitializer
	{
		public Task Initialize(params object?[] inputParameters);

		bool IsInitializedWith(params object?[] inputParameters);
	}
}
