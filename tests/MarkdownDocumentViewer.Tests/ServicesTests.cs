/*
 * Tests the Markdown compiler, the providers that derive service locator, advertisement and
 * tracking settings from the distribution platform, the ad unit metadata builder and the tracker.
 * UseServices builds an Autofac container and installs it as the process-wide ServiceLocator
 * provider. The ad metadata and tracker tests call it before constructing their objects. Those
 * objects take no arguments, yet their results change with the advertisement mode passed to
 * UseServices. Because the locator and Console.Error are global, each test resets them itself
 * rather than relying on an earlier test's setup.
 */
using System;
using System.IO;
using Autofac;
using Autofac.Extras.CommonServiceLocator;
using CommonServiceLocator;
using MarkdownDocumentViewer.Common.Xamarin.Services.Interfaces.ParameterProviders;
using MarkdownDocumentViewer.Library.Services.Implementations;
using MarkdownDocumentViewer.Xamarin.Registrations.Modules;
using MarkdownDocumentViewer.Xamarin.Services.Implementations.ParameterProviders;
using PrideVan.ImplementationsOfRegistrationAbstractions.Autofac.Services.Implementations;
using PrideVan.RegistrationAbstractions.StaticHelpers;
using PrideVan.TechnologyChoice.Models;
using PrideVan.Xamarin.Models;
using PrideVan.Xamarin.Models.Advertisement;
using PrideVan.Xamarin.Registrations.Modules;
using PrideVan.Xamarin.Services.Implementations.Advertisement;
using PrideVan.Xamarin.Services.Interfaces.ParameterProviders;
using PrideVan.Xamarin.Tracking.MicrosoftAppCenter.Services.Implementations;
using Xunit;

namespace MarkdownDocumentViewer.Tests
{
    public class ServicesTests
    {
        /// <summary>
        /// Stub deployment whose name, version and author are null, so only the distribution
        /// platform passed in can influence the providers under test.
        /// </summary>
        private class Deployment : IDeploymentParameterProvider
        {
            public Deployment(DistributionPlatform distributionPlatform) => DistributionPlatform = distributionPlatform;

            public string ApplicationName => null;

            public string Version => null;

            public string Author => null;

            public DistributionPlatform DistributionPlatform { get; }
        }

        /// <summary>
        /// Stub feature status with tracking always on and the Professional tier, so only the
        /// advertisement mode varies between test cases.
        /// </summary>
        private class FeatureStatus : IFeatureStatusCoreParameterProvider
        {
            public FeatureStatus(AdvertisementMode advertisementMode) => AdvertisementMode = advertisementMode;

            public AdvertisementMode AdvertisementMode { get; }

            public bool IsTrackingEnabled => true;

            public FeaturesTier FeaturesTier => FeaturesTier.Professional;
        }

        /// <summary>
        /// The app's parameter providers, with the advertisement mode given.
        /// </summary>
        private static void UseServices(AdvertisementMode advertisementMode)
        {
            var containerBuilder = new ContainerBuilder();
            var registrator = new AutofacRegistrator(containerBuilder);
            registrator.RegisterModule<PrideVanXamarinModule>();
            registrator.RegisterModule<ParameterProvidersModule>();
            // Registered after the modules, so in Autofac this instance is the one resolved for
            // IFeatureStatusCoreParameterProvider, overriding any registration the modules make
            // for that interface.
            containerBuilder.RegisterInstance(new FeatureStatus(advertisementMode)).As<IFeatureStatusCoreParameterProvider>();
            var container = containerBuilder.Build();
            // Each call replaces the global locator. A later UseServices call therefore discards
            // the container from an earlier test.
            ServiceLocator.SetLocatorProvider(() => new AutofacServiceLocator(container));
        }

        [Fact]
        public void CompileToHtmlTurnsAHeadingAndEmphasisIntoHtml()
        {
            // The expected HTML ends both the heading and the paragraph with a newline.
            Assert.Equal("<h1>Title</h1>\n<p>Some <em>emphasis</em>.</p>\n", new MarkdownCompiler().CompileToHtml("# Title\n\nSome *emphasis*."));
        }

        [Fact]
        public void TheTestPlatformChoosesAutofacAndTheStoreDryIoc()
        {
            // The Test platform maps to Autofac, while the Store platform maps to DryIoc.
            Assert.Equal(ServiceLocatorFramework.Autofac, new TechnologyChoiceParameterProvider(new Deployment(DistributionPlatform.Test)).ServiceLocatorFramework);
            Assert.Equal(ServiceLocatorFramework.DryIoc, new TechnologyChoiceParameterProvider(new Deployment(DistributionPlatform.Store)).ServiceLocatorFramework);
        }

        [Fact]
        public void DevelopmentDisablesAdsAndTrackingAndTheStoreEnablesThem()
        {
            var development = new FeatureStatusParameterProvider(new Deployment(DistributionPlatform.Development));
            var store = new FeatureStatusParameterProvider(new Deployment(DistributionPlatform.Store));

            // Comparing tuples checks the mode and the tracking flag in one assertion.
            Assert.Equal((AdvertisementMode.Disabled, false), (development.AdvertisementMode, development.IsTrackingEnabled));
            Assert.Equal((AdvertisementMode.Production, true), (store.AdvertisementMode, store.IsTrackingEnabled));
        }

        [Theory]
        [InlineData(AdvertisementMode.Disabled, "", "", "", "")]
        [InlineData(AdvertisementMode.Testing, "", "ca-app-pub-3940256099942544/6300978111", "3f83fe91-d6be-434d-a0ae-7351c5a997f1", "test")]
        [InlineData(AdvertisementMode.Production, "<ADMOB_APPLICATION_ID>", "admob-unit", "<MICROSOFT_ADVERTISING_APPLICATION_ID>", "microsoft-unit")]
        public void AdUnitMetadataFollowsTheAdvertisementMode(AdvertisementMode advertisementMode, string adMobApplicationId, string adMobAdUnitId, string microsoftApplicationId, string microsoftAdUnitId)
        {
            UseServices(advertisementMode);

            // The two unit names are the only inputs. Any other expected value in the cases above
            // comes from the advertisement mode.
            var adUnitMetadata = new AdUnitMetadataBuilder().BuildAdUnitMetadata("admob-unit", "microsoft-unit");

            Assert.Equal((adMobApplicationId, adMobAdUnitId), (adUnitMetadata.AdMobAdUnitMetadata.ApplicationId, adUnitMetadata.AdMobAdUnitMetadata.AdUnitId));
            Assert.Equal((microsoftApplicationId, microsoftAdUnitId), (adUnitMetadata.MicrosoftAdvertisingSdkAdUnitMetadata.ApplicationId, adUnitMetadata.MicrosoftAdvertisingSdkAdUnitMetadata.AdUnitId));
        }

        [Fact]
        public void TheTrackerAddsPlatformAndCategoryToEventsButNotToErrors()
        {
            UseServices(AdvertisementMode.Production);
            var tracking = new StringWriter();
            // Redirects the process-wide error stream so the tracker's output can be compared as
            // text.
            Console.SetError(tracking);
            var tracker = new TrackerMicrosoftAppCenter();

            tracker.TrackEvent("View", "EditorPage", ("Key", "value"));
            tracker.TrackError(new InvalidOperationException("failed"), ("Key", "value"));

            // The event gets DistributionPlatform=Store and Category=View ahead of the caller's
            // Key=value. The error carries only Key=value, and each entry ends with a newline.
            Assert.Equal("Analytics.TrackEvent: EditorPage {DistributionPlatform=Store, Category=View, Key=value}\n"
                         + "Crashes.TrackError: InvalidOperationException: failed {Key=value}\n", tracking.ToString());
            // A caller-supplied property named Category is rejected with ArgumentException.
            Assert.Throws<ArgumentException>(() => tracker.TrackEvent("View", "EditorPage", ("Category", "other")));
        }
    }
}
