/*
 * About screen view model: the application name plus version and author text, with advertisement
 * settings inherited.
 */
namespace PrideVan.Xamarin.ViewModels.Interfaces
{
    public interface IAboutViewModel : IViewModelWithAdvertisement
    {
        string ApplicationName { get; }

        string ApplicationVersionText { get; }

        string ApplicationAuthorText { get; }
    }
}
