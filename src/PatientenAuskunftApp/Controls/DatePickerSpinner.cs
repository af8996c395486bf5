using Xamarin.Forms;

namespace PatientenAuskunftApp.Controls
{
    /// <summary>
    /// A DatePicker that shows a placeholder until a date is picked; the Android renderer draws it.
    /// </summary>
    public class DatePickerSpinner : DatePicker
    {
        public static readonly BindableProperty PlaceholderProperty =
                BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(DatePickerSpinner), string.Empty);

        public string Placeholder
        {
            get { return (string)GetValue(PlaceholderProperty); }
            set { SetValue(PlaceholderProperty, value); }
        }
    }
}
