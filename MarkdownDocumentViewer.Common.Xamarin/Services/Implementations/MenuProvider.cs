/*
 * Describes the app's menu as plain data: each entry is keyed by the name of a MenuItemType value,
 * and the same keys link the default item, the display order, the titles and the page interface
 * resolved for each entry. Each call builds fresh collections, so a caller can change what it
 * receives without affecting later calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MarkdownDocumentViewer.Common.Xamarin.Models;
using MarkdownDocumentViewer.Common.Xamarin.Pages.Interfaces;
using PrideVan.Xamarin.Models;
using PrideVan.Xamarin.Pages.Interfaces;
using PrideVan.Xamarin.Services.Interfaces;

namespace MarkdownDocumentViewer.Common.Xamarin.Services.Implementations
{
    public class MenuProvider : IMenuProvider
    {
        #region Methods

        public string GetDefaultMenuItemType()
        {
            return MenuItemType.Editor.ToString();
        }

        public IList<string> GetOrderedMenuItemTypes()
        {
            // Order here is the menu order: Editor first, then About.
            return (from orderedMenuItemType in new List<MenuItemType>
                {
                    MenuItemType.Editor,
                    MenuItemType.About
                }
                select orderedMenuItemType.ToString()).ToList();
        }

        public IDictionary<string, MenuItem> GetMenuItems()
        {
            return new List<MenuItem>
                {
                    new MenuItem
                    {
                        Type = MenuItemType.Editor.ToString(),
                        Title = "Editor"
                    },
                    new MenuItem
                    {
                        Type = MenuItemType.About.ToString(),
                        Title = "About"
                    }
                }
                .ToDictionary(x => x.Type, x => x);
        }

        public IDictionary<string, Type> GetMenuItemPageInterfaceTypes()
        {
            return new Dictionary<string, Type>
            {
                {MenuItemType.Editor.ToString(), typeof(IEditorPage)},
                {MenuItemType.About.ToString(), typeof(IAboutPage)}
            };
        }

        #endregion
    }
}
