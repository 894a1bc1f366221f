#region Using Directives


using PrideVan.RegistrationAbstractions.Interfaces;

using MarkdownDocumentViewer.Common.Xamarin.Pages.Implementations;
using MarkdownDocumentViewer.Common.Xamarin.Pages.Interfaces;

#endregion

namespace MarkdownDocumentViewer.Common.Xamarin.Registrations.Modules.XamarinForms
{
    /// <summary>
    /// This class represents the registration module for the pages part of the 
    /// Xamarin.Forms app.
    /// </summary>
    /// <seealso cref="IRegistrationModule" />
    public class PagesModule : IRegistrationModule
    {
        #region Instance methods

        #region IRegistrationModule implementation

        /// <summary>
        /// Method to register the services with the IoC contrainer.
        /// </summary>
        /// <param name="registrator">The IoC container.</param>
        public void RegisterServices(IRegistrator registrator)
        {
            // Register is used here rather than RegisterSingleton, the call ServicesModule makes
            // for the menu provider. Pages are resolved through their interfaces, so swapping a
            // page type only needs this mapping changed.
            registrator.Register<IEditorPage, EditorPage>();
            registrator.Register<ICompiledViewerPage, CompiledViewerPage>();
        }

        #endregion

        #endregion
    }
}
