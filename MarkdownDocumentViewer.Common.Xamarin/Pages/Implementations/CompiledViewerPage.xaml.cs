/*
 * Shows compiled HTML: the constructor builds a view model from the HTML through a located factory
 * and sets it as the binding context, which the handlers cast back to read and drive it. The web
 * view height follows the page height minus 160, the back button hands navigation to the view
 * model, and each web view navigation is cancelled.
 */
using MarkdownDocumentViewer.Common.Xamarin.Pages.Interfaces;
using MarkdownDocumentViewer.Common.Xamarin.ViewModels.Interfaces;
using PrideVan.Tracking.Abstractions.Models;
using PrideVan.Xamarin.Pages.Interfaces;
using PrideVan.Tracking.Abstractions.Interfaces;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CommonServiceLocator;

namespace MarkdownDocumentViewer.Common.Xamarin.Pages.Implementations
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CompiledViewerPage : ContentPage, ICompiledViewerPage
    {
        #region Variables

        /// <summary>
        /// Field initializers run before the constructor body, so the service locator must be ready
        /// before a page is built.
        /// </summary>
        private readonly Func<string, ICompiledViewerViewModel> viewModelFactory = ServiceLocator.Current.GetInstance<Func<string, ICompiledViewerViewModel>>();
        private readonly ITracker tracker = ServiceLocator.Current.GetInstance<ITracker>();

        #endregion

        public CompiledViewerPage(string htmlContent)
        {
            InitializeComponent();

            ICompiledViewerViewModel viewModel = viewModelFactory(htmlContent);
            BindingContext = viewModel;

            // Before layout Height is -1, so this first sets -161; the size handler later sets,
            // for example, 640 for an 800-unit-high page.
            AdjustWebViewHeight();
        }

        #region Events

        /// <summary>
        /// Records a view event named after the page type each time the page appears.
        /// </summary>
        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            tracker.TrackEvent(TrackingEventCategoryCore.View.ToString(), GetType().Name);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ICompiledViewerViewModel).GoBackToEditor();
            // True marks the press as handled, so the page is not popped by default.
            return true;
        }

        private void ContentPage_SizeChanged(object sender, EventArgs e)
        {
            AdjustWebViewHeight();
        }

        #endregion

        #region Methods

        protected void AdjustWebViewHeight()
        {
            (BindingContext as ICompiledViewerViewModel).WebViewHeight = Height - 160;
        }

        #endregion

        private void WebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
            e.Cancel = true;
        }
    }
}
