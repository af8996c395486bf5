using System.Linq;
using System.Threading;
using Xamarin.Forms;
using Xunit;

namespace PatientenAuskunftApp.Tests
{
    public class ViewTests
    {
        static T OnMain<T>(System.Func<T> func) => Device.InvokeOnMainThreadAsync(func).Result;

        [Fact]
        public void BrandBlockAndActivityIndicatorLoadAndTheIndicatorTurnsUntilStopped()
        {
            NewPhone.Started();
            var brand = OnMain(() => new BrandBlock());
            Assert.Equal(new[] { "Patienten", "Auskunft" }, brand.Content.LogicalChildren().OfType<StackLayout>().Single().Children.OfType<Label>().Select(l => l.Text));

            var indicator = OnMain(() => new CustomActivityIndicator());
            var wrapper = (Grid)indicator.Content;
            OnMain(() => { indicator.Start(); return 0; });
            Thread.Sleep(300);
            Assert.InRange(wrapper.RotationY, 1, 359);
            OnMain(() => { indicator.Stop(); return 0; });
            Thread.Sleep(1200);
            Assert.False(OnMain(() => indicator.AnimationIsRunning("Loop")));
        }

        [Fact]
        public void TourStepRunsItsStoryboard()
        {
            NewPhone.Started();
            Thread.Sleep(1500);
            var step = (Page)OnMain(() => ((CarouselPage)Application.Current.NavigationProxy.ModalStack.Last()).CurrentPage);
            Assert.Equal(1, step.FindByName<Label>("headerLabel").Opacity);
            Assert.Equal(1, step.FindByName<Grid>("image").Scale);
        }

        [Fact]
        public void OnboardingCarouselShowsItsStepsAndMovesTheViewModel()
        {
            var phone = NewPhone.Started();
            var page = OnMain(() => new Views.Onboarding.WalkthroughPage());
            OnMain(() => Application.Current.MainPage.Navigation.PushModalAsync(page));
            Assert.Contains("label: Schnell", phone.Screen());

            var carousel = page.FindByName<CarouselView.FormsPlugin.Abstractions.CarouselViewControl>("carousel");
            OnMain(() => carousel.Position = 2);
            Assert.Equal(2, ((ViewModels.Onboarding.WalkthroughPageViewModel)page.BindingContext).CurrentStepIndex);
            Assert.Contains("label: Sicher", phone.Screen());
        }
    }

    static class ElementExtensions
    {
        public static System.Collections.Generic.IEnumerable<Element> LogicalChildren(this Element element) =>
            new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(LogicalChildren));
    }
}
