// Stand-in for Xamarin.Forms' Android platform: Forms.Init hands Xamarin.Forms its platform
// services (Android, the main thread's loop, timers, the animation ticker, the stored properties).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static Context Context { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            Device.PlatformServices = new AndroidPlatformServices(activity);
            Device.Info = new AndroidDeviceInfo();
            // The idiom is always Phone in this stub; Xamarin.Forms picks Tablet on Android when
            // the smallest screen width is 600 dp or more.
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            DependencyService.Register<IDeserializer, Deserializer>();
            Registrar.Registered.Register(typeof(DatePicker), typeof(DatePickerRenderer));
            Registrar.Registered.Register(typeof(NavigationPage), typeof(Xamarin.Forms.Platform.Android.AppCompat.NavigationPageRenderer));
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
        }

        class AndroidPlatformServices : IPlatformServices
        {
            readonly Context context;
            readonly Handler handler = new Handler(Looper.MainLooper);

            public AndroidPlatformServices(Context context) => this.context = context;

            public bool IsInvokeRequired => !Looper.MainLooper.IsCurrentThread;

            /// <summary>
            /// Always Light in this stub, whatever the phone's setting; Xamarin.Forms reads the
            /// night mode from the context's configuration.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public string RuntimePlatform => Device.Android;

            public void BeginInvokeOnMainThread(Action action) => handler.Post(action);

            public Ticker CreateTicker() => new AndroidTicker();

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input)
            {
                using (var md5 = MD5.Create())
                    return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
            }

            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small: return 14;
                    case NamedSize.Medium: return 17;
                    case NamedSize.Large: return 22;
                    case NamedSize.Title: return 24;
                    case NamedSize.Header: return 96;
                    default: return 14;
                }
            }

            public Color GetNamedColor(string name) => Color.Default;

            public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
            {
                using (var client = new HttpClient())
                    return new MemoryStream(await client.GetByteArrayAsync(uri));
            }

            /// <summary>
            /// This stub throws here; Xamarin.Forms hands back an isolated store in the app's
            /// files.
            /// </summary>
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

            public void OpenUriAction(Uri uri) => context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri.AbsoluteUri)));

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                void Tick()
                {
                    if (callback())
                        handler.PostDelayed(Tick, (long)interval.TotalMilliseconds);
                }
                handler.PostDelayed(Tick, (long)interval.TotalMilliseconds);
            }

            public void QuitApplication() => Looper.MainLooper.Quit();

            /// <summary>No native measuring here: a view asks for a line of text's size.</summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
                new SizeRequest(new Size(Math.Min(widthConstraint, 100), Math.Min(heightConstraint, 20)));
        }

        /// <summary>Animation frames every 16 ms on the main thread while any animation runs.</summary>
        class AndroidTicker : Ticker
        {
            readonly Handler handler = new Handler(Looper.MainLooper);
            Timer timer;

            protected override void EnableTimer()
            {
                timer?.Dispose();
                timer = new Timer(_ => handler.Post(() => { if (timer != null) SendSignals(); }), null, 16, 16);
            }

            protected override void DisableTimer()
            {
                timer?.Dispose();
                timer = null;
            }
        }

        class AndroidDeviceInfo : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(Platform.Android.Platform.ScreenWidthPixels, Platform.Android.Platform.ScreenHeightPixels);

            public override Size ScaledScreenSize => new Size(PixelScreenSize.Width / ScalingFactor, PixelScreenSize.Height / ScalingFactor);

            public override double ScalingFactor => Platform.Android.Platform.Density;
        }

        class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        /// <summary>Application.Properties, kept in the app's folder on the phone.</summary>
        class Deserializer : IDeserializer
        {
            static string PropertyStore => Path.Combine(Android.Runtime.DeviceHost.StorageFolder, "PropertyStore.forms");

            static DataContractSerializer Serializer => new DataContractSerializer(typeof(Dictionary<string, object>));

            public Task<IDictionary<string, object>> DeserializePropertiesAsync()
            {
                if (!File.Exists(PropertyStore))
                    return Task.FromResult<IDictionary<string, object>>(null);
                using (var stream = File.OpenRead(PropertyStore))
                    return Task.FromResult((IDictionary<string, object>)Serializer.ReadObject(stream));
            }

            public Task SerializePropertiesAsync(IDictionary<string, object> properties)
            {
                using (var stream = File.Create(PropertyStore))
                    Serializer.WriteObject(stream, new Dictionary<string, object>(properties));
                return Task.CompletedTask;
            }
        }
    }
}
