/*
 * Flags a view model exposes for loading: whether it is loading and whether its content shows.
 */
namespace PrideVan.Xamarin.ViewModels.Interfaces
{
    public interface IViewModelWithLoadingIndicator
    {
        bool IsLoading { get; }

        bool IsContentVisible { get; }
    }
}
