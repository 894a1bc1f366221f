/*
 * Code-behind for the menu page. Field initializers fetch the menu view model and the tracker from
 * the global service locator before the constructor body runs, so the view model is ready to
 * become the BindingContext. Selecting a list item hands its Type to the view model's
 * NavigateFromMenu, and each appearance of the page logs a view event named after the page class.
 */
using System;
using PrideVan.Xamarin.Pages.Interfaces;
using PrideVan.Xamarin.ViewModels.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CommonServiceLocator;
using PrideVan.Tracking.Abstractions.Interfaces;
using PrideVan.Tracking.Abstractions.Models;

namespace PrideVan.Xamarin.Pages.Implementations
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuPage : ContentPage, IMenuPage
    {
        private readonly IMenuViewModel viewModel = ServiceLocator.Current.GetInstance<IMenuViewModel>();
        private readonly ITracker tracker = ServiceLocator.Current.GetInstance<ITracker>();

        public MenuPage()
        {
            InitializeComponent();
            BindingContext = viewModel;
        }

        private async void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Deselection raises this event with a null item, and that case is ignored.
            if (e.SelectedItem != null)
            {
                string menuItemType = ((Models.MenuItem)e.SelectedItem).Type;
                await viewModel.NavigateFromMenu(menuItemType);
            }
        }

        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            tracker.TrackEvent(TrackingEventCategoryCore.View.ToString(), GetType().Name);
        }
    }
}
