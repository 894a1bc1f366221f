#region Using Directives


using PrideVan.RegistrationAbstractions.Interfaces;

using PrideVan.RegistrationAbstractions.StaticHelpers;

using PrideVan.Xamarin.Registrations.Modules;

using PrideVan.Xamarin.Tracking.MicrosoftAppCenter.Registrations.Modules;

using MarkdownDocumentViewer.Common.Xamarin.Registrations.Modules.XamarinForms;

using MarkdownDocumentViewer.Library.Registrations.Modules;

#endregion

namespace MarkdownDocumentViewer.Common.Xamarin.Registrations.Modules
{
    /// <summary>
    /// This class represents the registration module for the shared code behind the Xamarin 
    /// application.
    /// </summary>
    /// <seealso cref="IRegistrationModule" />
    public class MarkdownDocumentViewerCommonXamarinModule : IRegistrationModule
    {
        #region Instance methods

        #region IRegistrationModule implementation

        /// <summary>
        /// Method to register the services with the IoC contrainer.
        /// </summary>
        /// <param name="registrator">The IoC container.</param>
        public void RegisterServices(IRegistrator registrator)
        {
            // Shared framework (Mobile Shared)
            RegistrationStaticHelper.RegisterModule<PrideVanXamarinModule>(
                                                                    registrator);
            // The tracking module comes right after the shared Xamarin module and ahead of the
            // Markdown library and this app's own modules. Keep any reordering in line with
            // whatever one module's registrations expect from another, since the helper's handling
            // of repeated or missing registrations is not shown here.
            RegistrationStaticHelper.RegisterModule<PrideVanXamarinTrackingMicrosoftAppCenterModule>(
                                                                    registrator);

            // Markdown (Mobile Shared)
            RegistrationStaticHelper.RegisterModule<MarkdownDocumentViewerLibraryModule>(
                                                                    registrator);

            // This Application
            RegistrationStaticHelper.RegisterModule<XamarinFormsModule>(registrator);
        }

        #endregion

        #endregion
    }
}
