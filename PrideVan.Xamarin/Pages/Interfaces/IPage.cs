/*
 * Lets code typed against a page interface get or set the page's BindingContext.
 */
namespace PrideVan.Xamarin.Pages.Interfaces
{
    public interface IPage
    {
        object BindingContext { get; set; }
    }
}
