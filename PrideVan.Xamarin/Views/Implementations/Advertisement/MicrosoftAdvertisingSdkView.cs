/*
 * Holds an application id and an ad unit id as bindable properties for a platform renderer, each
 * defaulting to an empty string. Both setters return early when the new value equals the current
 * one, otherwise store it and raise a change for that property; bindings go through SetValue and
 * skip these checks.
 */
using Xamarin.Forms;

namespace PrideVan.Xamarin.Views.Implementations.Advertisement
{
    public class MicrosoftAdvertisingSdkView : View
    {
        public static readonly BindableProperty ApplicationIdProperty = BindableProperty.Create(nameof(ApplicationId), typeof(string), typeof(MicrosoftAdvertisingSdkView), string.Empty);
        public static readonly BindableProperty AdUnitIdProperty = BindableProperty.Create(nameof(AdUnitId), typeof(string), typeof(MicrosoftAdvertisingSdkView), string.Empty);

        public string ApplicationId
        {
            get { return (string)GetValue(ApplicationIdProperty); }
            set
            {
                if (string.Equals(ApplicationId, value))
                    return;

                SetValue(ApplicationIdProperty, value);
                OnPropertyChanged(nameof(ApplicationId));
            }
        }

        public string AdUnitId
        {
            get { return (string)GetValue(AdUnitIdProperty); }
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
