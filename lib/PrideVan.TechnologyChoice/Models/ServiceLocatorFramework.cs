namespace PrideVan.TechnologyChoice.Models
{
    /// <summary>
    /// IoC container behind the service locator.
    /// </summary>
    public enum ServiceLocatorFramework
    {
        Autofac,
        DryIoc
    }
}
