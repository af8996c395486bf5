// Stand-in for Xamarin.Essentials on Android: each call becomes the request that its Android side
// makes of the phone, through the activity handed to Platform.Init.
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Activity CurrentActivity { get; private set; }

        public static void Init(Activity activity, Bundle bundle) => CurrentActivity = activity;
    }

    public static class Launcher
    {
        public static Task OpenAsync(Uri uri)
        {
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri.AbsoluteUri));
            intent.SetFlags(ActivityFlags.NewTask);
            Platform.CurrentActivity.StartActivity(intent);
            return Task.CompletedTask;
        }
    }

    public static class Vibration
    {
        public static void Vibrate(TimeSpan duration) =>
            ((Vibrator)Platform.CurrentActivity.GetSystemService(Context.VibratorService)).Vibrate((long)duration.TotalMilliseconds);
    }

    public class ShareFile
    {
        public ShareFile(string fullPath) => FullPath = fullPath;

        public string FullPath { get; }
    }

    public class ShareFileRequest
    {
        public string Title { get; set; }

        public ShareFile File { get; set; }
    }

    public static class Share
    {
        public static Task RequestAsync(ShareFileRequest request)
        {
            string path = request.File.FullPath;
            var intent = new Intent(Intent.ActionSend);
            intent.SetType(MimeTypeMap.Singleton.GetMimeTypeFromExtension(MimeTypeMap.GetFileExtensionFromUrl(path).ToLowerInvariant()) ?? "*/*");
            // This stub puts the file's path in as a plain string and starts the intent directly;
            // Xamarin.Essentials shares a content URI from its file provider through a chooser.
            intent.PutExtra(Intent.ExtraStream, path);
            intent.PutExtra("android.intent.extra.TITLE", request.Title);
            intent.SetFlags(ActivityFlags.GrantReadUriPermission | ActivityFlags.NewTask);
            Platform.CurrentActivity.StartActivity(intent);
            return Task.CompletedTask;
        }
    }
}
