using Xamarin.Forms;

namespace PatientenAuskunftApp {
	/// <summary>
	/// Represents the app light theme.
	/// </summary>
	public partial class LightTheme : ResourceDictionary {
		public LightTheme() {
			// Loads the keys from LightTheme.xaml; without it the dictionary stays empty.
			InitializeComponent();
		}
	}
}
