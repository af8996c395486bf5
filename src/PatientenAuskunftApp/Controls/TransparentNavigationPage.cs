using Xamarin.Forms;

namespace PatientenAuskunftApp.Controls
{
    /// <summary>
    /// A NavigationPage whose pages the Android renderer lays out under the status bar.
    /// </summary>
    public class TransparentNavigationPage : NavigationPage
    {
        public TransparentNavigationPage(Page root) : base(root)
        {
        }

        /// <summary>
        /// Set by the renderer during a system layout change, when the page must not alter the
        /// layout.
        /// </summary>
        public bool IgnoreLayoutChange { get; set; }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            if (IgnoreLayoutChange)
            {
                return;
            }

            base.LayoutChildren(x, y, width, height);
        }
    }
}
