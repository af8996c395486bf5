// Stand-in for UXDivers.Grial: the tab control and tab item, with the properties the app's tab
// styles set and its item templates bind.
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public enum TabStripPlacement
    {
        Top,
        Bottom
    }

    public class TabControl : ContentView
    {
        public static readonly BindableProperty TabItemStyleProperty = BindableProperty.Create(nameof(TabItemStyle), typeof(Style), typeof(TabControl));
        public static readonly BindableProperty TabItemControlTemplateProperty = BindableProperty.Create(nameof(TabItemControlTemplate), typeof(ControlTemplate), typeof(TabControl));
        public static readonly BindableProperty TabStripBackgroundColorProperty = BindableProperty.Create(nameof(TabStripBackgroundColor), typeof(Color), typeof(TabControl), Color.Default);
        public static readonly BindableProperty TabContentBackgroundColorProperty = BindableProperty.Create(nameof(TabContentBackgroundColor), typeof(Color), typeof(TabControl), Color.Default);
        public static readonly BindableProperty AnimateTransitionProperty = BindableProperty.Create(nameof(AnimateTransition), typeof(bool), typeof(TabControl), true);
        public static readonly BindableProperty TabStripPlacementProperty = BindableProperty.Create(nameof(TabStripPlacement), typeof(TabStripPlacement), typeof(TabControl), TabStripPlacement.Top);
        public static readonly BindableProperty TabStripStyleProperty = BindableProperty.Create(nameof(TabStripStyle), typeof(Style), typeof(TabControl));
        public static readonly BindableProperty TabStripHeightProperty = BindableProperty.Create(nameof(TabStripHeight), typeof(double), typeof(TabControl), -1d);

        public Style TabItemStyle { get => (Style)GetValue(TabItemStyleProperty); set => SetValue(TabItemStyleProperty, value); }
        public ControlTemplate TabItemControlTemplate { get => (ControlTemplate)GetValue(TabItemControlTemplateProperty); set => SetValue(TabItemControlTemplateProperty, value); }
        public Color TabStripBackgroundColor { get => (Color)GetValue(TabStripBackgroundColorProperty); set => SetValue(TabStripBackgroundColorProperty, value); }
        public Color TabContentBackgroundColor { get => (Color)GetValue(TabContentBackgroundColorProperty); set => SetValue(TabContentBackgroundColorProperty, value); }
        public bool AnimateTransition { get => (bool)GetValue(AnimateTransitionProperty); set => SetValue(AnimateTransitionProperty, value); }
        public TabStripPlacement TabStripPlacement { get => (TabStripPlacement)GetValue(TabStripPlacementProperty); set => SetValue(TabStripPlacementProperty, value); }
        public Style TabStripStyle { get => (Style)GetValue(TabStripStyleProperty); set => SetValue(TabStripStyleProperty, value); }
        public double TabStripHeight { get => (double)GetValue(TabStripHeightProperty); set => SetValue(TabStripHeightProperty, value); }
    }

    public class TabItem : ContentView
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TabItem));
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(TabItem), 14d);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TabItem), Color.Default, propertyChanged: Refresh);
        public static readonly BindableProperty TextColorSelectedProperty = BindableProperty.Create(nameof(TextColorSelected), typeof(Color), typeof(TabItem), Color.Default, propertyChanged: Refresh);
        public static readonly BindableProperty IconTextProperty = BindableProperty.Create(nameof(IconText), typeof(string), typeof(TabItem), propertyChanged: Refresh);
        public static readonly BindableProperty IconTextFontFamilyProperty = BindableProperty.Create(nameof(IconTextFontFamily), typeof(string), typeof(TabItem));
        public static readonly BindableProperty IconTextFontSizeProperty = BindableProperty.Create(nameof(IconTextFontSize), typeof(double), typeof(TabItem), 20d);
        public static readonly BindableProperty IconTextColorProperty = BindableProperty.Create(nameof(IconTextColor), typeof(Color), typeof(TabItem), Color.Default, propertyChanged: Refresh);
        public static readonly BindableProperty IconTextColorSelectedProperty = BindableProperty.Create(nameof(IconTextColorSelected), typeof(Color), typeof(TabItem), Color.Default, propertyChanged: Refresh);
        public static readonly BindableProperty BadgeTextProperty = BindableProperty.Create(nameof(BadgeText), typeof(string), typeof(TabItem));
        public static readonly BindableProperty BadgeTextColorProperty = BindableProperty.Create(nameof(BadgeTextColor), typeof(Color), typeof(TabItem), Color.Default);
        public static readonly BindableProperty BadgeBackgroundColorProperty = BindableProperty.Create(nameof(BadgeBackgroundColor), typeof(Color), typeof(TabItem), Color.Default);
        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(TabItem), false, propertyChanged: Refresh);
        public static readonly BindableProperty CurrentTextColorProperty = BindableProperty.Create(nameof(CurrentTextColor), typeof(Color), typeof(TabItem), Color.Default);
        public static readonly BindableProperty CurrentIconTextProperty = BindableProperty.Create(nameof(CurrentIconText), typeof(string), typeof(TabItem));
        public static readonly BindableProperty CurrentIconTextColorProperty = BindableProperty.Create(nameof(CurrentIconTextColor), typeof(Color), typeof(TabItem), Color.Default);
        public static readonly BindableProperty CurrentIconImageProperty = BindableProperty.Create(nameof(CurrentIconImage), typeof(ImageSource), typeof(TabItem));

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public Color TextColorSelected { get => (Color)GetValue(TextColorSelectedProperty); set => SetValue(TextColorSelectedProperty, value); }
        public string IconText { get => (string)GetValue(IconTextProperty); set => SetValue(IconTextProperty, value); }
        public string IconTextFontFamily { get => (string)GetValue(IconTextFontFamilyProperty); set => SetValue(IconTextFontFamilyProperty, value); }
        public double IconTextFontSize { get => (double)GetValue(IconTextFontSizeProperty); set => SetValue(IconTextFontSizeProperty, value); }
        public Color IconTextColor { get => (Color)GetValue(IconTextColorProperty); set => SetValue(IconTextColorProperty, value); }
        public Color IconTextColorSelected { get => (Color)GetValue(IconTextColorSelectedProperty); set => SetValue(IconTextColorSelectedProperty, value); }
        public string BadgeText { get => (string)GetValue(BadgeTextProperty); set => SetValue(BadgeTextProperty, value); }
        public Color BadgeTextColor { get => (Color)GetValue(BadgeTextColorProperty); set => SetValue(BadgeTextColorProperty, value); }
        public Color BadgeBackgroundColor { get => (Color)GetValue(BadgeBackgroundColorProperty); set => SetValue(BadgeBackgroundColorProperty, value); }
        public bool IsSelected { get => (bool)GetValue(IsSelectedProperty); set => SetValue(IsSelectedProperty, value); }
        public Color CurrentTextColor => (Color)GetValue(CurrentTextColorProperty);
        public string CurrentIconText => (string)GetValue(CurrentIconTextProperty);
        public Color CurrentIconTextColor => (Color)GetValue(CurrentIconTextColorProperty);
        public ImageSource CurrentIconImage => (ImageSource)GetValue(CurrentIconImageProperty);

        // The "Current" values follow the selection, as the item templates expect.
        static void Refresh(BindableObject bindable, object oldValue, object newValue)
        {
            var item = (TabItem)bindable;
            item.SetValue(CurrentTextColorProperty, item.IsSelected ? item.TextColorSelected : item.TextColor);
            item.SetValue(CurrentIconTextColorProperty, item.IsSelected ? item.IconTextColorSelected : item.IconTextColor);
            item.SetValue(CurrentIconTextProperty, item.IconText);
        }
    }
}
