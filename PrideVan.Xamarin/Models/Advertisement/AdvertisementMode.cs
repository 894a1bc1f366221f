/*
 * Selects among three advertisement modes: disabled, testing or production.
 */
namespace PrideVan.Xamarin.Models.Advertisement
{
    public enum AdvertisementMode
    {
        Disabled,
        Testing,
        Production
    }
}
