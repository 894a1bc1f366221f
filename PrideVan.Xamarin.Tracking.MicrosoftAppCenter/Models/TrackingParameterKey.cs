/*
 * Fixed event parameter keys, sent to App Center as their enum names.
 */
namespace PrideVan.Xamarin.Tracking.MicrosoftAppCenter.Models
{
	enum TrackingParameterKey
	{
		Category,
		DistributionPlatform
	}
}
