/*
 * Supplies the menu by type key: the default key, the key order, the item for each key and the
 * page interface for each key.
 */
using System;
using System.Collections.Generic;
using PrideVan.Xamarin.Models;

namespace PrideVan.Xamarin.Services.Interfaces
{
    public interface IMenuProvider
    {
        string GetDefaultMenuItemType();

        IList<string> GetOrderedMenuItemTypes();

        IDictionary<string, MenuItem> GetMenuItems();

        IDictionary<string, Type> GetMenuItemPageInterfaceTypes();
    }
}
