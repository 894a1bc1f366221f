namespace PrideVan.RegistrationAbstractions.Interfaces
{
    /// <summary>
    /// Registers services with an IoC container without naming the container.
    /// </summary>
    public interface IRegistrator
    {
        /// <summary>
        /// Every resolve creates a new instance.
        /// </summary>
        void Register<TService, TImplementation>() where TImplementation : TService;

        /// <summary>
        /// The first resolve creates the instance and every later resolve returns it.
        /// </summary>
        void RegisterSingleton<TService, TImplementation>() where TImplementation : TService;

        /// <summary>
        /// The given instance is resolved by its service type together with the name.
        /// </summary>
        void RegisterNamedInstance<TService, TImplementation>(string name, TImplementation instance) where TImplementation : class, TService;
    }
}
