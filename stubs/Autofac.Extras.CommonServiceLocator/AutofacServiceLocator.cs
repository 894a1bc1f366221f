// Stand-in for the Autofac.Extras.CommonServiceLocator adapter, which is not served here: a
// service locator over an Autofac lifetime scope.
using System;
using System.Collections.Generic;
using CommonServiceLocator;

namespace Autofac.Extras.CommonServiceLocator
{
    public class AutofacServiceLocator : ServiceLocatorImplBase
    {
        private readonly ILifetimeScope lifetimeScope;

        public AutofacServiceLocator(ILifetimeScope lifetimeScope)
            => this.lifetimeScope = lifetimeScope;

        protected override object DoGetInstance(Type serviceType, string key)
            => key == null
                   ? lifetimeScope.Resolve(serviceType)
                   : lifetimeScope.ResolveNamed(key, serviceType);

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
            => (IEnumerable<object>)lifetimeScope.Resolve(typeof(IEnumerable<>).MakeGenericType(serviceType));
    }
}
