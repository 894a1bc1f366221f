using PrideVan.Xamarin.ViewModels.Interfaces;
using System.Threading.Tasks;
using System.Windows.Input;

namespace MarkdownDocumentViewer.Common.Xamarin.ViewModels.Interfaces
{

    /// <summary>
    /// Custom ViewModel base class from which all Editor ViewModels are inherited.
    /// </summary>
    /// <seealso cref="PrideVan.Xamarin.ViewModels.Interfaces.IViewModelWithAdvertisement" />
    /// <seealso cref="PrideVan.Xamarin.ViewModels.Interfaces.IViewModelWithLoadingIndicator" />
    public interface IEditorViewModel : IViewModelWithAdvertisement, IViewModelWithLoadingIndicator
    {
        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>
        /// The text.
        /// </value>
        string Text { get; set; }

        /// <summary>
        /// Chooses a file from the file system.
        /// </summary>
        /// <returns></returns>
        Task ChooseFile();

        /// <summary>
        /// Gets the choose file command.
        /// </summary>
        /// <value>
        /// The choose file command.
        /// </value>
        ICommand ChooseFileCommand { get; }

        /// <summary>
        /// Clears the Text and sets it to a default value.
        /// </summary>
        void Clear();

        /// <summary>
        /// Gets the clear command.
        /// </summary>
        /// <value>
        /// The clear command.
        /// </value>
        ICommand ClearCommand { get; }

        /// <summary>
        /// Navigates to CompiledViewerPage passing HtmlContent parameter.
        /// </summary>
        /// <returns></returns>
        Task Compile();

        /// <summary>
        /// Gets the compile command.
        /// </summary>
        /// <value>
        /// The compile command.
        /// </value>
        ICommand CompileCommand { get; }

        /// <summary>
        /// Gets a value indicating whether the compile command . is enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if compile button is enabled; otherwise, <c>false</c>.
        /// </value>
        bool IsCompileButtonEnabled { get; }

        /// <summary>
        /// Height requested for the editor control; the editor page sets it to the page height
        /// minus 200 at construction and on every size change, leaving room for the buttons and ad
        /// banner.
        /// </summary>
        double EditorHeight { get; set; }
    }
}
