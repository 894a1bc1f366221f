/*
 * Holds an ad unit id as a bindable property for a platform renderer, defaulting to an empty
 * string.
 */
using Xamarin.Forms;

namespace PrideVan.Xamarin.Views.Implementations.Advertisement
{
    public class AdMobView : View
    {
        public static readonly BindableProperty AdUnitIdProperty = BindableProperty.Create(nameof(AdUnitId), typeof(string), typeof(AdMobView), string.Empty);

        public string AdUnitId
        {
            get { return (string)GetValue(AdUnitIdProperty); }
            // Bindings call SetValue directly, so this equality check applies only to code
            // assigning the property.
            set
            {
                if (string.Equals(AdUnitId, value))
                    return;

                SetValue(AdUnitIdProperty, value);
                OnPropertyChanged(nameof(AdUnitId));
            }
        }
    }
}
