namespace PrideVan.Xamarin.Pages.Interfaces
{
    /// <summary>
    /// The main page, resolved from the container by this interface.
    /// </summary>
    public interface IMainPage : IPage
    {
    }
}
