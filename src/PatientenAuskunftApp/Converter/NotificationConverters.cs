/*
 * Two one-way value converters map a NotificationType to the popup's colour and icon glyph. Each
 * lists Error, Warning and Success and sends every other value, null included, to its default
 * branch. Error, Warning and Success reuse the colour and glyph values that
 * ResultStateToIconConverter gives the positive, other and negative cases.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace PatientenAuskunftApp.Converter
{
    /// <summary>
    /// The notification popup's colour by its NotificationType.
    /// </summary>
    public class NotificationColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed NotificationType matches these cases, so an int or string naming the
            // same member falls to default.
            switch (value)
            {
                case NotificationType.Error:
                    return Color.FromHex("#E53935");
                case NotificationType.Warning:
                    return Color.FromHex("#F2B342");
                case NotificationType.Success:
                    return Color.FromHex("#85AF4B");
                default:
                    return Color.FromHex("#2196F3");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Throwing here means these converters suit one-way bindings only.
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// The notification popup's icon glyph by its NotificationType.
    /// </summary>
    public class NotificationIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The same value rules as the colour converter above, including the default for null.
            switch (value)
            {
                case NotificationType.Error:
                    return "\uE925";
                case NotificationType.Warning:
                    return "\uE93C";
                case NotificationType.Success:
                    return "\uE91F";
                default:
                    return "\uE93A";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
