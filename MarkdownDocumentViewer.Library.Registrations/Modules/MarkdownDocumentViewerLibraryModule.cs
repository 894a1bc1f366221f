/*
 * Public entry point that registers the library's services by handing the registrator on to the
 * internal ServicesModule.
 */
using PrideVan.RegistrationAbstractions.Interfaces;
using PrideVan.RegistrationAbstractions.StaticHelpers;

namespace MarkdownDocumentViewer.Library.Registrations.Modules
{
    public class MarkdownDocumentViewerLibraryModule : IRegistrationModule
    {
        public void RegisterServices(IRegistrator registrator)
        {
            // The generic helper lets this public module run the internal ServicesModule's
            // registrations.
            RegistrationStaticHelper.RegisterModule<ServicesModule>(registrator);
        }
    }
}
