using PrideVan.RegistrationAbstractions.Interfaces;

namespace PrideVan.RegistrationAbstractions.StaticHelpers
{
    public static class RegistrationStaticHelper
    {
        /// <summary>
        /// Creates the module and lets it register its services with the registrator.
        /// </summary>
        public static void RegisterModule<TModule>(this IRegistrator registrator) where TModule : IRegistrationModule, new()
            => new TModule().RegisterServices(registrator);
    }
}
