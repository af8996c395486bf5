using System.IO;
using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace PatientenAuskunftApp.Tests
{
    public class AppStartTests
    {
        [Fact]
        public void FirstStartShowsTheTourOverTheStartPageAndCleansUp()
        {
            var phone = NewPhone.Install(out string documents);
            File.WriteAllText(Path.Combine(documents, "Befund_01-01-2026:10-00-00.pdf"), "old result");
            File.WriteAllText(Path.Combine(documents, "notes.txt"), "kept");

            phone.Start();

            Assert.StartsWith("[screen] WalkthroughPage > WalkthroughStepItemTemplate", phone.Screen());
            Assert.IsType<Views.StartPage>(((NavigationPage)Application.Current.MainPage).CurrentPage);
            Assert.Contains("push: registered with the push service", phone.Told);
            Assert.Equal(new[] { "notes.txt" }, Directory.GetFiles(documents).Select(Path.GetFileName));
        }

        [Fact]
        public void TourStepsThroughFourStepsAndIsShownOnlyOnce()
        {
            var phone = NewPhone.Install(out _);
            phone.Start();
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
            Assert.Contains("intent: action=android.intent.action.VIEW data=https://www.help-portal.example/ type= flags=NewTask", phone.Told);
        }
    }
}
