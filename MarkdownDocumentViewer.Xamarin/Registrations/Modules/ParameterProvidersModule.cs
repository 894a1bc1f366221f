/*
 * Registers the app's parameter providers as singletons, mapping each pair of app-level and core
 * interfaces to one implementation class.
 */
using MarkdownDocumentViewer.Common.Xamarin.Services.Interfaces.ParameterProviders;
using MarkdownDocumentViewer.Xamarin.Services.Implementations.ParameterProviders;
using PrideVan.RegistrationAbstractions.Interfaces;
using PrideVan.Xamarin.Services.Interfaces.ParameterProviders;

namespace MarkdownDocumentViewer.Xamarin.Registrations.Modules
{
    /// <summary>
    /// Parameter providers module.
    /// </summary>
    public class ParameterProvidersModule : IRegistrationModule
    {
        #region Implementation of IRegistrationModule
        /// <inheritdoc />
        public void RegisterServices(IRegistrator registrator)
        {
            // The same implementation is registered separately under both interfaces of each pair.
            // Consumers of either advertisement interface therefore resolve to
            // AdvertisementParameterProvider.
            registrator.RegisterSingleton<IAdvertisementParameterProvider, AdvertisementParameterProvider>();
            registrator.RegisterSingleton<IAdvertisementCoreParameterProvider, AdvertisementParameterProvider>();
            // This is the deployment provider that FeatureStatusParameterProvider and
            // TechnologyChoiceParameterProvider receive through their constructors. Its platform
            // drives the advertisement, tracking and container choices.
            registrator.RegisterSingleton<IDeploymentParameterProvider, DeploymentParameterProvider>();
            registrator.RegisterSingleton<IDeploymentCoreParameterProvider, DeploymentParameterProvider>();
            registrator.RegisterSingleton<IFeatureStatusParameterProvider, FeatureStatusParameterProvider>();
            registrator.RegisterSingleton<IFeatureStatusCoreParameterProvider, FeatureStatusParameterProvider>();
            // Only the app-level interface is registered for technology choice. App reads the
            // container choice before any container exists, by constructing this provider
            // directly.
            registrator.RegisterSingleton<ITechnologyChoiceParameterProvider, TechnologyChoiceParameterProvider>();
        }
        #endregion
    }
}
