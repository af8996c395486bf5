/*
 * Resource dictionary whose entries are defined in its companion XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using UXDivers.Grial;

namespace PatientenAuskunftApp
{
    public partial class AndroidTabResources : ResourceDictionary
    {
        public AndroidTabResources()
        {
            // Loads the entries from the XAML into this dictionary.
            InitializeComponent();
        }
    }
}
