// Stand-in for UXDivers.Grial: values chosen by the device's orientation and idiom when the XAML
// is loaded.
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace UXDivers.Grial
{
    public abstract class OnOrientation<T> : IMarkupExtension<T>
    {
        public T Default { get; set; }
        public T Portrait { get; set; }
        public T Landscape { get; set; }
        public T PortraitPhone { get; set; }
        public T LandscapePhone { get; set; }
        public T PortraitTablet { get; set; }
        public T LandscapeTablet { get; set; }

        public T ProvideValue(IServiceProvider serviceProvider)
        {
            var page = Application.Current?.MainPage;
            bool landscape = page != null && page.Width > page.Height;
            bool tablet = Device.Idiom == TargetIdiom.Tablet;
            T specific = landscape ? (tablet ? LandscapeTablet : LandscapePhone) : (tablet ? PortraitTablet : PortraitPhone);
            T general = landscape ? Landscape : Portrait;
            if (!Equals(specific, default(T)))
                return specific;
            return !Equals(general, default(T)) ? general : Default;
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }

    public class OnOrientationDouble : OnOrientation<double>
    {
        public OnOrientationDouble() => Default = -1;
    }

    public class OnOrientationLayoutOptions : OnOrientation<LayoutOptions>
    {
        public OnOrientationLayoutOptions() => Default = LayoutOptions.Fill;
    }

    public class OnOrientationThickness : OnOrientation<Thickness>
    {
    }
}
