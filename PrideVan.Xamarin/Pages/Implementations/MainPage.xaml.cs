/*
 * Builds the app's master-detail shell. The menu page from the service locator becomes the flyout,
 * and the page its view model has selected becomes the first detail. Appearing logs a Presentation
 * tracking event under the page's type name.
 */
using PrideVan.Xamarin.Pages.Interfaces;
using PrideVan.Xamarin.ViewModels.Interfaces;
using System;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using CommonServiceLocator;
using PrideVan.Tracking.Abstractions.Interfaces;
using PrideVan.Tracking.Abstractions.Models;

namespace PrideVan.Xamarin.Pages.Implementations
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MainPage : MasterDetailPage, IMainPage
    {
        readonly ITracker tracker = ServiceLocator.Current.GetInstance<ITracker>();

        public MainPage()
		{
			InitializeComponent();
			// Popover makes the menu slide over the detail page instead of sitting beside it.
			MasterBehavior = MasterBehavior.Popover;

            IMenuPage menuPage = ServiceLocator.Current.GetInstance<IMenuPage>();
            // The menu page's binding context must already be an IMenuViewModel, because its
            // selected page supplies the first Detail.
            IMenuViewModel menuViewModel = (menuPage.BindingContext as IMenuViewModel);
            Master = menuPage as Page;
            Detail = menuViewModel.SelectedMenuItemPage;
        }

        void MasterDetailPage_Appearing(object sender, EventArgs e)
        {
            tracker.TrackEvent(TrackingEventCategoryCore.Presentation.ToString(), GetType().Name);
        }
    }
}
