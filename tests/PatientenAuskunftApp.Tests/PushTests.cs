/*
 * Push notifications are tested by scripting a phone and checking both the console and the page
 * stack. A received push and then a tap on it must log "Push Received" and "Push Accepted" and put
 * the scanner over a fresh StartPage. Starting the app from a tapped push must open the scanner
 * first, and a scanned code must still lead on to validation.
 */
using System;
using System.IO;
using Xunit;

namespace PatientenAuskunftApp.Tests
{
    public class PushTests
    {
        [Fact]
        public void ReceivedPushIsLoggedAndTappedPushOpensTheScannerOverAFreshStartPage()
        {
            var phone = NewPhone.Started();
            var console = Console.Out;
            var log = new StringWriter();
            // Console.Out is process-wide, so this capture holds only this test's lines because
            // the assembly runs its tests one at a time.
            Console.SetOut(log);
            try
            {
                phone.Do("push Ihr Befund liegt vor");
                phone.Do("push-tap Ihr Befund liegt vor");
            }
            finally
            {
                // Restoring in finally keeps later tests writing to the real console even if a
                // push command throws.
                Console.SetOut(console);
            }
            Assert.Contains("Push Received", log.ToString());
            Assert.Contains("Push Accepted", log.ToString());
            Assert.StartsWith("[screen] TransparentNavigationPage > ScannerPage", phone.Screen());

            phone.Do("back");
            Assert.StartsWith("[screen] TransparentNavigationPage > StartPage", phone.Screen());
        }

        [Fact]
        public void StartFromATappedPushShowsTheScannerFirst()
        {
            var phone = NewPhone.Install();
            phone.Start("Ihr Befund liegt vor");
            Assert.StartsWith("[screen] TransparentNavigationPage > ScannerPage", phone.Screen());

            phone.Do("camera ABC123-3f2504e0-4f89-11d3-9a0c-0305e82c3301");
            Assert.StartsWith("[screen] TransparentNavigationPage > ValidationPage", phone.Screen());
        }
    }
}
