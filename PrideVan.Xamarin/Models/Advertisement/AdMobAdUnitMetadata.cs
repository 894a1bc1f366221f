/*
 * Holds the application and ad unit identifiers for one AdMob ad slot.
 */
namespace PrideVan.Xamarin.Models.Advertisement
{
    public class AdMobAdUnitMetadata
    {
        public string ApplicationId { get; set; }

        public string AdUnitId { get; set; }
    }
}
