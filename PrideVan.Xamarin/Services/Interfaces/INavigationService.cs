/*
 * Navigation operations for a plain page, a navigation page, and a page reached from a menu item.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace PrideVan.Xamarin.Services.Interfaces
{
    public interface INavigationService
    {
        Task NavigateToPage(Page page);

        Task NavigateToNavigationPage(NavigationPage navigationPage);

        Task NavigateToMenuItemPage(NavigationPage navigationPage);
    }
}
