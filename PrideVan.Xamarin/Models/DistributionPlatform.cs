/*
 * Lists the stores a build can be distributed through, plus development, test and generic store
 * values.
 */
namespace PrideVan.Xamarin.Models
{
    public enum DistributionPlatform
    {
        Personal,
        GooglePlay,
        AmazonAppstore,
        SlideMe,
        MicrosoftStore,
        AppleAppStore,
        SamsungGalaxyStore,
        HuaweiAppStore,
        Development,
        Test,
        Store
    }
}
