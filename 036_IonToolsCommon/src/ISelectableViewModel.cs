/*
 * A view model over TModel that adds a settable selection flag.
 */
namespace Ion.Tools.Common;

public interface ISelectableViewModel<TModel> : IViewModel<TModel>
{
    bool IsSelected { get; set; }
}
