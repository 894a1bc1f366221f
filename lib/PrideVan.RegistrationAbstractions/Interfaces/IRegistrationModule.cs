namespace PrideVan.RegistrationAbstractions.Interfaces
{
    /// <summary>
    /// A group of registrations that a library or an app hands to a registrator.
    /// </summary>
    public interface IRegistrationModule
    {
        void RegisterServices(IRegistrator registrator);
    }
}
