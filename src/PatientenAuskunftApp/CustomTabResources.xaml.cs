/*
 * Resource dictionary filled from its paired XAML markup when constructed.
 */
using Xamarin.Forms;

using UXDivers.Grial;
using Xamarin.Forms.Xaml;

namespace PatientenAuskunftApp
{
	public partial class CustomTabResources : ResourceDictionary
	{
		public CustomTabResources ()
		{
			// Without this call the dictionary holds no resources.
			this.InitializeComponent ();
		}
	}
}
