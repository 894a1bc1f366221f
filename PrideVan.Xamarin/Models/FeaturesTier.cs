/*
 * Two feature levels a build can run with: basic and professional.
 */
namespace PrideVan.Xamarin.Models
{
    public enum FeaturesTier
    {
        Basic,
        Professional
    }
}
