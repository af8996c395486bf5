/*
 * Resource dictionary whose entries come from its XAML markup, loaded on construction.
 */
using UXDivers.Grial;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PatientenAuskunftApp
{
    public partial class IOSTabResources : ResourceDictionary
    {
        public IOSTabResources() 
        {
            // Without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
