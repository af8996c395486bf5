// Stand-in for the Android runtime: the channel between the runtime and the phone that runs it.
// What the app asks of the phone (an intent, a vibration, a permission, ...) is told here; the
// phone (stubs/AndroidDevice) or a test listens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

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

        static readonly Lazy<IReadOnlyList<Assembly>> installed = new Lazy<IReadOnlyList<Assembly>>(FindInstalled);

        /// <summary>The installed app: this runtime and the assemblies beside it that build on it.</summary>
        public static IReadOnlyList<Assembly> InstalledAssemblies => installed.Value;

        static IReadOnlyList<Assembly> FindInstalled()
        {
            var runtime = typeof(DeviceHost).Assembly;
            var loaded = AppDomain.CurrentDomain.GetAssemblies().GroupBy(a => a.GetName().Name).ToDictionary(g => g.Key, g => g.First());
            var found = new List<Assembly> { runtime };
            foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                Assembly assembly;
                try
                {
                    assembly = loaded.TryGetValue(Path.GetFileNameWithoutExtension(file), out var known) ? known : Assembly.LoadFrom(file);
                }
                catch (BadImageFormatException)
                {
                    continue;
                }
                if (assembly.GetReferencedAssemblies().Any(r => r.Name == runtime.GetName().Name))
                    found.Add(assembly);
            }
            return found;
        }

        /// <summary>What the phone answers when the app asks for a permission.</summary>
        public static bool GrantPermissions { get; set; } = true;
    }
}
