using System;
using System.IO;
using AndroidDevice;
using Xunit;

// The phone's main loop, the application and the popup stack are one per process, as on a phone.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PatientenAuskunftApp.Tests
{
    /// <summary>A phone with the app freshly installed (its own storage folder).</summary>
    public static class NewPhone
    {
        public static Phone Install() => new Phone(Path.Combine(Path.GetTempPath(), "phone-" + Guid.NewGuid().ToString("N")));

        public static Phone Started()
        {
            var phone = Install();
            phone.Start();
            return phone;
        }

        /// <summary>Past the tour, on the scanner.</summary>
        public static Phone Scanner()
        {
            var phone = Started();
            phone.Do("back");
            phone.Do("tap Start");
            return phone;
        }
    }
}
