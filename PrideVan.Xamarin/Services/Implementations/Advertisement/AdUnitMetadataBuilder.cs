/*
 * Chooses which advertising unit identifiers the app uses, based on the advertisement mode from
 * the feature status provider. Disabled mode returns blank metadata and Testing returns fixed test
 * metadata, both from the common advertisement provider. Only Production combines application IDs
 * from the advertisement provider with the unit IDs the caller passes. The three providers are
 * resolved from the service locator when the builder is created, since field initializers run
 * before any method can be called.
 */
using CommonServiceLocator;
using PrideVan.Xamarin.Models.Advertisement;
using PrideVan.Xamarin.Services.Interfaces.Advertisement;
using PrideVan.Xamarin.Services.Interfaces.ParameterProviders;
using System;

namespace PrideVan.Xamarin.Services.Implementations.Advertisement
{
    public class AdUnitMetadataBuilder : IAdUnitMetadataBuilder
    {
        /// <summary>
        /// The two unit ID arguments are read only in Production mode and ignored otherwise, so
        /// callers can pass their production values in every mode.
        /// </summary>
        public AdUnitMetadata BuildAdUnitMetadata(
            string productionAdMobAdUnitId,
            string productionMicrosoftAdvertisingSdkAdUnitId)
        {
            switch (featureStatusParameterProvider.AdvertisementMode)
            {
                case AdvertisementMode.Disabled:
                    return commonAdvertisementParameterProvider.EmptyAdUnitMetadata;
                case AdvertisementMode.Testing:
                    return commonAdvertisementParameterProvider.TestingAdUnitMetadata;
                case AdvertisementMode.Production:
                    return new AdUnitMetadata()
                    {
                        AdMobAdUnitMetadata = new AdMobAdUnitMetadata() { ApplicationId = advertisementParameterProvider.ProductionAdMobApplicationId, AdUnitId = productionAdMobAdUnitId },
                        MicrosoftAdvertisingSdkAdUnitMetadata = new MicrosoftAdvertisingSdkAdUnitMetadata() { ApplicationId = advertisementParameterProvider.ProductionMicrosoftAdvertisingSdkApplicationId, AdUnitId = productionMicrosoftAdvertisingSdkAdUnitId },
                    };
                // Any other mode value, such as an integer cast to the enum, ends here with an
                // exception.
                default:
                    throw new Exception("Unsupported adrvertisement mode.");
            }
        }

        private readonly IFeatureStatusCoreParameterProvider featureStatusParameterProvider
            = ServiceLocator.Current.GetInstance<IFeatureStatusCoreParameterProvider>();
        private readonly ICommonAdvertisementParameterProvider commonAdvertisementParameterProvider
            = ServiceLocator.Current.GetInstance<ICommonAdvertisementParameterProvider>();
        private readonly IAdvertisementCoreParameterProvider advertisementParameterProvider
            = ServiceLocator.Current.GetInstance<IAdvertisementCoreParameterProvider>();
    }
}
