/*
 * Feature switches for a build: the advertisement mode, whether tracking is on, and the features
 * tier.
 */
using PrideVan.Xamarin.Models;
using PrideVan.Xamarin.Models.Advertisement;

namespace PrideVan.Xamarin.Services.Interfaces.ParameterProviders
{
    public interface IFeatureStatusCoreParameterProvider
    {
        AdvertisementMode AdvertisementMode { get; }

        bool IsTrackingEnabled { get; }

        FeaturesTier FeaturesTier { get; }
    }
}
