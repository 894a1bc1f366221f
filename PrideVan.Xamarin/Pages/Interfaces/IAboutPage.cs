namespace PrideVan.Xamarin.Pages.Interfaces
{
    /// <summary>
    /// The about page, resolved from the container by this interface.
    /// </summary>
    public interface IAboutPage : IPage
    {
    }
}
