/*
 * Loads the page's XAML layout, then binds a view model that is given the page's Close and
 * MoveNext methods as callbacks.
 */
using PatientenAuskunftApp.ViewModels.Templates;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PatientenAuskunftApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WalkthroughPage : Templates.WalkthroughBasePage
    {
        public WalkthroughPage() : base()
        {
            InitializeComponent();

            // Close and MoveNext are passed as delegates, so the view model can close the page or
            // advance it without holding a reference to the page.
            BindingContext = new WalkthroughViewModel(Close, MoveNext);
        }
    }
}
