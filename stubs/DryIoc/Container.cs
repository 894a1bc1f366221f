// Stand-in for the DryIoc package, which is not served here: only the members that this program
// calls, handing the container's work on to Autofac.
using System;
using System.Collections.Generic;
using Autofac;

namespace DryIoc
{
    public interface IReuse
    {
    }

    public static class Reuse
    {
        public static readonly IReuse Transient = new ReuseKind();
        public static readonly IReuse Singleton = new ReuseKind();

        private class ReuseKind : IReuse
        {
        }
    }

    public class Rules
    {
        internal static readonly Rules Default = new Rules(false);

        private Rules(bool trackingDisposableTransients)
            => TrackingDisposableTransients = trackingDisposableTransients;

        internal bool TrackingDisposableTransients { get; }

        public Rules WithTrackingDisposableTransients() => new Rules(true);
    }

    public interface IContainer
    {
        void Register<TService, TImplementation>(IReuse reuse) where TImplementation : TService;

        void RegisterInstance<TService>(TService instance, object serviceKey);

        object Resolve(Type serviceType, object serviceKey);

        IEnumerable<object> ResolveMany(Type serviceType);
    }

    /// <summary>
    /// Collects the registrations in an Autofac container builder and builds the Autofac container
    /// on the first resolve.
    /// </summary>
    public class Container : IContainer
    {
        private readonly Rules rules;
        private readonly ContainerBuilder containerBuilder = new ContainerBuilder();
        private Autofac.IContainer autofacContainer;

        public Container(Func<Rules, Rules> configure)
            => rules = configure(Rules.Default);

        /// <summary>
        /// The Autofac container is built on the first resolve, and registrations made after that
        /// stay in the builder and are never seen, whereas DryIoc's own container still accepts
        /// registrations after resolving.
        /// </summary>
        private Autofac.IContainer AutofacContainer
            => autofacContainer ?? (autofacContainer = containerBuilder.Build());

        public void Register<TService, TImplementation>(IReuse reuse) where TImplementation : TService
        {
            var registration = containerBuilder.RegisterType<TImplementation>().As<TService>();
            if (reuse == Reuse.Singleton)
                registration.SingleInstance();
            else if (!rules.TrackingDisposableTransients)
                registration.ExternallyOwned();
        }

        public void RegisterInstance<TService>(TService instance, object serviceKey)
        {
            var registration = containerBuilder.Register(context => instance).ExternallyOwned();
            if (serviceKey == null)
                registration.As<TService>();
            else
                registration.Keyed<TService>(serviceKey);
        }

        public object Resolve(Type serviceType, object serviceKey)
            => serviceKey == null
                   ? AutofacContainer.Resolve(serviceType)
                   : AutofacContainer.ResolveKeyed(serviceKey, serviceType);

        public IEnumerable<object> ResolveMany(Type serviceType)
            => (IEnumerable<object>)AutofacContainer.Resolve(typeof(IEnumerable<>).MakeGenericType(serviceType));
    }
}
