using PrideVan.Xamarin.ViewModels.Interfaces;
using System.Threading.Tasks;
using System.Windows.Input;

namespace MarkdownDocumentViewer.Common.Xamarin.ViewModels.Interfaces
{

    /// <summary>
    /// Custom ViewModel base class from which all CompiledViewer ViewModels are inherited.
    /// </summary>
    /// <seealso cref="PrideVan.Xamarin.ViewModels.Interfaces.IViewModelWithAdvertisement" />
    public interface ICompiledViewerViewModel : IViewModelWithAdvertisement
    {
        /// <summary>
        /// Gets the html content.
        /// </summary>
        /// <value>
        /// The content.
        /// </value>
        string HtmlContent { get; }

        /// <summary>
        /// Navigates back to EditorView
        /// </summary>
        /// <returns></returns>
        Task GoBackToEditor();

        /// <summary>
        /// Gets the go back to editor command.
        /// </summary>
        /// <value>
        /// The go back to editor command.
        /// </value>
        ICommand GoBackToEditorCommand { get; }

        /// <summary>
        /// Height requested for the web view showing the HTML content, set by the page so it can
        /// follow the page size.
        /// </summary>
        double WebViewHeight { get; set; }
    }
}
