/*
 * Supplies a ServiceLocatorFramework value through one read-only property.
 */
using PrideVan.TechnologyChoice.Models;

namespace MarkdownDocumentViewer.Common.Xamarin.Services.Interfaces.ParameterProviders
{
    public interface ITechnologyChoiceParameterProvider
    {
        ServiceLocatorFramework ServiceLocatorFramework { get; }
    }
}
