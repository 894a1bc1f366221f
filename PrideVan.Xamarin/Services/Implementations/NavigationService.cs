/*
 * Moves the app between pages by replacing the Detail of the application's main MasterDetailPage,
 * closing the flyout and logging a navigation event with the page title. NavigateToPage wraps a
 * plain page in a new NavigationPage and goes through NavigateToNavigationPage, which also clears
 * the menu selection. NavigateToMenuItemPage skips that step and leaves the tapped item selected.
 * Every path needs an Application registered under the key "currentApplication" whose MainPage is
 * a MasterDetailPage.
 */
using CommonServiceLocator;
using PrideVan.Tracking.Abstractions.Interfaces;
using PrideVan.Tracking.Abstractions.Models;
using PrideVan.Xamarin.Services.Interfaces;
using PrideVan.Xamarin.ViewModels.Interfaces;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace PrideVan.Xamarin.Services.Implementations
{
    public class NavigationService : INavigationService
    {
        private readonly ITracker tracker
            = ServiceLocator.Current.GetInstance<ITracker>();

        public async Task NavigateToPage(Page page)
        {
            NavigationPage navigationPage = new NavigationPage(page);

            await NavigateToNavigationPage(navigationPage);
        }

        protected async Task NavigateToNavigationPageInternal(NavigationPage navigationPage)
        {
            // nameof(currentApplication) gives "currentApplication", the same key written
            // literally in NavigateToNavigationPage, so both calls resolve the same Application.
            Application currentApplication
                = ServiceLocator.Current.GetInstance<Application>(nameof(currentApplication));
            MasterDetailPage mainMasterDetailPage = currentApplication.MainPage as MasterDetailPage;
            mainMasterDetailPage.Detail = navigationPage;
            //Fixes a bug where Android only shows items after checking them
            //First page clicked would stay gray/checked.
            if (Device.RuntimePlatform == Device.Android)
            {
                await Task.Delay(100);
            }
            mainMasterDetailPage.IsPresented = false;

            // For a NavigationPage just built around one page, CurrentPage is that page, so its
            // Title is what gets logged.
            tracker.TrackEvent(TrackingEventCategoryCore.Action.ToString(), TrackingGeneralEventActionCore.Navigation.ToString(),
                ("PageTitle", navigationPage.CurrentPage.Title));
            await Task.CompletedTask;
        }

        public async Task NavigateToNavigationPage(NavigationPage navigationPage)
        {
            await NavigateToNavigationPageInternal(navigationPage);

            //Deselect the selected menu items.
            Page mainMenuPageBase = ((MasterDetailPage)ServiceLocator.Current.GetInstance<Application>("currentApplication").MainPage).Master;
            (mainMenuPageBase.BindingContext as IMenuViewModel).DeselectMenuItem();
        }

        public async Task NavigateToMenuItemPage(NavigationPage navigationPage)
        {
            await NavigateToNavigationPageInternal(navigationPage);
        }
    }
}
