using PrideVan.Xamarin.Services.Interfaces.ParameterProviders;

namespace MarkdownDocumentViewer.Common.Xamarin.Services.Interfaces.ParameterProviders
{
    /// <summary>
    /// The app's deployment identity; it adds nothing to the core deployment parameters.
    /// </summary>
    public interface IDeploymentParameterProvider : IDeploymentCoreParameterProvider
    {
    }
}
