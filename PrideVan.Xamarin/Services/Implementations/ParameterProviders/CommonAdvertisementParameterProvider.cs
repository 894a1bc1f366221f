/*
 * Supplies the two fixed ad metadata sets, used when advertising is disabled or in testing. Each
 * getter builds new objects on every read, so a caller that changes one result does not affect
 * later reads.
 */
using PrideVan.Xamarin.Models.Advertisement;
using PrideVan.Xamarin.Services.Interfaces.ParameterProviders;

namespace PrideVan.Xamarin.Services.Implementations.ParameterProviders
{
    public class CommonAdvertisementParameterProvider : ICommonAdvertisementParameterProvider
    {
        public AdUnitMetadata EmptyAdUnitMetadata
        {
            get
            {
                // All four identifiers are empty strings, not null.
                return new AdUnitMetadata()
                {
                    AdMobAdUnitMetadata = new AdMobAdUnitMetadata() { ApplicationId = string.Empty, AdUnitId = string.Empty },
                    MicrosoftAdvertisingSdkAdUnitMetadata = new MicrosoftAdvertisingSdkAdUnitMetadata() { ApplicationId = string.Empty, AdUnitId = string.Empty },
                };
            }
        }

        public AdUnitMetadata TestingAdUnitMetadata
        {
            get
            {
                // The AdMob application ID stays empty, while the other three fields hold fixed
                // test values.
                return new AdUnitMetadata()
                {
                    AdMobAdUnitMetadata = new AdMobAdUnitMetadata() { ApplicationId = string.Empty, AdUnitId = "ca-app-pub-3940256099942544/6300978111" },
                    MicrosoftAdvertisingSdkAdUnitMetadata = new MicrosoftAdvertisingSdkAdUnitMetadata() { ApplicationId = "3f83fe91-d6be-434d-a0ae-7351c5a997f1", AdUnitId = "test" },
                };
            }
        }
    }
}
