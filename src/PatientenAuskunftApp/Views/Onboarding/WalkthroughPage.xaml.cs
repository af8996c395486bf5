/*
 * Hosts the onboarding walkthrough carousel. The page sizes the carousel to 80% of its allocated
 * height and re-centres snapping whenever the carousel's position or items change. It forwards
 * swipes to the view model's page-change command. The view model is read from BindingContext in
 * OnAppearing, so the property-change handler relies on OnAppearing having run before the carousel
 * position changes.
 */
using Xamanimation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PatientenAuskunftApp.ViewModels.Onboarding;
using Xamarin.Essentials;

namespace PatientenAuskunftApp.Views.Onboarding
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WalkthroughPage : ContentPage
    {
        private WalkthroughPageViewModel _viewModel;

        public WalkthroughPage()
        {
            InitializeComponent();

            carousel.PropertyChanged += CarouselOnPropertyChanged;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // For example, a height of 600 gives the carousel a height request of 480.
            this.carousel.HeightRequest = height * 0.8;
        }

        private void CarouselOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(carousel.Position))
            {
                (carousel.ItemsLayout as CarouselView.FormsPlugin.Abstractions.LinearItemsLayout).SnapPointsAlignment = CarouselView.FormsPlugin.Abstractions.SnapPointsAlignment.Center;

                // The command runs only when the carousel differs from the view model's
                // CurrentStepIndex, so a position change the view model itself caused does not
                // request the same page again.
                if (_viewModel.CurrentStepIndex != carousel.Position)
                    _viewModel.RequestPageChangeCommand.Execute(carousel.Position);
            }
            else if (e.PropertyName == nameof(carousel.ItemsSource))
            {
                (carousel.ItemsLayout as CarouselView.FormsPlugin.Abstractions.LinearItemsLayout).SnapPointsAlignment = CarouselView.FormsPlugin.Abstractions.SnapPointsAlignment.Center;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            Title = "Willkommen";

            // This cast throws if BindingContext holds any other type.
            _viewModel = (WalkthroughPageViewModel)this.BindingContext;
            NavigationPage.SetHasNavigationBar(this, false);
            NavigationPage.SetHasBackButton(this, false);
        } 

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }
    }
}
