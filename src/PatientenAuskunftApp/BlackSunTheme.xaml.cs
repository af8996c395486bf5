/*
 * A Xamarin.Forms resource dictionary whose entries come from its paired XAML file.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;
using Xamarin.Forms.Internals;

namespace PatientenAuskunftApp {
    public partial class BlackSunTheme : global::Xamarin.Forms.ResourceDictionary {
        public BlackSunTheme() {
            {
                // Loads the resources declared in the XAML into this dictionary.
                InitializeComponent ();
            }
        }
    }
}
