/*
 * Binds the library's markdown compiler interface to its implementation on the registrator it is
 * given.
 */
using PrideVan.RegistrationAbstractions.Interfaces;
using MarkdownDocumentViewer.Library.Services.Implementations;
using MarkdownDocumentViewer.Library.Services.Interfaces;

namespace MarkdownDocumentViewer.Library.Registrations.Modules
{
    internal class ServicesModule : IRegistrationModule
    {
        public void RegisterServices(IRegistrator registrator)
        {
            // Each request for IMarkdownCompiler resolves to MarkdownCompiler, with the lifetime
            // the registrator applies by default.
            registrator.Register<IMarkdownCompiler, MarkdownCompiler>();
        }   
    }
}
