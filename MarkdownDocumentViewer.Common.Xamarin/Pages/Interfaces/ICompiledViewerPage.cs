using PrideVan.Xamarin.Pages.Interfaces;

namespace MarkdownDocumentViewer.Common.Xamarin.Pages.Interfaces
{
    /// <summary>
    /// The page showing the compiled HTML, created through a factory that takes the HTML.
    /// </summary>
    public interface ICompiledViewerPage : IPage
    {
    }
}
