/*
 * Menu view model contract: ordered item types, items and navigation pages keyed by type, an
 * observable item list, selection, and async navigation.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using MenuItem = PrideVan.Xamarin.Models.MenuItem;

namespace PrideVan.Xamarin.ViewModels.Interfaces
{
    public interface IMenuViewModel
    {
        IList<string> OrderedMenuItemTypes { get; }

        IDictionary<string, MenuItem> MenuItems { get; }

        ObservableCollection<MenuItem> MenuItemList { get; }

        MenuItem SelectedMenuItem { get; }

        void DeselectMenuItem();

        IDictionary<string, NavigationPage> MenuItemPages { get; }

        NavigationPage SelectedMenuItemPage { get; }

        Task NavigateFromMenu(string menuItemType);
    }
}
