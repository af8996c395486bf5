/*
 * Names three notification severities, each carrying a German display label through
 * DescriptionAttribute.
 */
using System.ComponentModel;

namespace PatientenAuskunftApp.Enums
{
    public enum NotificationType
    {
        [Description("Fehler")]
        ERROR,
        [Description("Warnung")]
        WARNING,
        [Description("Information")]
        INFO
    }
}
