// Stand-in for UXDivers.Grial: the kit's default styles, fonts and converters, written here in
// their plainest form. Colours come from the app's theme as dynamic resources.
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace UXDivers.Grial
{
    public class GrialResources : ResourceDictionary
    {
        public GrialResources()
        {
            Add("AppFontFamily", "Roboto");
            Add("AppBoldFontFamily", "Roboto-Bold");
            Add("IconsFontFamily", "grialshapes");
            Add("Ionicons", "Ionicons");
            Add("BrandImage", ImageSource.FromFile("logo.png"));
            Add("IsNotNullConverter", new IsNotNullConverter());
            Add("IsNotEmptyStringConverter", new IsNotEmptyStringConverter());

            Add("LabelBoldStyle", new Style(typeof(Label)) { Setters = { Set(Label.FontFamilyProperty, this["AppBoldFontFamily"]), Set(Label.FontAttributesProperty, FontAttributes.Bold) } });
            Add("FontIcon", new Style(typeof(Label)) { Setters = { Set(Label.FontFamilyProperty, this["IconsFontFamily"]) } });
            Add("FontIconFill", new Style(typeof(Label)) { Setters = { Set(Label.FontFamilyProperty, this["IconsFontFamily"]) } });
            Add("Hyperlink", new Style(typeof(Label)) { Setters = { Dynamic(Label.TextColorProperty, "AccentColor"), Set(Label.TextDecorationsProperty, TextDecorations.Underline) } });
            Add("IconCloseLabelStyle", new Style(typeof(Label)) { Setters = { Set(Label.FontFamilyProperty, this["IconsFontFamily"]), Set(Label.TextProperty, "\uE5CD"), Set(Label.FontSizeProperty, 26d), Set(View.HorizontalOptionsProperty, LayoutOptions.End), Set(View.VerticalOptionsProperty, LayoutOptions.Start), Set(View.MarginProperty, new Thickness(20)) } });
            Add("WalkthroughStepIconStyle", new Style(typeof(Label)) { Setters = { Set(Label.FontFamilyProperty, this["IconsFontFamily"]) } });
            Add("BrandNameStyle", new Style(typeof(Label)) { Setters = { Dynamic(Label.TextColorProperty, "BrandNameColor") } });
            Add("BrandContainerStyle", new Style(typeof(Grid)) { Setters = { Set(View.HorizontalOptionsProperty, LayoutOptions.Center) } });
            Add("BrandNameOrnamentStyle", new Style(typeof(BoxView)) { Setters = { Set(VisualElement.HeightRequestProperty, 1d), Set(VisualElement.WidthRequestProperty, 40d), Set(View.MarginProperty, new Thickness(0, 10)) } });
            Add("ResponsiveLandscapeMarginStyle", new Style(typeof(Layout)));
            Add("BlurredShadow", new Style(typeof(VisualElement)));
            Add("WalkthroughStepStyle", new Style(typeof(Page)) { Setters = { Dynamic(VisualElement.BackgroundColorProperty, "BasePageColor") } });
            Add("MainMenuOrModalBackgroundStyle", new Style(typeof(Page)) { Setters = { Dynamic(VisualElement.BackgroundColorProperty, "MainMenuBackgroundColor") } });

            Add("PrimaryActionButtonStyle", ButtonStyle("AccentColor", "InverseTextColor"));
            Add("SecondaryActionButtonStyle", ButtonStyle("ComplementColor", "InverseTextColor"));
            Add("SaveButtonStyle", ButtonStyle("SaveButtonColor", "InverseTextColor"));
            Add("DeleteButtonStyle", ButtonStyle("DeleteButtonColor", "InverseTextColor"));
            Add("OutlineButtonStyle", OutlineStyle("BaseTextColor"));
            Add("OutlineInverseButtonStyle", OutlineStyle("InverseTextColor"));
            Add("TransparentOutlineInverseButtonStyle", OutlineStyle("InverseTextColor"));
            Add("PrimaryActionOutlineButtonStyle", OutlineStyle("AccentColor"));
            Add("SecondaryActionOutlineButtonStyle", OutlineStyle("ComplementColor"));
            Add("SaveOutlineButtonStyle", OutlineStyle("SaveButtonColor"));
            Add("DeleteOutlineButtonStyle", OutlineStyle("DeleteButtonColor"));
        }

        static Style ButtonStyle(string background, string text) => new Style(typeof(Button))
        {
            Setters = { Dynamic(VisualElement.BackgroundColorProperty, background), Dynamic(Button.TextColorProperty, text), Dynamic(VisualElement.HeightRequestProperty, "BaseButtonHeight"), Dynamic(Button.CornerRadiusProperty, "BaseButtonCornerRadius") }
        };

        static Style OutlineStyle(string color) => new Style(typeof(Button))
        {
            Setters = { Set(VisualElement.BackgroundColorProperty, Color.Transparent), Dynamic(Button.TextColorProperty, color), Dynamic(Button.BorderColorProperty, color), Set(Button.BorderWidthProperty, 1d), Dynamic(VisualElement.HeightRequestProperty, "BaseButtonHeight"), Dynamic(Button.CornerRadiusProperty, "BaseButtonCornerRadius") }
        };

        static Setter Set(BindableProperty property, object value) => new Setter { Property = property, Value = value };

        static Setter Dynamic(BindableProperty property, string key) => new Setter { Property = property, Value = new DynamicResource(key) };
    }

    public class IsNotNullConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value != null;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    public class IsNotEmptyStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !string.IsNullOrEmpty(value as string);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
