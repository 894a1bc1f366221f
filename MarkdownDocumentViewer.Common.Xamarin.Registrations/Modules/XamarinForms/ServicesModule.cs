#region Using Directives


using PrideVan.RegistrationAbstractions.Interfaces;

using PrideVan.Xamarin.Services.Interfaces;

using MarkdownDocumentViewer.Common.Xamarin.Services.Implementations;

#endregion

namespace MarkdownDocumentViewer.Common.Xamarin.Registrations.Modules.XamarinForms
{
    /// <summary>
    /// This class represents the registration module for the services part of the 
    /// Xamarin.Forms app.
    /// </summary>
    /// <seealso cref="IRegistrationModule" />
    public class ServicesModule : IRegistrationModule
    {
        #region Instance methods

        #region IRegistrationModule implementation

        /// <summary>
        /// Method to register the services with the IoC contrainer.
        /// </summary>
        /// <param name="registrator">The IoC container.</param>
        public void RegisterServices(IRegistrator registrator)
        {
            // This is the only singleton among this app's registrations, so every resolve of
            // IMenuProvider shares one MenuProvider. State kept in it outlives any single page or
            // view model.
            registrator.RegisterSingleton<IMenuProvider, MenuProvider>();
        }
        #endregion

        #endregion
    }
}
