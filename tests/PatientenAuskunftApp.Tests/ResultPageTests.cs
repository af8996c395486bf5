/*
 * Result-page tests reach the page the way a user does, through ResultServerFixture.Query against
 * the fixture's local server. A positive result must not offer the file button, and its action
 * button must lead back to StartPage. A final result's PDF is followed from the file button
 * onward. It must be written to the phone's Documents folder, opened with a view intent only after
 * the storage permission is answered, shared by path, and deleted at the next start.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace PatientenAuskunftApp.Tests
{
    public class ResultPageTests : IClassFixture<ResultServerFixture>
    {
        [Fact]
        public void ResultFileButtonOnlyWithAPdfAndBackToStart()
        {
            var phone = ResultServerFixture.Query("9b2c6a1e-2d3f-4c5b-8e7a-1f0d9c8b7a65", "Schmidt", "1990-03-02", "headerLabel: Positiv");
            Assert.DoesNotContain("showResultButton", phone.Screen());
            Assert.Contains("label image: <icon E925> [colour #FFE53935]", phone.Screen());

            phone.Do("tap actionButton");
            Assert.StartsWith("[screen] TransparentNavigationPage > StartPage", phone.Screen());
        }

        [Fact]
        public void PdfIsWrittenOpenedSharedAndDeletedAtTheNextStart()
        {
            var phone = ResultServerFixture.Query("3f2504e0-4f89-11d3-9a0c-0305e82c3301", "Mustermann", "1985-07-15", "showResultButton: Befunddatei anzeigen");
            phone.Do("tap showResultButton");

            string documents = Path.Combine(Android.Runtime.DeviceHost.StorageFolder, "Documents");
            string pdf = Directory.GetFiles(documents, "Befund_*.pdf").Single();
            Assert.StartsWith("%PDF-", File.ReadAllText(pdf));
            // The PDF is opened after the permission is answered.
            var told = phone.Told.ToList();
            // FindIndex returns -1 when no view intent matches, so InRange(asked, 0, opened - 1)
            // needs both entries found and the permission first: asked 3 and opened 5 passes,
            // while opened -1 gives the empty range 0..-2 and fails.
            int asked = told.IndexOf("permission asked: android.permission.WRITE_EXTERNAL_STORAGE -> granted");
            int opened = told.FindIndex(t => t.StartsWith("intent: action=android.intent.action.VIEW data=content://com.telvenor.patientenauskunftapp.provider/documents/Befund_")
                && t.Contains(".pdf type=application/pdf flags=GrantReadUriPermission"));
            Assert.InRange(asked, 0, opened - 1);

            phone.Do("tap Share.png");
            // The share intent must carry the exact path that was written and read above.
            Assert.Contains(phone.Told, told => told.StartsWith("intent: action=android.intent.action.SEND") && told.Contains("extra android.intent.extra.STREAM=" + pdf));

            // The second Start reuses the same storage folder, so only the app's start-up can have
            // removed the PDF.
            phone.Start();
            Assert.Empty(Directory.GetFiles(documents, "*.pdf"));
        }
    }
}
