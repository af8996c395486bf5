using Xamarin.Forms;

namespace PatientenAuskunftApp
{
    public partial class DialogsResources : ResourceDictionary
    {
        /// <summary>
        /// Instantiates a new instance of the <see cref="DialogsResources"/> class.
        /// </summary>
        public DialogsResources() => InitializeComponent();
    }
}
