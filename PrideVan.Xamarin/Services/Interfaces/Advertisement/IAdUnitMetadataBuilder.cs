/*
 * Builds ad unit metadata from production AdMob and Microsoft Advertising SDK ad unit ids.
 */
using PrideVan.Xamarin.Models.Advertisement;

namespace PrideVan.Xamarin.Services.Interfaces.Advertisement
{
    public interface IAdUnitMetadataBuilder
    {
        AdUnitMetadata BuildAdUnitMetadata(string productionAdMobAdUnitId, string productionMicrosoftAdvertisingSdkAdUnitId);
    }
}
