/*
 * Holds the navigation menu state: ordered item types, items keyed by type, the selected item and
 * a cache of one NavigationPage per visited type. The constructor loads these from the menu
 * provider and selects the default type without navigating. NavigateFromMenu creates the type's
 * page if needed, selects the item, then asks the navigation service to show the selected page.
 * The PropertyChanged attributes chain notifications, so changing the selection also announces
 * SelectedMenuItemPage.
 */
using CommonServiceLocator;
using PrideVan.Xamarin.Models;
using PrideVan.Xamarin.Services.Interfaces;
using PrideVan.Xamarin.ViewModels.Interfaces;
using PropertyChanged;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using MenuItem = PrideVan.Xamarin.Models.MenuItem;

namespace PrideVan.Xamarin.ViewModels.Implementations
{
    public class MenuViewModel : IMenuViewModel, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        [AlsoNotifyFor(nameof(MenuItemList))]
        public IList<string> OrderedMenuItemTypes { get; private set; }
        [AlsoNotifyFor(nameof(MenuItemList))]
        public IDictionary<string, MenuItem> MenuItems { get; private set; }
        [DoNotNotify]
        public ObservableCollection<MenuItem> MenuItemList
        {
            get
            {
                // Built once, on the first read where both sources are set, and that same
                // collection is returned afterwards; an ordered type with no entry in MenuItems
                // throws KeyNotFoundException here.
                if (menuItemList == null && OrderedMenuItemTypes != null && MenuItems != null)
                    menuItemList = new ObservableCollection<MenuItem>(
                        OrderedMenuItemTypes
                            .Select(x => MenuItems[x])
                            .ToList());

                return menuItemList;
            }
        }
        private ObservableCollection<MenuItem> menuItemList;

        [AlsoNotifyFor(nameof(SelectedMenuItemPage))]
        public MenuItem SelectedMenuItem { get; private set; }
        public void DeselectMenuItem() => SelectedMenuItem = null;

        [AlsoNotifyFor(nameof(SelectedMenuItemPage))]
        public IDictionary<string, NavigationPage> MenuItemPages { get; private set; }
        [DoNotNotify]
        public NavigationPage SelectedMenuItemPage
        {
            // Indexes the page cache by the selected item's type, so that page must exist before
            // the selection is set; a null selection yields null.
            get => SelectedMenuItem == null ? null : MenuItemPages[SelectedMenuItem.Type];
        }

        /// <summary>
        /// Field initializers run before the constructor body, so menuProvider is ready when the
        /// constructor uses it.
        /// </summary>
        private readonly INavigationService navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
        private readonly IMenuProvider menuProvider = ServiceLocator.Current.GetInstance<IMenuProvider>();

        public MenuViewModel()
        {
            OrderedMenuItemTypes = menuProvider.GetOrderedMenuItemTypes();
            MenuItems = menuProvider.GetMenuItems();
            MenuItemPages = new Dictionary<string, NavigationPage>();

            AssignSelectedMenuItemWithoutNavigating(menuProvider.GetDefaultMenuItemType());
        }

        protected void AssignSelectedMenuItemWithoutNavigating(string menuItemType)
        {
            // Adding the page first matters: setting SelectedMenuItem raises a change for
            // SelectedMenuItemPage, whose getter would throw on a missing key.
            AddMenuItemPageIfMissing(menuItemType);
            SelectedMenuItem = MenuItems[menuItemType];
        }

        public async Task NavigateFromMenu(string menuItemType)
        {
            AssignSelectedMenuItemWithoutNavigating(menuItemType);
            await navigationService.NavigateToMenuItemPage(SelectedMenuItemPage);
        }

        protected void AddMenuItemPageIfMissing(string menuItemType)
        {
            // A cached type reuses its page, so each type gets at most one NavigationPage; types
            // without a registered page interface throw.
            if (!MenuItemPages.ContainsKey(menuItemType))
            {
                var menuItemPageInterfaceTypes = menuProvider.GetMenuItemPageInterfaceTypes();

                if (menuItemPageInterfaceTypes.ContainsKey(menuItemType))
                {
                    var menuItemPageInterfaceType = menuItemPageInterfaceTypes[menuItemType];
                    var menuItemPage = ServiceLocator.Current.GetInstance(menuItemPageInterfaceType) as Page;

                    MenuItemPages.Add(menuItemType, new NavigationPage(menuItemPage));
                }
                else
                    throw new System.Exception("Unsupported menu item type.");
            }
        }
    }
}
