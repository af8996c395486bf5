/*
 * Separate from Enums.NotificationType, this one lists five message kinds, including Confirmation.
 */
namespace PatientenAuskunftApp
{
    public enum NotificationType
    {
        Confirmation,
        Notification,
        Success,
        Error,
        Warning
    }
}
