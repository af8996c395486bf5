/*
 * A XAML resource dictionary whose resources come from its compiled paired markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using UXDivers.Grial;

namespace PatientenAuskunftApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HazeTheme : ResourceDictionary
    {
        public HazeTheme()
        {
            // Adds the resources declared in the paired XAML; without this call, none of them are
            // added.
            InitializeComponent();
        }
    }
}
