/*
 * Sets the app's root page: the result of GetMainPage when the navigating flag is false, otherwise
 * a scanner page inside a transparent navigation page.
 */
using System;
using PatientenAuskunftApp.Views;
using Xamarin.Forms;

namespace PatientenAuskunftApp
{
    public partial class App : Application
    {
        private async void InitApp()
        {
            // Any exception raised while building the page is discarded, so MainPage keeps its
            // previous value.
            try
            {
                if (!navigating)
                {
                    MainPage = GetMainPage();
                }
                else
                {
                    MainPage = new Controls.TransparentNavigationPage(new ScannerPage());
                }
            }
            catch (Exception) { }
        }
    }
}
