/*
 * What a view model exposes to show ads: an on/off flag and the ad metadata.
 */
using PrideVan.Xamarin.Models.Advertisement;

namespace PrideVan.Xamarin.ViewModels.Interfaces
{
    public interface IViewModelWithAdvertisement
    {
        bool IsAdvertisementEnabled { get; }

        AdUnitMetadata AdUnitMetadata { get; }
    }
}
