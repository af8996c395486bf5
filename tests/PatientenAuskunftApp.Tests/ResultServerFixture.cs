using System;
using System.Linq;
using System.Threading;
using AndroidDevice;
using Microsoft.AspNetCore.Builder;
using PatientenAuskunftApp.Api;
using PatientenAuskunftServer;
using Xunit;

namespace PatientenAuskunftApp.Tests
{
    /// <summary>The results server stand-in on a free port of this machine, which the app's setting points at.</summary>
    public sealed class ResultServerFixture : IDisposable
    {
        readonly WebApplication server = Server.Create(new[] { "--urls", "http://127.0.0.1:0" });

        public ResultServerFixture()
        {
            server.StartAsync().Wait();
            APIController.BaseAddress = server.Urls.First() + "/";
        }

        public void Dispose() => server.StopAsync().Wait();

        /// <summary>From the start page to the validation page's answer, as a user goes.</summary>
        public static Phone Query(string code, string lastname, string birthDate, string expected)
        {
            var phone = NewPhone.Scanner();
            phone.Do("camera ABC123-" + code);
            phone.Do("type entry_LastName " + lastname);
            phone.Do("tap dp_datePicker");
            phone.Do("date " + birthDate);
            phone.Do("tap btn_Send");
            WaitFor(phone, expected);
            return phone;
        }

        public static void WaitFor(Phone phone, string expected)
        {
            for (int i = 0; i < 100 && !phone.Screen().Contains(expected); i++)
                Thread.Sleep(50);
            Assert.Contains(expected, phone.Screen());
        }
    }
}
