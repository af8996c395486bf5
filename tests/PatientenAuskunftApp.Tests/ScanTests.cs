/*
 * Scanner tests start past the tour and feed the camera scripted codes, checking errors,
 * vibration, the torch and manual entry. Rejected, malformed and empty codes must each show their
 * message, and scanning must resume afterwards. Valid codes must open validation, both the first
 * time and again after going back. Manual entry must insert dashes as the user types, enable Ok
 * only at full length and cap the length. Cancel must return to scanning. Each notification type
 * must show its own icon and colour.
 */
using System.Linq;
using System.Threading;
using Xamarin.Forms;
using Xunit;

namespace PatientenAuskunftApp.Tests
{
    public class ScanTests
    {
        const string Valid = "ABC123-3f2504e0-4f89-11d3-9a0c-0305e82c3301";

        [Fact]
        public void RejectedCodesShowTheirErrorAndScanningGoesOn()
        {
            var phone = NewPhone.Scanner();
            // Told is counted first so the vibration count below takes in only this test's
            // entries.
            int told = phone.Told.Count;
            var shown = new System.Collections.Generic.List<string>();
            // Every screen the phone outputs is collected, so the two rejection messages can be
            // checked even if they are no longer shown after the next command.
            phone.Output = shown.Add;
            phone.Do("camera hello");
            phone.Do("camera ABC123-zzzzzzzz-4f89-11d3-9a0c-0305e82c3301");
            Assert.Contains(shown, s => s.Contains("label: Dieser Code ist kein gültiger Befundcode."));
            Assert.Contains(shown, s => s.Contains("label: Der Code auf dem Muster 10C ist ungültig."));
            phone.Do("camera");
            Assert.Contains("label: Der gescannte Code ist leer.", phone.Screen());
            // The empty-code message stays for a while; waiting past three seconds and for an idle
            // phone lets scanning restart before it is checked.
            Thread.Sleep(3200);
            phone.WaitIdle();
            Assert.Contains("camera BarcodeScanView: scanning, analysing", phone.Screen());

            phone.Do("camera " + Valid);
            Assert.StartsWith("[screen] TransparentNavigationPage > ValidationPage", phone.Screen());
            // Back on the scanner, codes are read again.
            phone.Do("back");
            phone.Do("camera " + Valid);
            Assert.StartsWith("[screen] TransparentNavigationPage > ValidationPage", phone.Screen());
            // Five camera reads vibrate: the rejected text, the bad code, the empty code and both
            // valid codes, each for 1000 ms.
            Assert.Equal(5, phone.Told.Skip(told).Count(t => t == "vibrate: 1000 ms"));
        }

        [Fact]
        public void LightButtonSwitchesTheTorchAndItsIcon()
        {
            var phone = NewPhone.Scanner();
            phone.Do("tap btn_Light");
            Assert.Contains("button btn_Light: <icon F137>", phone.Screen());
            Assert.Contains("torch on", phone.Screen());
            phone.Do("tap btn_Light");
            Assert.Contains("button btn_Light: <icon F136>", phone.Screen());
            // TakeLast(2) takes the newest two torch entries, so they must be on and then off in
            // that order.
            Assert.Equal(new[] { "torch: on", "torch: off" }, phone.Told.Where(t => t.StartsWith("torch")).TakeLast(2));
        }

        [Fact]
        public void ManualCodeGetsItsDashesAndOkOnlyAtFullLength()
        {
            var phone = NewPhone.Scanner();
            phone.Do("tap btn_EnterGuidManual");
            // Opening manual entry must stop the camera.
            Assert.Contains("camera BarcodeScanView: stopped", phone.Screen());
            // A dash typed by hand where one would be put in is kept with what came before it.
            phone.Do("type DialogResultText ABC12-");
            // The trailing newline marks the end of the entry, proving that no extra dash followed
            // the typed one.
            Assert.Contains("entry DialogResultText: ABC12-\n", phone.Screen());
            // Six backspaces clear the six typed characters, "ABC12-", so the next typing starts
            // from empty.
            phone.Do("backspace DialogResultText 6");
            phone.Do("type DialogResultText ABC1233f2504e0");
            // Dashes go in after the six-character prefix and after the first eight hex digits,
            // giving "ABC123-3f2504e0-" from fourteen typed characters.
            Assert.Contains("entry DialogResultText: ABC123-3f2504e0-", phone.Screen());
            // Backspace over an inserted dash removes it, and it is not put back at once.
            phone.Do("backspace DialogResultText");
            Assert.Contains("entry DialogResultText: ABC123-3f2504e0\n", phone.Screen());
            phone.Do("type DialogResultText -4f8911d39a0c0305e82c330");
            // The entry now reads ABC123-3f2504e0-4f89-11d3-9a0c-0305e82c330, which is 42
            // characters with the typed dash kept, one short of the 43 that Ok needs.
            Assert.Contains("button ConfirmButton: Ok (disabled)", phone.Screen());
            phone.Do("type DialogResultText 1");
            // Valid is 43 characters: the six-character prefix, a dash and a 36-character GUID.
            Assert.Contains("entry DialogResultText: " + Valid, phone.Screen());
            // Past 43 characters the extra key is taken back.
            phone.Do("type DialogResultText 9");
            Assert.Contains("entry DialogResultText: " + Valid + "\n", phone.Screen());

            phone.Do("tap ConfirmButton");
            Assert.StartsWith("[screen] TransparentNavigationPage > ValidationPage", phone.Screen());
        }

        [Fact]
        public void CancelGoesBackToScanning()
        {
            var phone = NewPhone.Scanner();
            phone.Do("tap btn_EnterGuidManual");
            phone.Do("tap CancelButton");
            Assert.DoesNotContain("[popup]", phone.Screen());
            Assert.Contains("camera BarcodeScanView: scanning, analysing", phone.Screen());
        }

        [Theory]
        [InlineData(NotificationType.Error, "<icon E925> [colour #FFE53935]")]
        [InlineData(NotificationType.Warning, "<icon E93C> [colour #FFF2B342]")]
        [InlineData(NotificationType.Success, "<icon E91F> [colour #FF85AF4B]")]
        public void NotificationShowsTheIconAndColourOfItsType(NotificationType type, string icon)
        {
            var phone = NewPhone.Started();
            phone.Do("back");
            // The popup is pushed straight onto the process-wide popup stack, after "back" has
            // left the tour, so only the notification page is under test.
            Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new Views.NotificationPage("Hinweis", type));
            Assert.Contains("label: " + icon, phone.Screen());
            Assert.Contains("label: Hinweis", phone.Screen());
        }
    }
}
