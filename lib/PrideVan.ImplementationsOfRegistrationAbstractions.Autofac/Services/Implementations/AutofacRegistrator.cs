using Autofac;
using PrideVan.RegistrationAbstractions.Interfaces;

namespace PrideVan.ImplementationsOfRegistrationAbstractions.Autofac.Services.Implementations
{
    /// <summary>
    /// Implementation of <see cref="IRegistrator"/> over an Autofac container builder; the
    /// container is built by the caller once every module is registered.
    /// </summary>
    public class AutofacRegistrator : IRegistrator
    {
        private readonly ContainerBuilder containerBuilder;

        public AutofacRegistrator(ContainerBuilder containerBuilder)
            => this.containerBuilder = containerBuilder;

        public void Register<TService, TImplementation>() where TImplementation : TService
            => containerBuilder.RegisterType<TImplementation>().As<TService>();

        public void RegisterSingleton<TService, TImplementation>() where TImplementation : TService
            => containerBuilder.RegisterType<TImplementation>().As<TService>().SingleInstance();

        public void RegisterNamedInstance<TService, TImplementation>(string name, TImplementation instance) where TImplementation : class, TService
            => containerBuilder.RegisterInstance(instance).Named<TService>(name);
    }
}
