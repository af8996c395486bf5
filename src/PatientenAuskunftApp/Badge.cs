/*
 * Shows one centred label whose text, colour and visibility follow the badge's own Text and
 * TextColor bindable properties, so setting or binding those on the badge updates the label.
 */
using Xamarin.Forms;

namespace PatientenAuskunftApp
{
    /// <summary>
    /// A small label on a tab item, e.g. a count.
    /// </summary>
    public class Badge : ContentView
    {
        /// <summary>
        /// Defaults to an empty string, so a new badge's label starts with whatever visibility the
        /// converter gives empty text.
        /// </summary>
        public static readonly BindableProperty TextProperty =
                BindableProperty.Create(nameof(Text), typeof(string), typeof(Badge), string.Empty);

        public static readonly BindableProperty TextColorProperty =
                BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(Badge), Color.Default);

        public Badge()
        {
            // Each binding uses this as its source, so the label follows the badge rather than an
            // inherited BindingContext.
            var label = new Label { HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };
            label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            label.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
            // Visibility is bound on the label, not on the badge, so only the label is hidden or
            // shown as Text changes.
            label.SetBinding(IsVisibleProperty, new Binding(nameof(Text), source: this, converter: new UXDivers.Grial.IsNotEmptyStringConverter()));
            Content = label;
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }
    }
}
