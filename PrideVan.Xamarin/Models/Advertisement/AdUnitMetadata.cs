/*
 * Groups one AdMob identifier set and one Microsoft Advertising SDK identifier set for a single ad
 * slot.
 */
namespace PrideVan.Xamarin.Models.Advertisement
{
    public class AdUnitMetadata
    {
        public AdMobAdUnitMetadata AdMobAdUnitMetadata { get; set; }

        public MicrosoftAdvertisingSdkAdUnitMetadata MicrosoftAdvertisingSdkAdUnitMetadata { get; set; }
    }
}
