using PrideVan.Xamarin.Services.Interfaces.ParameterProviders;

namespace MarkdownDocumentViewer.Common.Xamarin.Services.Interfaces.ParameterProviders
{
    /// <summary>
    /// Adds per-page ad unit ids for the editor and compiled viewer pages to the core advertisement
    /// parameters, one pair per ad platform.
    /// </summary>
    public interface IAdvertisementParameterProvider : IAdvertisementCoreParameterProvider
    {
        /// <summary>
        /// The ad unit Id for the Editor Page on iOS and Android.
        /// </summary>
        string ProductionAdMobEditorAdUnitId { get; }

        /// <summary>
        /// The ad unit Id for the Compiled Viewer Page on iOS and Android.
        /// </summary>
        string ProductionAdMobCompiledViewerAdUnitId { get; }

        /// <summary>
        /// The ad unit Id for the Editor Page on UWP, This is the Media Id of the Microsoft Advertisement.
        /// </summary>
        string ProductionMicrosoftAdvertisingSdkEditorAdUnitId { get; }

        /// <summary>
        /// The ad unit Id for the Compiled Viewer Page on UWP, This is the Media Id of the Microsoft Advertisement.
        /// </summary>
        string ProductionMicrosoftAdvertisingSdkCompiledViewerAdUnitId { get; }
    }
}
