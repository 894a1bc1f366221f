/*
 * Code-behind for a compiled-XAML content view; the constructor only builds the markup's visual
 * tree.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PrideVan.Xamarin.Views.Implementations.Advertisement
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AdvertisementView : ContentView
    {
        public AdvertisementView()
            => InitializeComponent();
    }
}
