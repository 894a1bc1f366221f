namespace PrideVan.Xamarin.Pages.Interfaces
{
    /// <summary>
    /// The menu page, resolved from the container by this interface.
    /// </summary>
    public interface IMenuPage : IPage
    {
    }
}
