using PatientenAuskunftApp.Controls;
using Android.Content;
using AndroidX.AppCompat.Widget;
using Android.Widget;
using PatientenAuskunftApp.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;

[assembly: ExportRenderer(typeof(TransparentNavigationPage), typeof(TransparentNavigationRenderer))]
namespace PatientenAuskunftApp.Droid.Renderers
{
    /// <summary>
    /// This is a custom renderer that draws the NavigationPages
    /// beyond the application area.  Normally, NavigationPages are rendered
    /// to start below any status bar or other translucent areas.  Here, the
    /// status bar will be drawn on top of the navigation pages.
    /// </summary>
    public class TransparentNavigationRenderer : NavigationPageRenderer
    {
        /// <summary>
        /// This constructor is required for the renderer to work
        /// </summary>
        public TransparentNavigationRenderer(Context context) : base(context)
        {
        }

        //---------------------------------------------------
        // Class properties
        //---------------------------------------------------
        IPageController PageController => Element;

        TransparentNavigationPage CustomNavigationPage => Element as TransparentNavigationPage;

        //---------------------------------------------------
        // Overridden methods
        //---------------------------------------------------
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            // Set the flag to indicate that this is a system layout change.
            // Any code overriding LayoutChildren will need to check for
            // this flag and not alter the layout during a system layout change,
            // otherwise the renderer will crash due to an invalid layout.
            // Currently, the AlertDialog is the only component that performs
            // a system layout change, but others may follow in the future.
            CustomNavigationPage.IgnoreLayoutChange = true;

            // The flag stays set only for the base layout pass, so the page can skip its own
            // layout changes during it.
            base.OnLayout(changed, l, t, r, b);

            CustomNavigationPage.IgnoreLayoutChange = false;

            // The container covers the renderer's full size starting at (0, 0), not the area below
            // the status bar. Pixels become device-independent units: 1080 px at density 3 gives
            // 360.
            PageController.ContainerArea = new Xamarin.Forms.Rectangle(0, 0, Context.FromPixels(r - l), Context.FromPixels(b - t));
            // Every child except the toolbar is stretched to the full bounds, so page content
            // starts at the top under the status bar.
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);

                // Do not relayout any tool bar
                if (!(child is Toolbar))
                    child.Layout(0, 0, r - l, b - t);
            }
        }
    }
}
