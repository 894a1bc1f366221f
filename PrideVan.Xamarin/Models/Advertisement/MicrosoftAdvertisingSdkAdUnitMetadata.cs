/*
 * Holds the application and ad unit identifiers for one Microsoft Advertising SDK slot.
 */
namespace PrideVan.Xamarin.Models.Advertisement
{
    public class MicrosoftAdvertisingSdkAdUnitMetadata
    {
        public string ApplicationId { get; set; }

        public string AdUnitId { get; set; }
    }
}
