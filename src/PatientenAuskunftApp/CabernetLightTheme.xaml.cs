/*
 * A resource dictionary whose entries come from its paired XAML file.
 */
using UXDivers.Grial;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PatientenAuskunftApp
{
    public partial class CabernetLightTheme : ResourceDictionary
    {

        public CabernetLightTheme()
        {
            // Loads the XAML-declared resources; without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
