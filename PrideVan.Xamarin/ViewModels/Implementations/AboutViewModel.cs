/*
 * Supplies the About screen's read-only values: name, version and author text from the deployment
 * provider, whether ads are shown, and ad unit metadata. Its four providers are resolved from the
 * service locator in field initializers, so the locator must be set up before this view model is
 * built. Every property skips change notification and recomputes from the providers on each read.
 */
using System.ComponentModel;
using CommonServiceLocator;
using PrideVan.Xamarin.Models.Advertisement;
using PrideVan.Xamarin.Services.Interfaces;
using PrideVan.Xamarin.Services.Interfaces.Advertisement;
using PrideVan.Xamarin.Services.Interfaces.ParameterProviders;
using PrideVan.Xamarin.ViewModels.Interfaces;
using PropertyChanged;

namespace PrideVan.Xamarin.ViewModels.Implementations
{
    public class AboutViewModel : IAboutViewModel, INotifyPropertyChanged
    {
        private readonly IFeatureStatusCoreParameterProvider featureStatusParameterProvider = ServiceLocator.Current.GetInstance<IFeatureStatusCoreParameterProvider>();
        private readonly IAdvertisementCoreParameterProvider advertisementParameterProvider = ServiceLocator.Current.GetInstance<IAdvertisementCoreParameterProvider>();
        private readonly IDeploymentCoreParameterProvider deploymentParameterProvider = ServiceLocator.Current.GetInstance<IDeploymentCoreParameterProvider>();
        private readonly IAdUnitMetadataBuilder adUnitMetadataBuilder = ServiceLocator.Current.GetInstance<IAdUnitMetadataBuilder>();

        public event PropertyChangedEventHandler PropertyChanged;

        [DoNotNotify]
        public string ApplicationName
        {
            get { return deploymentParameterProvider.ApplicationName; }
        }
        /// <summary>
        /// Prefixes the provider's version, so a version of 1.4 reads "version 1.4"; the author
        /// text likewise becomes "by " plus the author plus a period.
        /// </summary>
        [DoNotNotify]
        public string ApplicationVersionText
            => "version " + deploymentParameterProvider.Version;
        [DoNotNotify]
        public string ApplicationAuthorText
            => "by " + deploymentParameterProvider.Author + ".";

        /// <summary>
        /// Ads show in every mode except Disabled.
        /// </summary>
        [DoNotNotify]
        public bool IsAdvertisementEnabled
            => featureStatusParameterProvider.AdvertisementMode != AdvertisementMode.Disabled;

        /// <summary>
        /// Builds new metadata on every read from the production AdMob and Microsoft Advertising
        /// About ad unit ids.
        /// </summary>
        [DoNotNotify]
        public AdUnitMetadata AdUnitMetadata => adUnitMetadataBuilder.BuildAdUnitMetadata(advertisementParameterProvider.ProductionAdMobAboutAdUnitId, advertisementParameterProvider.ProductionMicrosoftAdvertisingSdkAboutAdUnitId);
    }
}
