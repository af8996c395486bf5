/*
 * Starts the app on a fresh phone and checks its first screens: the four-step tour shown over the
 * start page on the first start only, the push registration, and the intent the help link sends.
 */
using Xamarin.Forms;
using Xunit;

namespace PatientenAuskunftApp.Tests
{
    public class AppStartTests
    {
        [Fact]
        public void FirstStartShowsTheTourOverTheStartPage()
        {
            var phone = NewPhone.Started();

            Assert.StartsWith("[screen] WalkthroughPage > WalkthroughStepItemTemplate", phone.Screen());
            Assert.IsType<Views.StartPage>(((NavigationPage)Application.Current.MainPage).CurrentPage);
            Assert.Contains("push: registered with the push service", phone.Told);
        }

        [Fact]
        public void TourStepsThroughFourStepsAndIsShownOnlyOnce()
        {
            var phone = NewPhone.Install();
            phone.Start();
            // Each tap on ActionButton moves to the next step; after the fourth the tour is gone
            // and the start page shows.
            foreach (var header in new[] { "Schnell", "Verständlich", "Sicher", "Einfach" })
            {
                Assert.Contains("headerLabel: " + header, phone.Screen());
                phone.Do("tap ActionButton");
            }
            Assert.StartsWith("[screen] TransparentNavigationPage > StartPage", phone.Screen());

            phone.Do("tap Zurück zur Tour");
            Assert.Contains("headerLabel: Schnell", phone.Screen());
            phone.Do("tap <icon E5CD>");
            Assert.StartsWith("[screen] TransparentNavigationPage > StartPage", phone.Screen());

            // The same storage: a second start shows no tour.
            phone.Start();
            Assert.StartsWith("[screen] TransparentNavigationPage > StartPage", phone.Screen());
        }

        [Fact]
        public void HelpLinkOpensTheHelpPortal()
        {
            var phone = NewPhone.Started();
            phone.Do("back");
            phone.Do("tap Hilfe");
            // The told intent has the shape Launcher.OpenAsync builds: a view action on the
            // address, no type and the NewTask flag.
            Assert.Contains("intent: action=android.intent.action.VIEW data=https://www.help-portal.example/ type= flags=NewTask", phone.Told);
        }
    }
}
