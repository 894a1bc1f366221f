#region Using Directives


using PrideVan.RegistrationAbstractions.Interfaces;
using PrideVan.RegistrationAbstractions.StaticHelpers;

#endregion

namespace MarkdownDocumentViewer.Common.Xamarin.Registrations.Modules.XamarinForms
{
    /// <summary>
    /// This class represents the registration module for the Xamarin.Forms app.
    /// </summary>
    /// <seealso cref="IRegistrationModule" />
    public class XamarinFormsModule : IRegistrationModule
    {
        #region Instance methods

        #region IRegistrationModule implementation

        /// <summary>
        /// Method to register the services with the IoC contrainer.
        /// </summary>
        /// <param name="registrator">The IoC container.</param>
        public void RegisterServices(IRegistrator registrator)
        {
            // These calls run in order: view models, then pages, then services. Any new app-level
            // module has to be added here, or nothing in it gets registered with the container.
            RegistrationStaticHelper.RegisterModule<ViewModelsModule>(registrator);
            RegistrationStaticHelper.RegisterModule<PagesModule>(registrator);
            RegistrationStaticHelper.RegisterModule<ServicesModule>(registrator);
        }

        #endregion

        #endregion
    }
}
