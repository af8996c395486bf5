// Stand-in for the Android runtime: the channel between the runtime and the phone that runs it.
// What the app asks of the phone (an intent, a vibration, a permission, ...) is told here; the
// phone (stubs/AndroidDevice) or a test listens.
using System;

namespace Android.Runtime
{
    public static class DeviceHost
    {
        public static event Action<string> Told;

        public static void Tell(string request) => Told?.Invoke(request);

        /// <summary>The app's own folder on the phone: its documents and preferences live here.</summary>
        public static string StorageFolder
        {
            get => Environment.GetEnvironmentVariable("HOME");
            set
            {
                // The app's files folder, which .NET names the documents folder.
                System.IO.Directory.CreateDirectory(System.IO.Path.Combine(value, "Documents"));
                Environment.SetEnvironmentVariable("HOME", value);
            }
        }

        /// <summary>What the phone answers when the app asks for a permission.</summary>
        public static bool GrantPermissions { get; set; } = true;
    }
}
