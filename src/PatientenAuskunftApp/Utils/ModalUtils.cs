using System.Threading.Tasks;
using PatientenAuskunftApp.Views;
using Rg.Plugins.Popup.Services;

namespace PatientenAuskunftApp.Utils
{
    public static class ModalUtils
    {
        /// <summary>
        /// Shows the message as an error notification popup over the current page.
        /// </summary>
        public static Task ShowError(string message)
        {
            return PopupNavigation.Instance.PushAsync(new NotificationPage(message, NotificationType.Error));
        }
    }
}
