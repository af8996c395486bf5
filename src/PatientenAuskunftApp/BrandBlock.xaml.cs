/*
 * Provides a reusable Xamarin.Forms view whose layout is defined in XAML compiled at build time.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PatientenAuskunftApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BrandBlock : ContentView
    {
        #region Constructor
        public BrandBlock()
        {
            // Builds the XAML-declared layout, so named elements are usable only after this call.
            InitializeComponent();
        }
        #endregion
    }
}
