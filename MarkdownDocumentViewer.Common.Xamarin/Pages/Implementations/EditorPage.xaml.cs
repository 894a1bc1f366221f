/*
 * Resolves its view model and tracker from the service locator, binds the page to the view model,
 * and keeps the view model's editor height in step with the page height. On each appearing it
 * records a view event named after the page type, and it resets the view model only while the text
 * is empty. This keeps text that is already entered when the page reappears.
 */
using CommonServiceLocator;
using PrideVan.Tracking.Abstractions.Interfaces;
using PrideVan.Tracking.Abstractions.Models;
using MarkdownDocumentViewer.Common.Xamarin.Pages.Interfaces;
using MarkdownDocumentViewer.Common.Xamarin.ViewModels.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MarkdownDocumentViewer.Common.Xamarin.Pages.Implementations
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditorPage : ContentPage, IEditorPage
    {
        /// <summary>
        /// These field initializers run before the constructor body, so both instances already
        /// exist when binding and sizing happen.
        /// </summary>
        private readonly IEditorViewModel viewModel = ServiceLocator.Current.GetInstance<IEditorViewModel>();
        private readonly ITracker tracker = ServiceLocator.Current.GetInstance<ITracker>();

        public EditorPage()
        {
            this.InitializeComponent();

            this.BindingContext = viewModel;
            
            AdjustEditorHeight();
        }

        private void ContentPage_Appearing(object sender, System.EventArgs e)
        {
            tracker.TrackEvent(TrackingEventCategoryCore.View.ToString(), GetType().Name);

            //Do not clear the editor on every appearing event. This event gets fired also when showing an
            //interstitial Ad.
            if (string.IsNullOrEmpty(viewModel.Text))
            {
                viewModel.Clear();
            }
        }

        private void ContentPage_SizeChanged(object sender, System.EventArgs e)
        {
            AdjustEditorHeight();
        }

        protected void AdjustEditorHeight()
        {
            // For example, a page 800 units high gives an editor height of 600. Before layout,
            // Xamarin.Forms reports a height of -1, so the constructor call yields -201 until
            // SizeChanged fires.
            viewModel.EditorHeight = Height - 200;
        }
    }
}
