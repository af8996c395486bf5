/*
 * Code-behind for a compiled-XAML resource dictionary.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PatientenAuskunftApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MyAppTheme : ResourceDictionary
	{
		public MyAppTheme()
		{
			// Loads the resources declared in the XAML.
			InitializeComponent();
		}
	}
}
