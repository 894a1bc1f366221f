/*
 * Supplies two ready-made ad metadata sets: an empty one and one for testing.
 */
using PrideVan.Xamarin.Models.Advertisement;

namespace PrideVan.Xamarin.Services.Interfaces.ParameterProviders
{
    public interface ICommonAdvertisementParameterProvider
    {
        AdUnitMetadata EmptyAdUnitMetadata { get; }

        AdUnitMetadata TestingAdUnitMetadata { get; }
    }
}
