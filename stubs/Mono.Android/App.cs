// Stand-in for the Android runtime: activities and dialogs. The phone (stubs/AndroidDevice)
// drives an activity's lifecycle through its Perform* entries, as Android's activity thread does.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Activity : Context
    {
        public Intent Intent { get; set; } = new Intent();

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }

        /// <summary>The phone asks its user; only a permission the manifest declares can be granted.</summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            // Android shows its permission dialog and answers later through
            // OnRequestPermissionsResult. Here the answer comes synchronously, before
            // RequestPermissions returns, with no dialog shown, and it depends on
            // DeviceHost.GrantPermissions.
            var results = permissions.Select(permission =>
            {
                bool granted = DeviceHost.GrantPermissions && AndroidManifest.Permissions.Contains(permission);
                DeviceHost.Tell($"permission asked: {permission} -> {(granted ? "granted" : "denied")}");
                if (granted)
                    PermissionState.Granted.Add(permission);
                return granted ? Permission.Granted : Permission.Denied;
            }).ToArray();
            OnRequestPermissionsResult(requestCode, permissions, results);
        }

        public void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);

        public void PerformStart() => OnStart();
    }

    public class Dialog : Java.Lang.Object
    {
        static readonly List<Dialog> showing = new List<Dialog>();

        /// <summary>The dialogs on the screen, oldest first.</summary>
        public static IReadOnlyList<Dialog> Showing => showing;

        protected Dialog(Context context) => Context = context;

        public Context Context { get; }

        protected ViewGroup ContentView { get; } = new LinearLayout(null);

        public bool IsShowing => showing.Contains(this);

        /// <summary>
        /// Showing a dialog here only adds it to the list that the phone reads. Nothing is drawn
        /// and nothing is dismissed on its own, unlike an Android dialog, which appears on screen
        /// and can be cancelled by the user.
        /// </summary>
        public void Show()
        {
            if (!IsShowing)
                showing.Add(this);
        }

        public void Dismiss() => showing.Remove(this);

        public View FindViewById(int id) => ContentView.FindViewById(id);
    }

    public class DatePickerDialog : Dialog
    {
        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(int year, int monthOfYear, int dayOfMonth)
            {
                Year = year;
                MonthOfYear = monthOfYear;
                DayOfMonth = dayOfMonth;
            }

            public int Year { get; }
            public int MonthOfYear { get; }
            public int DayOfMonth { get; }
        }

        readonly EventHandler<DateSetEventArgs> callBack;

        /// <summary>The platform's layout: the "pickers" row holds month, day and year spinners.</summary>
        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            this.callBack = callBack;
            var ids = context.Resources;
            var pickers = new LinearLayout(context) { Id = ids.GetIdentifier("pickers", "id", "android") };
            foreach (var (name, value) in new[] { ("month", monthOfYear), ("day", dayOfMonth), ("year", year) })
                pickers.AddView(new NumberPicker(context) { Id = ids.GetIdentifier(name, "id", "android"), Name = name });
            ContentView.AddView(pickers);
        }

        /// <summary>The spinners' names in the order they stand in the dialog.</summary>
        public IEnumerable<string> SpinnerOrder =>
            ((ViewGroup)FindViewById(Context.Resources.GetIdentifier("pickers", "id", "android"))).Children.OfType<NumberPicker>().Select(p => p.Name);

        /// <summary>The user sets the spinners and confirms.</summary>
        public void SetDate(int year, int monthOfYear, int dayOfMonth)
        {
            Dismiss();
            callBack?.Invoke(this, new DateSetEventArgs(year, monthOfYear, dayOfMonth));
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400
    }
}
