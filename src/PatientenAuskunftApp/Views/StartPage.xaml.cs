/*
 * Start screen that shows the walkthrough as a modal page the first time it appears and stores
 * that it has been shown, so later launches skip it; its buttons open the scanner, reopen the
 * walkthrough, or open a help page in the system browser.
 */
using System;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PatientenAuskunftApp.Resx;
using PatientenAuskunftApp.Utils;

namespace PatientenAuskunftApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StartPage : ContentPage
    {
        private bool _skipWelcome;
        public StartPage()
        {
            InitializeComponent();
            NavigationPage.SetBackButtonTitle(this, AppResources.Back);
            // Read once at construction; OnAppearing then uses only this cached value.
            _skipWelcome = LocalstorageUtils.GetSkipWelcome();
            BindingContext = this;
        }

        private async void OpenHelp(object sender, EventArgs eventArgs)
        {
            await Launcher.OpenAsync(new Uri("https://www.help-portal.example/"));
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            if (!_skipWelcome)
            {
                // Set to true before the awaits, so an OnAppearing that runs again (for example
                // when the modal closes) finds it true and does not push a second walkthrough.
                _skipWelcome = !_skipWelcome;
                await Navigation.PushModalAsync(new WalkthroughPage());
                // Persisted only after the push has completed.
                await LocalstorageUtils.SetSkipWelcome(_skipWelcome);
            }
        }

        private async void Button_OnClicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ScannerPage());
        }

        private async void BackToTour_OnClicked(object sender, EventArgs e)
        {
            // Reopens the tour without changing the stored flag.
            await Navigation.PushModalAsync(new WalkthroughPage());
        }
    }
}
