/*
 * Deployment details for the running build: application name, version, author and distribution
 * platform.
 */
using PrideVan.Xamarin.Models;

namespace PrideVan.Xamarin.Services.Interfaces.ParameterProviders
{
    public interface IDeploymentCoreParameterProvider
    {
        string ApplicationName { get; }

        string Version { get; }

        string Author { get; }

        DistributionPlatform DistributionPlatform { get; }
    }
}
