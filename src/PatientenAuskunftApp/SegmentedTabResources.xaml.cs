/*
 * Code-behind for a resource dictionary whose entries are defined in paired XAML.
 */
using UXDivers.Grial;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PatientenAuskunftApp
{
    [XamlCompilation( XamlCompilationOptions.Compile )]
    public partial class SegmentedTabResources : ResourceDictionary
    {
        public SegmentedTabResources()
        {
            // Loads the XAML entries; the dictionary stays empty until this runs.
            InitializeComponent();
        }
    }
}
