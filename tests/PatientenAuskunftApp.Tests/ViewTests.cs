/*
 * View tests build controls and pages on the main thread of a started phone and check their
 * layout, animations and view-model binding. OnMain runs a function on the main thread and blocks
 * for its result. Eventually polls a condition through OnMain because animations finish later. The
 * brand block's labels are found with the LogicalChildren walk defined at the end. The activity
 * indicator must start and stop its loop animation, and the tour's current step must finish its
 * storyboard. The onboarding carousel must cover the screen and move the view model when its
 * position changes.
 */
using System.Linq;
using System.Threading;
using Xamarin.Forms;
using Xunit;

namespace PatientenAuskunftApp.Tests
{
    public class ViewTests
    {
        /// <summary>
        /// Result blocks the test thread until the main thread has run func, so each check reads
        /// the controls from the thread that changes them.
        /// </summary>
        static T OnMain<T>(System.Func<T> func) => Device.InvokeOnMainThreadAsync(func).Result;

        /// <summary>Animations take their time: waits up to five seconds for the condition.</summary>
        static bool Eventually(System.Func<bool> condition)
        {
            // There are 100 tries 50 ms apart, about five seconds, and the final OnMain call
            // returns the condition's value at the end of the wait.
            for (int i = 0; i < 100 && !OnMain(condition); i++)
                Thread.Sleep(50);
            return OnMain(condition);
        }

        [Fact]
        public void BrandBlockAndActivityIndicatorLoadAndTheIndicatorTurnsUntilStopped()
        {
            NewPhone.Started();
            var brand = OnMain(() => new BrandBlock());
            // Exactly one StackLayout may appear in the brand block's logical tree, and its labels
            // must read the two words in order.
            Assert.Equal(new[] { "Patienten", "Auskunft" }, brand.Content.LogicalChildren().OfType<StackLayout>().Single().Children.OfType<Label>().Select(l => l.Text));

            var indicator = OnMain(() => new CustomActivityIndicator());
            var wrapper = (Grid)indicator.Content;
            OnMain(() => { indicator.Start(); return 0; });
            Assert.True(Eventually(() => wrapper.RotationY > 0));
            OnMain(() => { indicator.Stop(); return 0; });
            // Stop must end the animation named "Loop", which Start left turning the wrapper
            // around its Y axis.
            Assert.True(Eventually(() => !indicator.AnimationIsRunning("Loop")));
        }

        [Fact]
        public void TourStepRunsItsStoryboard()
        {
            NewPhone.Started();
            // The tour is the last modal page pushed at start, and its current page is the step
            // under test.
            var step = (Page)OnMain(() => ((CarouselPage)Application.Current.NavigationProxy.ModalStack.Last()).CurrentPage);
            Assert.True(Eventually(() => step.FindByName<Label>("headerLabel").Opacity == 1 && step.FindByName<Grid>("image").Scale == 1));
        }

        [Fact]
        public void OnboardingCarouselShowsItsStepsAndMovesTheViewModel()
        {
            var phone = NewPhone.Started();
            var page = OnMain(() => new Views.Onboarding.WalkthroughPage());
            OnMain(() => Application.Current.MainPage.Navigation.PushModalAsync(page));
            Assert.Contains("label: Schnell", phone.Screen());

            var carousel = page.FindByName<CarouselView.FormsPlugin.Abstractions.CarouselViewControl>("carousel");
            // The page lays out its carousel over the screen.
            Assert.Equal(new Rectangle(0, 0, 360, 640), OnMain(() => carousel.Bounds));
            OnMain(() => carousel.Position = 2);
            // Moving the carousel to position 2 must update the view model's CurrentStepIndex to
            // 2.
            Assert.Equal(2, ((ViewModels.Onboarding.WalkthroughPageViewModel)page.BindingContext).CurrentStepIndex);
            Assert.Contains("label: Sicher", phone.Screen());
        }
    }

    /// <summary>
    /// LogicalChildren walks depth-first and yields an element before its descendants. It recurses
    /// through IElementController.LogicalChildren, so layouts nested in a ContentView's content are
    /// reached.
    /// </summary>
    static class ElementExtensions
    {
        public static System.Collections.Generic.IEnumerable<Element> LogicalChildren(this Element element) =>
            new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(LogicalChildren));
    }
}
