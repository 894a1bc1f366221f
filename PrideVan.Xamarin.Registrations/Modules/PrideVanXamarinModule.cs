/*
 * Wires the app's pages and view models into a shared registrator by grouping registrations into
 * modules. The public root module is the entry point: it passes the registrator through the static
 * helper to the services, view-model and page modules.
 */
using PrideVan.RegistrationAbstractions.Interfaces;
using PrideVan.RegistrationAbstractions.StaticHelpers;
using PrideVan.Xamarin.Registrations.Modules.Services;
using PrideVan.Xamarin.Services.Implementations.Advertisement;
using PrideVan.Xamarin.Services.Implementations.ParameterProviders;
using PrideVan.Xamarin.Services.Interfaces.Advertisement;
using PrideVan.Xamarin.Services.Interfaces.ParameterProviders;
using PrideVan.Xamarin.Services;
using PrideVan.Xamarin.Services.Implementations;
using PrideVan.Xamarin.Pages.Interfaces;
using PrideVan.Xamarin.Pages.Implementations;
using PrideVan.Xamarin.ViewModels.Interfaces;
using PrideVan.Xamarin.ViewModels.Implementations;

namespace PrideVan.Xamarin.Registrations.Modules
{
	public class PrideVanXamarinModule : IRegistrationModule
	{
		public void RegisterServices(IRegistrator registrator)
		{
			// Every nested module receives this same registrator, so all mappings below accumulate
			// in one place, added in the order services, view models, then pages.
			RegistrationStaticHelper.RegisterModule<ServicesModule>(registrator);
			RegistrationStaticHelper.RegisterModule<ViewModelsModule>(registrator);
			RegistrationStaticHelper.RegisterModule<PagesModule>(registrator);
		}
	}

	/// <summary>
	/// Declared without an access modifier, so it is internal and not visible outside this
	/// assembly; each page interface maps to one concrete page type.
	/// </summary>
	class PagesModule : IRegistrationModule
	{
		public void RegisterServices(IRegistrator registrator)
		{
			registrator.Register<IAboutPage, AboutPage>();
			registrator.Register<IMenuPage, MenuPage>();
			registrator.Register<IMainPage, MainPage>();
		}
	}

	class ViewModelsModule : IRegistrationModule
	{
		public void RegisterServices(IRegistrator registrator)
		{
			registrator.Register<IAboutViewModel, AboutViewModel>();
			registrator.Register<IMenuViewModel, MenuViewModel>();
		}
	}
}
