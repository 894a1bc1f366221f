/*
 * Picks the dependency injection container from the distribution platform: Test selects Autofac,
 * and any other platform selects DryIoc. App's constructor reads ServiceLocatorFramework before
 * any container exists, passing in a freshly created DeploymentParameterProvider. With that
 * provider's Store platform the result is DryIoc.
 */
using MarkdownDocumentViewer.Common.Xamarin.Services.Interfaces.ParameterProviders;
using System;
using CommonServiceLocator;
using TechnologyChoiceServiceLocatorFramework = PrideVan.TechnologyChoice.Models.ServiceLocatorFramework;
using PrideVan.Xamarin.Models;

namespace MarkdownDocumentViewer.Xamarin.Services.Implementations.ParameterProviders
{
	/// <summary>
	/// Technology choice parameter provider.
	/// </summary>
	public class TechnologyChoiceParameterProvider : ITechnologyChoiceParameterProvider
	{
		/// <summary>
		/// Deployment parameter provider.
		/// </summary>
		private readonly IDeploymentParameterProvider deploymentParameterProvider;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="TechnologyChoiceParameterProvider"/> class.
		/// </summary>
		/// <param name="deploymentParameterProvider">Deployment parameter provider.</param>
		public TechnologyChoiceParameterProvider(IDeploymentParameterProvider deploymentParameterProvider)
		{
			// Null input resolves the deployment provider from the service locator, which works
			// only once a locator provider has been set. App avoids this path by passing a
			// concrete instance.
			if (deploymentParameterProvider is null)
				this.deploymentParameterProvider = ServiceLocator.Current.GetInstance<IDeploymentParameterProvider>();
			else
				this.deploymentParameterProvider =
					deploymentParameterProvider ?? throw new ArgumentNullException(nameof(deploymentParameterProvider));
		}

		/// <inheritdoc />
		public TechnologyChoiceServiceLocatorFramework ServiceLocatorFramework =>
			deploymentParameterProvider.DistributionPlatform != DistributionPlatform.Test
				? TechnologyChoiceServiceLocatorFramework.DryIoc
				: TechnologyChoiceServiceLocatorFramework.Autofac;
	}
}
