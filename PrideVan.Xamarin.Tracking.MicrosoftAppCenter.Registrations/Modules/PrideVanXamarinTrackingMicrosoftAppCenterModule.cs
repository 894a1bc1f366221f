using PrideVan.RegistrationAbstractions.Interfaces;
using PrideVan.RegistrationAbstractions.StaticHelpers;

namespace PrideVan.Xamarin.Tracking.MicrosoftAppCenter.Registrations.Modules
{
    /// <summary>
    /// Implementation of <see cref="IRegistrationModule"/> for register services of PrideVan.Xamarin.Tracking.MicrosoftAppCenter lib.
    /// </summary>
    public class PrideVanXamarinTrackingMicrosoftAppCenterModule : IRegistrationModule
    {
        /// <inheritdoc />
        public void RegisterServices(IRegistrator registrator)
        {
            // Delegates to the internal services module, so this public module is the only entry
            // point callers load; registrations added to ServicesModule take effect through here.
            RegistrationStaticHelper.RegisterModule<ServicesModule>(registrator);
        }
    }
}
