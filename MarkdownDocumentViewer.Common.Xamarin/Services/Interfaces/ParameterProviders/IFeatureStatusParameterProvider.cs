using PrideVan.Xamarin.Services.Interfaces.ParameterProviders;

namespace MarkdownDocumentViewer.Common.Xamarin.Services.Interfaces.ParameterProviders
{
    /// <summary>
    /// The app's feature switches; it adds nothing to the core feature status parameters.
    /// </summary>
    public interface IFeatureStatusParameterProvider : IFeatureStatusCoreParameterProvider
    {
    }
}
