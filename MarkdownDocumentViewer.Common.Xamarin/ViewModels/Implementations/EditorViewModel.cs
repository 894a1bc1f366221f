/*
 * Drives the Markdown editor: text arrives by typing or by reading a picked file, or is cleared,
 * and compiling turns it into HTML that opens in a compiled viewer page created by a located
 * factory and pushed through the navigation service. IsLoading is raised around file picking and
 * compiling, and its inverse IsContentVisible lets the view swap content for a loading state. The
 * Text and IsLoading setters also notify their dependent properties, so the compile button and
 * visibility stay current. Services come from the service locator when the object is built.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System.Threading.Tasks;
using System.IO;
using MarkdownDocumentViewer.Common.Xamarin.Models;
using MarkdownDocumentViewer.Common.Xamarin.Pages.Interfaces;
using MarkdownDocumentViewer.Common.Xamarin.Services.Interfaces.ParameterProviders;
using MarkdownDocumentViewer.Common.Xamarin.ViewModels.Interfaces;
using MarkdownDocumentViewer.Library.Services.Interfaces;
using CommonServiceLocator;
using Xamarin.Forms;
using PrideVan.Xamarin.Models.Advertisement;
using PrideVan.Xamarin.Services.Interfaces;
using PrideVan.Xamarin.Services.Interfaces.Advertisement;
using PrideVan.Xamarin.ViewModels.Interfaces;
using PrideVan.Tracking.Abstractions.Interfaces;
using Plugin.FilePicker;
using Plugin.FilePicker.Abstractions;

namespace MarkdownDocumentViewer.Common.Xamarin.ViewModels.Implementations
{
    public class EditorViewModel : IEditorViewModel, INotifyPropertyChanged
    {
        #region Variables

        private bool isLoading;
        private string text;
        private ICommand chooseFileCommand;
        private ICommand clearCommand;
        private ICommand compileCommand;
        private double editorHeight;
        private readonly IFeatureStatusParameterProvider featureStatusParameterProvider = ServiceLocator.Current.GetInstance<IFeatureStatusParameterProvider>();
        private readonly IAdvertisementParameterProvider advertisementParameterProvider = ServiceLocator.Current.GetInstance<IAdvertisementParameterProvider>();
        private readonly IAdUnitMetadataBuilder adUnitMetadataBuilder = ServiceLocator.Current.GetInstance<IAdUnitMetadataBuilder>();
        private readonly INavigationService navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
        /// <summary>
        /// Takes compiled HTML and returns the page to show it; the result is cast to ContentPage
        /// for navigation.
        /// </summary>
        private readonly Func<string, ICompiledViewerPage> compiledViewerPageFactory = ServiceLocator.Current.GetInstance<Func<string, ICompiledViewerPage>>();
        private readonly IMarkdownCompiler markdownCompiler = ServiceLocator.Current.GetInstance<IMarkdownCompiler>();
        /// <summary>
        /// Receives errors caught while picking a file.
        /// </summary>
        private readonly ITracker tracker = ServiceLocator.Current.GetInstance<ITracker>();
        /// <summary>
        /// Used only for its main page, which shows the empty-text alert.
        /// </summary>
        private readonly Application currentApplication = ServiceLocator.Current.GetInstance<Application>("currentApplication");

        #endregion

        public EditorViewModel()
        {
            // File picking and compiling run as awaited lambdas inside commands; Clear is
            // synchronous.
            ChooseFileCommand = new Command(async () => await ChooseFile());
            ClearCommand = new Command(Clear);
            CompileCommand = new Command(async () => await Compile());
        }

        #region Properties

        /// <summary>
        /// Private setter: only ChooseFile and Compile change it.
        /// </summary>
        public bool IsLoading
        {
            get => isLoading;
            private set
            {
                if (IsLoading == value)
                {
                    return;
                }

                isLoading = value;
                // IsContentVisible is derived from IsLoading, so its change must be announced here
                // too.
                OnPropertyChanged(nameof(IsContentVisible));
                OnPropertyChanged();
            }
        }

        
        public bool IsContentVisible => !IsLoading;

        public string Text
        {
            get => text;
            set
            {
                if (string.Equals(text, value, StringComparison.Ordinal))
                {
                    return;
                }

                text = value;
                // The compile button state is computed from Text, so it is announced on each real
                // change; going from empty to one character, for example, enables it.
                OnPropertyChanged(nameof(IsCompileButtonEnabled));
                OnPropertyChanged();
            }
        }

        #endregion

        #region Methods

        public async Task ChooseFile()
        {
            try
            {
                IsLoading = true;

                // A null result means no file was chosen, and Text keeps its value.
                FileData file = await CrossFilePicker.Current.PickFile();
                if (file != null)
                {
                    using (Stream stream = file.GetStream())
                    using (StreamReader streamReader = new StreamReader(stream))
                    {
                        Text = await streamReader.ReadToEndAsync();
                    }
                }

                IsLoading = false;
            }
            catch (Exception exception)
            {
                // The error is recorded and loading is cleared; the command that runs this has no
                // handler, so the failure ends here and the editor keeps its text.
                tracker.TrackError(exception);

                IsLoading = false;
            }
        }

        public void Clear()
        {
            // Setting empty text notifies IsCompileButtonEnabled, which turns false.
            Text = string.Empty;
        }

        public async Task Compile()
        {
            IsLoading = true;

            // Same rule as IsCompileButtonEnabled: whitespace-only text such as three spaces is
            // not empty, so it is compiled rather than rejected.
            if (!string.IsNullOrEmpty(Text))
            {
                string htmlContent = markdownCompiler.CompileToHtml(Text);

                ICompiledViewerPage page = compiledViewerPageFactory(htmlContent);
                // IsLoading stays true until navigation to the new page finishes.
                await navigationService.NavigateToPage(page as ContentPage);
            }
            else
            {
                // Empty or null text never reaches the compiler; the user gets an alert instead
                // and stays on the editor.
                await currentApplication.MainPage.DisplayAlert(string.Empty, "The Markdown document text to compile is empty.", "Ok");
            }

            IsLoading = false;
        }

        #endregion

        #region Commands

        public ICommand ChooseFileCommand
        {
            get => chooseFileCommand;
            private set
            {
                if (Equals(chooseFileCommand, value))
                {
                    return;
                }

                chooseFileCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand ClearCommand
        {
            get => clearCommand;
            private set
            {
                if (Equals(clearCommand, value))
                {
                    return;
                }

                clearCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand CompileCommand
        {
            get => compileCommand;
            private set
            {
                if (Equals(compileCommand, value))
                {
                    return;
                }

                compileCommand = value;
                OnPropertyChanged();
            }
        }

        #endregion

        /// <summary>
        /// Matches the check in Compile, so a disabled button and the alert cover the same texts.
        /// </summary>
        public bool IsCompileButtonEnabled => !string.IsNullOrEmpty(Text);

        public double EditorHeight
        {
            get => editorHeight;
            set
            {
                // Exact comparison; only a different height notifies bindings.
                if (editorHeight == value)
                {
                    return;
                }

                editorHeight = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Any mode other than Disabled counts as enabled.
        /// </summary>
        public bool IsAdvertisementEnabled => featureStatusParameterProvider.AdvertisementMode != AdvertisementMode.Disabled;

        /// <summary>
        /// Built anew on each read from the editor ad unit IDs.
        /// </summary>
        public AdUnitMetadata AdUnitMetadata => adUnitMetadataBuilder.BuildAdUnitMetadata(advertisementParameterProvider.ProductionAdMobEditorAdUnitId, advertisementParameterProvider.ProductionMicrosoftAdvertisingSdkEditorAdUnitId);

        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
