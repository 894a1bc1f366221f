/*
 * Backs the compiled view page: it holds the HTML given at construction, the web view height that
 * the page pushes in, and ad settings read from located providers on each access. Going back to
 * the editor routes through the menu view model of the application's main page rather than popping
 * a page. Property setters raise change notifications only when the value really changes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using MarkdownDocumentViewer.Common.Xamarin.Models;
using MarkdownDocumentViewer.Common.Xamarin.Services.Interfaces.ParameterProviders;
using MarkdownDocumentViewer.Common.Xamarin.ViewModels.Interfaces;
using CommonServiceLocator;
using Xamarin.Forms;
using PrideVan.Xamarin.Models.Advertisement;
using PrideVan.Xamarin.Services.Interfaces.Advertisement;
using PrideVan.Xamarin.ViewModels.Interfaces;

namespace MarkdownDocumentViewer.Common.Xamarin.ViewModels.Implementations
{
    public class CompiledViewerViewModel : ICompiledViewerViewModel, INotifyPropertyChanged
    {
        #region Variables

        private string htmlContent;
        private ICommand goBackToEditorCommand;
        private double webViewHeight;
        private readonly IFeatureStatusParameterProvider featureStatusParameterProvider = ServiceLocator.Current.GetInstance<IFeatureStatusParameterProvider>();
        private readonly IAdvertisementParameterProvider advertisementParameterProvider = ServiceLocator.Current.GetInstance<IAdvertisementParameterProvider>();
        private readonly IAdUnitMetadataBuilder adUnitMetadataBuilder = ServiceLocator.Current.GetInstance<IAdUnitMetadataBuilder>();
        /// <summary>
        /// Resolved by the key currentApplication; GoBackToEditor reads its main page at call time,
        /// not at construction.
        /// </summary>
        private readonly Application currentApplication = ServiceLocator.Current.GetInstance<Application>("currentApplication");

        #endregion

        public CompiledViewerViewModel(string htmlContent)
        {
            // A null argument throws here; an empty string is accepted.
            HtmlContent = htmlContent ?? throw new ArgumentNullException(nameof(htmlContent));

            // The lambda awaits GoBackToEditor, so the command and the page's back button both use
            // that one method.
            GoBackToEditorCommand = new Command(async () => await GoBackToEditor());
        }

        #region Properties

        public string HtmlContent
        {
            get => htmlContent;
            private set
            {
                // Ordinal comparison means any difference in case or characters counts, and
                // setting the same text again raises nothing.
                if (string.Equals(htmlContent, value, StringComparison.Ordinal))
                {
                    return;
                }

                htmlContent = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Methods

        public async System.Threading.Tasks.Task GoBackToEditor()
        {
            // Each cast uses as, so unless MainPage is a MasterDetailPage whose Master is a Page
            // bound to an IMenuViewModel, this throws NullReferenceException.
            await (((currentApplication.MainPage as MasterDetailPage).Master as Page).BindingContext as IMenuViewModel).NavigateFromMenu(MenuItemType.Editor.ToString());
        }

        #endregion

        #region Commands

        public ICommand GoBackToEditorCommand
        {
            get => goBackToEditorCommand;
            private set
            {
                if (Equals(goBackToEditorCommand, value))
                {
                    return;
                }

                goBackToEditorCommand = value;
                OnPropertyChanged();
            }
        }

        #endregion

        public double WebViewHeight
        {
            get => webViewHeight;
            set
            {
                // Exact comparison: the page recomputes the height on each size change, and only a
                // different value notifies the binding.
                if (webViewHeight == value)
                {
                    return;
                }

                webViewHeight = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Any mode other than Disabled counts as enabled.
        /// </summary>
        public bool IsAdvertisementEnabled => featureStatusParameterProvider.AdvertisementMode != AdvertisementMode.Disabled;

        /// <summary>
        /// Built anew on every read from the compiled-viewer ad unit IDs; no change notification is
        /// raised for it.
        /// </summary>
        public AdUnitMetadata AdUnitMetadata => adUnitMetadataBuilder.BuildAdUnitMetadata(advertisementParameterProvider.ProductionAdMobCompiledViewerAdUnitId, advertisementParameterProvider.ProductionMicrosoftAdvertisingSdkCompiledViewerAdUnitId);

        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
