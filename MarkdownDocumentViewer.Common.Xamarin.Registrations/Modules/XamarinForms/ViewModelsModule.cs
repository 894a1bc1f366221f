#region Using Directives


using PrideVan.RegistrationAbstractions.Interfaces;

using MarkdownDocumentViewer.Common.Xamarin.ViewModels.Implementations;
using MarkdownDocumentViewer.Common.Xamarin.ViewModels.Interfaces;

#endregion

namespace MarkdownDocumentViewer.Common.Xamarin.Registrations.Modules.XamarinForms
{
    /// <summary>
    /// This class represents the registration module for the view model part of the 
    /// Xamarin.Forms app.
    /// </summary>
    /// <seealso cref="IRegistrationModule" />
    public class ViewModelsModule : IRegistrationModule
    {
        #region Instance methods

        #region IRegistrationModule implementation

        /// <summary>
        /// Method to register the services with the IoC contrainer.
        /// </summary>
        /// <param name="registrator">The IoC container.</param>
        public void RegisterServices(IRegistrator registrator)
        {
            // These view models are registered with Register, like the pages, and not with
            // RegisterSingleton, as the menu provider is. Each editor and compiled viewer mapping
            // is kept beside its page in PagesModule.
            registrator.Register<IEditorViewModel, EditorViewModel>();
            registrator.Register<ICompiledViewerViewModel, CompiledViewerViewModel>();
        }

        #endregion

        #endregion
    }
}
