/*
 * Production AdMob and Microsoft Advertising SDK application ids, plus the ad unit ids for the
 * About screen.
 */
namespace PrideVan.Xamarin.Services.Interfaces.ParameterProviders
{
    public interface IAdvertisementCoreParameterProvider
    {
        string ProductionAdMobApplicationId { get; }

        string ProductionAdMobAboutAdUnitId { get; }

        string ProductionMicrosoftAdvertisingSdkApplicationId { get; }

        string ProductionMicrosoftAdvertisingSdkAboutAdUnitId { get; }
    }
}
