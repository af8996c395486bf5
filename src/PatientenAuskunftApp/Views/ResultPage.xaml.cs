/*
 * Shows a result page: the action button is hidden when ButtonAction is Finish or Result, and the
 * result button appears only when the given result has a document with a ".pdf" extension. The
 * Start action replaces the app's main page with a new navigation stack at the start page. The
 * result button pushes a PDF view of the first PDF document.
 */
using System;
using System.Linq;
using PatientenAuskunftApp.Controls;
using PatientenAuskunftApp.Models;
using PatientenAuskunftApp.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PatientenAuskunftApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ResultPage
    {
        /// <summary>
        /// Null when the page is built without a result; the result button then stays hidden.
        /// </summary>
        private readonly Result _result;
              

        public ResultPage(Result result = null)
        {
            InitializeComponent();
                       
            if (ButtonAction == Enums.ButtonAction.Finish || ButtonAction == Enums.ButtonAction.Result)
            {
                actionButton.IsVisible = false;
            }

            _result = result;

            NavigationPage.SetBackButtonTitle(this, AppResources.Back);

            if (_result?.Documents != null && _result.Documents.Any(x => x.FileExtension == ".pdf"))
            {
                // Always true here, since the check above already found a PDF document.
                showResultButton.IsVisible = _result.Documents.Any();
            }
            else
            {
                showResultButton.IsVisible = false;
            }
            
            Initialize();
        }

        private async void ActionButton_OnClicked(object sender, EventArgs e)
        {
            switch (ButtonAction)
            {
                case Enums.ButtonAction.Start:
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // Setting MainPage drops the whole navigation history instead of pushing
                        // onto it.
                        Application.Current.MainPage = new TransparentNavigationPage(new StartPage());

                    });
                    break;
                case Enums.ButtonAction.Finish:
                    break;
                default:
                    // Any other value, such as Result, throws; for Result the button is hidden.
                    throw new ArgumentOutOfRangeException();
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ItemAppear();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ItemDisappear();
        }

        private async void ShowResultButton_OnClicked(object sender, EventArgs e)
        {
            // The button is shown only when a PDF document exists, so First finds a match.
            await Navigation.PushAsync(new PdfView(_result.Documents.First(x => x.FileExtension == ".pdf").FileContent,_result.Ident));
        }
    }
}
