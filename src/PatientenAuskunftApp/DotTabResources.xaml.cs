/*
 * Code-behind for a XAML-compiled resource dictionary; constructing it loads the resources its
 * markup declares.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PatientenAuskunftApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DotTabResources : ResourceDictionary
    {
        public DotTabResources()
        {
            // Without this generated call the dictionary would hold no entries.
            InitializeComponent();
        }
    }
}
