/*
 * Gathers the Xamarin app's registrations: the common Xamarin module, the parameter providers
 * module and the running application instance. App's constructor registers it into whichever
 * container, DryIoc or Autofac, it selected.
 */
using PrideVan.RegistrationAbstractions.Interfaces;
using MarkdownDocumentViewer.Common.Xamarin.Registrations.Modules;
using PrideVan.RegistrationAbstractions.StaticHelpers;
using Xamarin.Forms;

namespace MarkdownDocumentViewer.Xamarin.Registrations.Modules
{
    /// <summary>
    /// Markdown document viewer Xamarin module.
    /// </summary>
    public class MarkdownDocumentViewerXamarinModule : IRegistrationModule
    {
        /// <inheritdoc />
        public void RegisterServices(IRegistrator registrator)
        {
            registrator.RegisterModule<MarkdownDocumentViewerCommonXamarinModule>();
            registrator.RegisterModule<ParameterProvidersModule>();
            // Captures the Application.Current value at registration time under the name
            // "currentApplication". This happens while App's constructor is still running.
            registrator.RegisterNamedInstance<Application, Application>("currentApplication", Application.Current);
        }
    }
}
