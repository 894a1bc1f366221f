/*
 * Shows the About screen bound to the about view model from the service locator, and logs a
 * Presentation tracking event each time the page appears.
 */
using PrideVan.Xamarin.ViewModels.Interfaces;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CommonServiceLocator;
using PrideVan.Tracking.Abstractions.Interfaces;
using PrideVan.Tracking.Abstractions.Models;

namespace PrideVan.Xamarin.Pages.Implementations {
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class AboutPage : ContentPage, Interfaces.IAboutPage {
		readonly IAboutViewModel viewModel = ServiceLocator.Current.GetInstance<IAboutViewModel> ();
		readonly ITracker tracker = ServiceLocator.Current.GetInstance<ITracker> ();
		public AboutPage ()
		{
			InitializeComponent ();

			BindingContext = viewModel;
		}

		/// <summary>
		/// Logs under GetType().Name, so a subclass would report its own class name rather than
		/// AboutPage.
		/// </summary>
		void ContentPage_Appearing (object sender, EventArgs e)
		{
			tracker.TrackEvent (TrackingEventCategoryCore.Presentation.ToString (), GetType ().Name);
		}
	}
}
