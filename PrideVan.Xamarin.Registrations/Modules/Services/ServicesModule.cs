/*
 * Registers the service layer. The services module first forwards the registrator to the
 * advertisement and parameter-provider modules, then adds the navigation service. Every mapping
 * here uses RegisterSingleton, whereas pages and view models are registered with Register.
 */
using PrideVan.RegistrationAbstractions.Interfaces;
using PrideVan.RegistrationAbstractions.StaticHelpers;
using PrideVan.Xamarin.Services.Interfaces;
using PrideVan.Xamarin.Services.Implementations;
using PrideVan.Xamarin.Services.Implementations.Advertisement;
using PrideVan.Xamarin.Services.Implementations.ParameterProviders;
using PrideVan.Xamarin.Services.Interfaces.Advertisement;
using PrideVan.Xamarin.Services.Interfaces.ParameterProviders;

namespace PrideVan.Xamarin.Registrations.Modules.Services
{
	class ServicesModule : IRegistrationModule
	{
		public void RegisterServices(IRegistrator registrator)
		{
			RegistrationStaticHelper.RegisterModule<AdvertisementModule>(registrator);
			RegistrationStaticHelper.RegisterModule<ParameterProvidersModule>(registrator);

			// Runs after both nested modules have added their mappings, using the same registrator
			// they received.
			registrator.RegisterSingleton<INavigationService, NavigationService>();
		}
	}

	class AdvertisementModule : IRegistrationModule
	{
		public void RegisterServices(IRegistrator registrator)
		{
			registrator.RegisterSingleton<IAdUnitMetadataBuilder, AdUnitMetadataBuilder>();
		}
	}

	class ParameterProvidersModule : IRegistrationModule
	{
		public void RegisterServices(IRegistrator registrator)
		{
			// The common advertisement parameter provider is registered on its own, separate from
			// the ad unit metadata builder in the advertisement module.
			registrator.RegisterSingleton<ICommonAdvertisementParameterProvider, CommonAdvertisementParameterProvider>();
		}
	}
}
