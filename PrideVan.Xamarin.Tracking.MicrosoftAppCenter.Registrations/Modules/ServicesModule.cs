/*
 * Registers TrackerMicrosoftAppCenter as the ITracker implementation through the registrator's
 * singleton registration.
 */
using PrideVan.RegistrationAbstractions.Interfaces;
using PrideVan.Tracking.Abstractions.Interfaces;
using PrideVan.Xamarin.Tracking.MicrosoftAppCenter.Services.Implementations;

namespace PrideVan.Xamarin.Tracking.MicrosoftAppCenter.Registrations.Modules
{
    /// <summary>
    /// Internal, so other assemblies reach it only through
    /// PrideVanXamarinTrackingMicrosoftAppCenterModule, which registers it via
    /// RegistrationStaticHelper.
    /// </summary>
    internal class ServicesModule : IRegistrationModule
    {
        public void RegisterServices(IRegistrator registrator)
        {
            registrator.RegisterSingleton<ITracker, TrackerMicrosoftAppCenter>();
        }
    }
}
