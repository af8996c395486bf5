// Stand-in for Plugin.Permissions on Android: a permission is checked and asked of the phone
// through the current activity, and the phone's user answers on a later turn of the main loop.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;
using Xamarin.Essentials;

namespace Plugin.Permissions.Abstractions
{
    public enum Permission
    {
        Storage
    }

    public enum PermissionStatus
    {
        Denied,
        Granted
    }
}

namespace Plugin.Permissions
{
    public class CrossPermissions
    {
        public static CrossPermissions Current { get; } = new CrossPermissions();

        static string[] AndroidNames(Permission permission) =>
            new[] { "android.permission.READ_EXTERNAL_STORAGE", "android.permission.WRITE_EXTERNAL_STORAGE" };

        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            var names = AndroidNames(permission);
            bool granted = names.All(n => Platform.CurrentActivity.CheckSelfPermission(n) == Android.Content.PM.Permission.Granted);
            return Task.FromResult(granted ? PermissionStatus.Granted : PermissionStatus.Denied);
        }

        public async Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            var results = new Dictionary<Permission, PermissionStatus>();
            foreach (var permission in permissions)
            {
                var answered = new TaskCompletionSource<bool>();
                new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() =>
                {
                    Platform.CurrentActivity.RequestPermissions(AndroidNames(permission), 0);
                    // The task completes as soon as the request is posted, not when the user
                    // answers as in Plugin.Permissions, so the status checked next is the one from
                    // before the answer.
                    answered.SetResult(true);
                });
                await answered.Task;
                results[permission] = await CheckPermissionStatusAsync(permission);
            }
            return results;
        }
    }
}
