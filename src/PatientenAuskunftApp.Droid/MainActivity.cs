using Android.App;
using Android.Content.PM;
using Android.OS;
using PatientenAuskunftApp.Droid.Services;
using PatientenAuskunftApp.Interfaces;
using Pushwoosh;
using Xamarin.Forms;

namespace PatientenAuskunftApp.Droid
{
    [Activity(Label = "PatientenAuskunftApp", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        /// <summary>
        /// The running activity; OpenPdf starts its intents from it.
        /// </summary>
        public static MainActivity Current { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Current = this;

            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            DependencyService.Register<IOpenPdf, OpenPdf>();

            // A tapped push that starts the app opens the scanner first.
            LoadApplication(new App(Intent.HasExtra(PushManager.PushMessageExtra)));
        }
    }
}
