/*
 * Backs a XAML resource dictionary, loading its markup on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PatientenAuskunftApp
{
    public partial class SimpleTabResources : ResourceDictionary
    {
        public SimpleTabResources()
        {
            // Fills this dictionary with resources from the paired XAML.
            InitializeComponent();
        }
    }
}
