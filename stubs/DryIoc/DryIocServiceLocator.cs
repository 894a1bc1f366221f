// Stand-in for the DryIoc.CommonServiceLocator adapter, which is not served here: a service
// locator over the DryIoc stand-in's container.
using System;
using System.Collections.Generic;
using CommonServiceLocator;

namespace DryIoc.CommonServiceLocator
{
    public class DryIocServiceLocator : ServiceLocatorImplBase
    {
        private readonly IContainer container;

        public DryIocServiceLocator(IContainer container)
            => this.container = container;

        protected override object DoGetInstance(Type serviceType, string key)
            => container.Resolve(serviceType, key);

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
            => container.ResolveMany(serviceType);
    }
}
