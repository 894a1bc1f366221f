using MarkdownDocumentViewer.Common.Xamarin.Services.Interfaces.ParameterProviders;
using PrideVan.Xamarin.Services.Interfaces.ParameterProviders;

namespace MarkdownDocumentViewer.Xamarin.Services.Implementations.ParameterProviders
{
    /// <summary>
    /// Advertisement parameter provider.
    /// </summary>
    public class AdvertisementParameterProvider : IAdvertisementParameterProvider,
                                                  IAdvertisementCoreParameterProvider
    {
        #region Implementation of IAdvertisementCoreParameterProvider
        #region AdMob App Ids
        /// <inheritdoc />
        public string ProductionAdMobApplicationId => "<ADMOB_APPLICATION_ID>";
        #endregion

        #region AdMob About Ad Unit Ids
        /// <inheritdoc />
        public string ProductionAdMobAboutAdUnitId => "<ADMOB_ABOUT_AD_UNIT_ID>";
        #endregion

        #region MicrosoftAdvertisingSdk App Ids
        /// <inheritdoc />
        public string ProductionMicrosoftAdvertisingSdkApplicationId => "<MICROSOFT_ADVERTISING_APPLICATION_ID>";
        #endregion

        #region MicrosoftAdvertisingSdk About Ad Unit Ids
        /// <inheritdoc />
        public string ProductionMicrosoftAdvertisingSdkAboutAdUnitId => "<MICROSOFT_ADVERTISING_ABOUT_AD_UNIT_ID>";
        #endregion
        #endregion

        #region Implementation of IAdvertisementParameterProvider
        #region AdMob Ad Unit Ids
        /// <inheritdoc />
        public string ProductionAdMobEditorAdUnitId => "<ADMOB_EDITOR_AD_UNIT_ID>";

        /// <inheritdoc />
        public string ProductionAdMobCompiledViewerAdUnitId => "<ADMOB_COMPILED_VIEWER_AD_UNIT_ID>";
        #endregion

        #region Microsoft Advertising Sdk Ad Unit Ids
        /// <inheritdoc />
        public string ProductionMicrosoftAdvertisingSdkEditorAdUnitId => "<MICROSOFT_ADVERTISING_EDITOR_AD_UNIT_ID>";
        /// <inheritdoc />
        public string ProductionMicrosoftAdvertisingSdkCompiledViewerAdUnitId => "<MICROSOFT_ADVERTISING_COMPILED_VIEWER_AD_UNIT_ID>";
        #endregion
        #endregion
    }
}
