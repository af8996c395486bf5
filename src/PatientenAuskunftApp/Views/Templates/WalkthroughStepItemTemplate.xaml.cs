/*
 * Code-behind for a walkthrough step item template that adds nothing to its base class beyond
 * loading its compiled XAML.
 */
using Xamanimation;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PatientenAuskunftApp.Views.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WalkthroughStepItemTemplate : WalkthroughBaseStepItemTemplate
    {
        public WalkthroughStepItemTemplate()
        {
            InitializeComponent();
        }
    }
}
