/*
 * Derives feature switches from the deployment's distribution platform: advertisements run in
 * Production mode and tracking is enabled on every platform except Development, while the features
 * tier is fixed at Professional. App.OnStart reads IsTrackingEnabled to decide whether to start
 * App Center. For example, DeploymentParameterProvider reports Store, so AdvertisementMode is
 * Production and IsTrackingEnabled is true.
 */
using System;
using CommonServiceLocator;
using PrideVan.Xamarin.Models;
using PrideVan.Xamarin.Models.Advertisement;
using MarkdownDocumentViewer.Common.Xamarin.Services.Interfaces.ParameterProviders;
using PrideVan.Xamarin.Services.Interfaces.ParameterProviders;

namespace MarkdownDocumentViewer.Xamarin.Services.Implementations.ParameterProviders
{
    /// <summary>
    /// Feature status parameter provider.
    /// </summary>
    public class FeatureStatusParameterProvider : IFeatureStatusParameterProvider,
                                                  IFeatureStatusCoreParameterProvider
    {
        /// <summary>
        /// Deployment parameter provider.
        /// </summary>
        private readonly IDeploymentParameterProvider deploymentParameterProvider;

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="FeatureStatusParameterProvider"/> class.
        /// </summary>
        /// <param name="deploymentParameterProvider">Deployment parameter provider.</param>
        public FeatureStatusParameterProvider(IDeploymentParameterProvider deploymentParameterProvider)
        {
            // A null argument falls back to resolving the deployment provider from the service
            // locator. Construction on that path needs a locator provider already set, which App's
            // constructor does before it first resolves services. A non-null argument is stored as
            // given.
            if (deploymentParameterProvider is null)
                this.deploymentParameterProvider = ServiceLocator.Current.GetInstance<IDeploymentParameterProvider>();
            else
                this.deploymentParameterProvider =
                    deploymentParameterProvider ?? throw new ArgumentNullException(nameof(deploymentParameterProvider));
        }

        /// <inheritdoc />
        public AdvertisementMode AdvertisementMode => deploymentParameterProvider.DistributionPlatform != DistributionPlatform.Development
                                                          ? AdvertisementMode.Production
                                                          : AdvertisementMode.Disabled;

        /// <inheritdoc />
        public bool IsTrackingEnabled => deploymentParameterProvider.DistributionPlatform != DistributionPlatform.Development;

        /// <inheritdoc />
        public FeaturesTier FeaturesTier => FeaturesTier.Professional;
    }
}
