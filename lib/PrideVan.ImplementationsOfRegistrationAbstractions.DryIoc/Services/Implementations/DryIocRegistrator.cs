/*
 * Maps each registration style onto a DryIoc container: plain registrations get transient reuse,
 * singletons get singleton reuse, and named instances are keyed by their name.
 */
using DryIoc;
using PrideVan.RegistrationAbstractions.Interfaces;

namespace PrideVan.ImplementationsOfRegistrationAbstractions.DryIoc.Services.Implementations
{
    /// <summary>
    /// Implementation of <see cref="IRegistrator"/> over a DryIoc container.
    /// </summary>
    public class DryIocRegistrator : IRegistrator
    {
        private readonly IContainer container;

        public DryIocRegistrator(IContainer container)
            => this.container = container;

        public void Register<TService, TImplementation>() where TImplementation : TService
            => container.Register<TService, TImplementation>(Reuse.Transient);

        public void RegisterSingleton<TService, TImplementation>() where TImplementation : TService
            => container.Register<TService, TImplementation>(Reuse.Singleton);

        /// <summary>
        /// The name becomes the DryIoc service key, so a resolve must pass the same string as its
        /// key to get this instance.
        /// </summary>
        public void RegisterNamedInstance<TService, TImplementation>(string name, TImplementation instance) where TImplementation : class, TService
            => container.RegisterInstance<TService>(instance, serviceKey: name);
    }
}
