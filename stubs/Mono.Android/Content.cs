// Stand-in for the Android runtime: contexts, intents, URIs, resources and the app's manifest.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 0x1,
        ClearWhenTaskReset = 0x80000,
        NewTask = 0x10000000
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ExtraStream = "android.intent.extra.STREAM";

        readonly Dictionary<string, string> extras = new Dictionary<string, string>();

        public Intent()
        {
        }

        public Intent(string action) => Action = action;

        public Intent(string action, Android.Net.Uri uri) : this(action) => Data = uri;

        public string Action { get; set; }

        public Android.Net.Uri Data { get; private set; }

        public string Type { get; private set; }

        public ActivityFlags Flags { get; private set; }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        /// <summary>
        /// Leaves any Data already set, unlike Android's Intent.setType, which clears it;
        /// SetDataAndType is the call that sets both.
        /// </summary>
        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public bool HasExtra(string name) => extras.ContainsKey(name);

        public override string ToString() =>
            $"action={Action} data={Data} type={Type} flags={Flags}" + string.Concat(extras.Select(e => $" extra {e.Key}={e.Value}"));
    }

    public class Context : Java.Lang.Object
    {
        public const string VibratorService = "vibrator";

        public Res.Resources Resources { get; } = new Res.Resources();

        /// <summary>
        /// Starts nothing: the intent is only reported, as its ToString text, through
        /// DeviceHost.Tell, where Android would launch the matching activity.
        /// </summary>
        public virtual void StartActivity(Intent intent) => DeviceHost.Tell("intent: " + intent);

        public PM.Permission CheckSelfPermission(string permission) =>
            PermissionState.Granted.Contains(permission) ? PM.Permission.Granted : PM.Permission.Denied;

        /// <summary>
        /// Knows only the vibrator; any other name gives null here, where Android returns that
        /// system service.
        /// </summary>
        public object GetSystemService(string name) => name == VibratorService ? new Android.OS.Vibrator() : null;
    }

    /// <summary>The permissions the phone has granted this app.</summary>
    static class PermissionState
    {
        public static readonly HashSet<string> Granted = new HashSet<string>();
    }

    /// <summary>The app's AndroidManifest.xml and resources, as the build leaves them beside the app.</summary>
    static class AndroidManifest
    {
        internal static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";

        static readonly Lazy<XDocument> document = new Lazy<XDocument>(() => XDocument.Load(Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml")));

        static XDocument Document => document.Value;

        public static IEnumerable<string> Permissions =>
            Document.Root.Elements("uses-permission").Select(e => (string)e.Attribute(Android + "name"));

        /// <summary>The provider element that declares this authority, or null.</summary>
        public static XElement Provider(string authority) =>
            Document.Descendants("provider").FirstOrDefault(p => ((string)p.Attribute(Android + "authorities"))?.Split(';').Contains(authority) == true);

        /// <summary>An XML resource such as "@xml/file_paths", from the app's Resources folder.</summary>
        public static XDocument XmlResource(string reference) =>
            XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "xml", reference.Substring("@xml/".Length) + ".xml"));
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        // The ids of the platform's own views, as its layouts name them.
        static readonly string[] AndroidIds = { "year", "month", "day", "pickers", "numberpicker_input" };

        /// <summary>
        /// Knows only the listed platform ids, numbered by position from 0x01020000 ("month" gives
        /// 0x01020001); every other name, type or package gives 0, where Android searches its
        /// resource tables.
        /// </summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            int index = Array.IndexOf(AndroidIds, name);
            return defType == "id" && defPackage == "android" && index >= 0 ? 0x01020000 + index : 0;
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;

        Uri(string text) => this.text = text;

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => text;
    }
}

namespace Android.Webkit
{
    public class MimeTypeMap : Java.Lang.Object
    {
        static readonly Dictionary<string, string> Types = new Dictionary<string, string>
        {
            ["pdf"] = "application/pdf"
        };

        public static MimeTypeMap Singleton { get; } = new MimeTypeMap();

        /// <summary>The text after the last dot of the URL's last segment, or "" where there is none.</summary>
        public static string GetFileExtensionFromUrl(string url)
        {
            string name = url?.Split('#', '?')[0];
            name = name?.Substring(name.LastIndexOf('/') + 1);
            int dot = name?.LastIndexOf('.') ?? -1;
            return dot >= 0 ? name.Substring(dot + 1) : string.Empty;
        }

        public string GetMimeTypeFromExtension(string extension) => extension != null && Types.TryGetValue(extension, out var type) ? type : null;
    }
}

namespace Android.OS
{
    public class Vibrator : Java.Lang.Object
    {
        public void Vibrate(long milliseconds) => DeviceHost.Tell($"vibrate: {milliseconds} ms");
    }
}
