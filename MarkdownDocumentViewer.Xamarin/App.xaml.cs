using System;
using System.Diagnostics;
using MarkdownDocumentViewer.Xamarin.Services.Implementations.ParameterProviders;
using MarkdownDocumentViewer.Xamarin.Registrations.Modules;
using CommonServiceLocator;
using DryIoc.CommonServiceLocator;
using PrideVan.ImplementationsOfRegistrationAbstractions.Autofac.Services.Implementations;
using PrideVan.ImplementationsOfRegistrationAbstractions.DryIoc.Services.Implementations;
using PrideVan.RegistrationAbstractions.StaticHelpers;
using PrideVan.TechnologyChoice.Models;
using PrideVan.Tracking.Abstractions.Interfaces;
using PrideVan.Xamarin.Pages.Interfaces;
using Xamarin.Forms;
using MarkdownDocumentViewer.Common.Xamarin.Services.Interfaces.ParameterProviders;
using PrideVan.Tracking.Abstractions.Models;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Autofac;
using Autofac.Extras.CommonServiceLocator;

namespace MarkdownDocumentViewer.Xamarin
{
	/// <summary>
	/// Application.
	/// </summary>
	public partial class App : Application
	{
		/// <summary>
		/// DryIoc container.
		/// </summary>
		private DryIoc.IContainer dryIocContainer;

		/// <summary>
		/// Autofac container.
		/// </summary>
		private Autofac.IContainer autofacContainer;

		/// <summary>
		/// Autofac lifetime scope.
		/// </summary>
		private ILifetimeScope autofacLifetimeScope;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:MarkdownDocumentViewer.Xamarin.App" />
		/// class.
		/// </summary>
		public App()
		{
			// Loads the XAML part of the class; it runs before any service is resolved so the
			// Application resources exist first.
			InitializeComponent();

			// The deployment provider is built by hand because no container exists yet to resolve
			// it from, so the container choice cannot come from the container itself.
			var serviceLocatorFramework = new TechnologyChoiceParameterProvider(new DeploymentParameterProvider()).ServiceLocatorFramework;

			#region Container Registration
			switch (serviceLocatorFramework)
			{
				case ServiceLocatorFramework.Autofac:
					var containerBuilder = new ContainerBuilder();
					new AutofacRegistrator(containerBuilder).RegisterModule<MarkdownDocumentViewerXamarinModule>();
					autofacContainer = containerBuilder.Build();
					// The service locator resolves from this scope rather than from the root
					// container, and the scope stays open for the life of the app.
					autofacLifetimeScope = autofacContainer.BeginLifetimeScope();
					ServiceLocator.SetLocatorProvider(() => new AutofacServiceLocator(autofacLifetimeScope));
					break;
				case ServiceLocatorFramework.DryIoc:
					// Tracking disposable transients keeps transient services that hold resources
					// tied to the container, so they are disposed along with it.
					dryIocContainer = new DryIoc.Container(rules => rules.WithTrackingDisposableTransients());
					new DryIocRegistrator(dryIocContainer).RegisterModule<MarkdownDocumentViewerXamarinModule>();
					ServiceLocator.SetLocatorProvider(() => new DryIocServiceLocator(dryIocContainer));
					break;
				default:
					// Only Autofac and DryIoc are wired; any other enum value stops startup before
					// a main page is set.
					throw new Exception("Unsupported service locator framework.");
			}
			#endregion
			
			#region Setup Main Page
			// Uses begin invoke on main thread, so the first call of a
			// service does not take place on a thread, that might not be
			// main thread. This is required when using DryIoc, otherwise
			// a service might be instantiated on a generated thread.
			Device.BeginInvokeOnMainThread(() =>
			                               {
				                               // The timing covers only resolving the main page,
				                               // including the construction of its dependency
				                               // graph, and not container setup.
				                               var stopWatch = new Stopwatch();
				                               stopWatch.Start();

				                               MainPage = (Page)ServiceLocator.Current.GetInstance<IMainPage>();

				                               stopWatch.Stop();
				                               // The duration is sent as text with four decimals,
				                               // for example 0.12345 seconds becomes "0.1235
				                               // seconds".
				                               ServiceLocator.Current.GetInstance<ITracker>().TrackEvent(TrackingEventCategoryCore.Performance.ToString(),
				                                                                                         TrackingPerformanceEventActionCore.LoadNextPage.ToString(),
				                                                                                         (TrackingParameterKeyCore.Duration.ToString(), $"{stopWatch.Elapsed.TotalSeconds:F4} seconds"));
			                               });
			#endregion
		}

		/// <inheritdoc />
		protected override void OnStart()
		{
			// OnStart runs after the constructor, so the locator is already set here, but the main
			// page may not have been resolved yet.
			if (ServiceLocator.Current.GetInstance<IFeatureStatusParameterProvider>().IsTrackingEnabled)
				InitializeTracking();
		}

		/// <summary>
		/// Initializes tracking.
		/// </summary>
		protected void InitializeTracking() => InitializeAppCenterTracking();

		/// <summary>
		/// Initializes tracking for app center.
		/// </summary>
		protected void InitializeAppCenterTracking() =>
			AppCenter.Start("android=<ANDROID_APP_CENTER_SECRET>;uwp=<UWP_APP_CENTER_SECRET>;", typeof(Analytics), typeof(Crashes));

		/// <inheritdoc />
		protected override void OnSleep() { }

		/// <inheritdoc />
		protected override void OnResume() { }
	}
}
