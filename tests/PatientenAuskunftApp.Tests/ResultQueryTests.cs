/*
 * Result queries are tested by running the app's flow against the fixture's server and waiting for
 * the text the screen must end on. A final code must show its icon, header, description and
 * comment, and the page's storyboards must not crash. A theory covers three server answers: not
 * found, name mismatch and in progress. Another test repoints the static
 * APIController.BaseAddress, first at a closed port and then at a listener that answers 503, and
 * restores it afterwards. The last test checks that sending without a last name asks for one.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using PatientenAuskunftApp.Api;
using Xunit;

namespace PatientenAuskunftApp.Tests
{
    public class ResultQueryTests : IClassFixture<ResultServerFixture>
    {
        const string Final = "3f2504e0-4f89-11d3-9a0c-0305e82c3301";

        [Fact]
        public void FinalResultShowsStateHeaderIconAndComment()
        {
            var phone = ResultServerFixture.Query(Final, "Mustermann", "1985-07-15", "[screen] TransparentNavigationPage > ResultPage");
            string screen = phone.Screen();
            Assert.Contains("label image: <icon E91F> [colour #FF85AF4B]", screen);
            Assert.Contains("headerLabel: Negativ", screen);
            Assert.Contains("descriptionLabel: SARS-CoV-2 PCR", screen);
            Assert.Contains("commentLabel: Im untersuchten Material wurde kein SARS-CoV-2 nachgewiesen.", screen);
            // The result page's storyboards ran without error.
            Assert.DoesNotContain(phone.Told, told => told.StartsWith("crash"));
        }

        // Each answer of the server ends where ValidationPage says.
        [Theory]
        [InlineData("0badc0de-0000-4000-8000-000000000000", "Mustermann", "1985-07-15", "Zu diesem Code wurde kein Befund gefunden.")]
        [InlineData(Final, "Musterfrau", "1985-07-15", "Nachname oder Geburtsdatum passen nicht zu diesem Code.")]
        [InlineData("c0ffee00-1234-4abc-9def-0123456789ab", "Weber", "1970-12-24", "headerLabel: In Bearbeitung")]
        public void EachAnswerEndsWhereValidationPageSays(string code, string lastname, string birthDate, string expected)
        {
            ResultServerFixture.Query(code, lastname, birthDate, expected);
        }

        [Fact]
        public void ServerDownAndUnhandledStatusEndInTheirErrors()
        {
            // Port 0 lets the OS pick a free port; stopping the listener right away leaves nothing
            // listening there, so the query's connection fails.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string server = APIController.BaseAddress;
            try
            {
                APIController.BaseAddress = $"http://127.0.0.1:{port}/";
                ResultServerFixture.Query(Final, "Mustermann", "1985-07-15", "Der Befund konnte nicht abgerufen werden.");

                using (var unavailable = new HttpListener())
                {
                    unavailable.Prefixes.Add(APIController.BaseAddress);
                    unavailable.Start();
                    // The background task answers exactly one request with 503 and closes it; it
                    // is not awaited because Query itself waits for the error text.
                    _ = Task.Run(async () =>
                    {
                        var context = await unavailable.GetContextAsync();
                        context.Response.StatusCode = 503;
                        context.Response.Close();
                    });
                    ResultServerFixture.Query(Final, "Mustermann", "1985-07-15", "Unerwartete Antwort des Servers (Status 503).");
                }
            }
            finally
            {
                // BaseAddress is static and other tests in the class use the fixture's address, so
                // it is put back even when an assertion fails.
                APIController.BaseAddress = server;
            }
        }

        [Fact]
        public void EmptyLastNameIsAskedFor()
        {
            var phone = NewPhone.Scanner();
            phone.Do("camera ABC123-" + Final);
            phone.Do("tap btn_Send");
            Assert.Contains("label: Bitte geben Sie Ihren Nachnamen ein.", phone.Screen());
        }
    }
}
