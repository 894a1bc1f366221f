using PrideVan.Xamarin.Pages.Interfaces;

namespace MarkdownDocumentViewer.Common.Xamarin.Pages.Interfaces
{
    /// <summary>
    /// The Markdown editor page, resolved from the container by this interface.
    /// </summary>
    public interface IEditorPage : IPage
    {
    }
}
