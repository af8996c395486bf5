/*
 * Shows a popup with a message and a notification type, with the XAML content bound to the page
 * itself. The close handler removes the topmost popup from the popup navigation stack.
 */
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PatientenAuskunftApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class NotificationPage : Rg.Plugins.Popup.Pages.PopupPage
	{
		public static readonly BindableProperty MessageProperty =
				BindableProperty.Create("Message", typeof(string), typeof(NotificationPage), string.Empty, BindingMode.TwoWay);

		public static readonly BindableProperty NotificationTypeProperty =
				BindableProperty.Create("NotificationType", typeof(NotificationType), typeof(NotificationPage), null, BindingMode.TwoWay);

		public NotificationPage(string message, NotificationType type)
		{
			Message = message;
			NotificationType = type;

			InitializeComponent();
			// Content only exists after InitializeComponent builds the XAML. Setting its binding
			// context here lets bindings read Message and NotificationType, which are already
			// assigned.
			Content.BindingContext = this;
		}

		public string Message
		{
			get { return (string)GetValue(MessageProperty); }
			set { SetValue(MessageProperty, value); }
		}

		public NotificationType NotificationType
		{
			get { return (NotificationType)GetValue(NotificationTypeProperty); }
			set { SetValue(NotificationTypeProperty, value); }
		}

		private void OnClose(object sender, EventArgs e)
		{
			// The returned task is discarded, so the handler returns before the popup animation
			// finishes.
			_ = PopupNavigation.Instance.PopAsync();
		}
	}
}
