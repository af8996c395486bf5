// Stand-in for an Android phone. It installs the app (the Android head it is built with), starts
// its launcher activity as Android finds it (the [Activity(MainLauncher = true)] class), runs the
// main thread's loop, shows each screen as text and takes the user's commands: taps, keys, a
// picked date, what the camera sees, pushes, back. What the app asks of the phone is shown too.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;
using FormsPlatform = Xamarin.Forms.Platform.Android.Platform;

namespace AndroidDevice
{
    public class Phone
    {
        static readonly object started = new object();
        static Thread mainThread;
        static Phone current;

        readonly List<string> told = new List<string>();
        List<(int Number, Element Element, string Line)> shown = new List<(int, Element, string)>();

        /// <summary>The app's folder on this phone: documents and preferences. A new folder is a fresh install.</summary>
        public Phone(string storageFolder)
        {
            // The phone's language is German, as the app's.
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = new System.Globalization.CultureInfo("de-DE");
            DeviceHost.StorageFolder = System.IO.Path.GetFullPath(storageFolder);
            // One phone at a time in a process: an earlier one is switched off.
            current?.SwitchOff();
            current = this;
            DeviceHost.Told += OnTold;
            PopupNavigation.Instance.Pushed += OnPopupPushed;
            PopupNavigation.Instance.Popped += OnPopupPopped;
            lock (started)
                if (mainThread == null)
                {
                    mainThread = new Thread(() => Looper.MainLooper.Loop()) { IsBackground = true, Name = "main" };
                    mainThread.Start();
                }
        }

        void OnTold(string request)
        {
            lock (told)
                told.Add(request);
            Output?.Invoke("[phone] " + request);
        }

        void OnPopupPushed(object sender, PopupPage popup) => Output?.Invoke("[popup shown]\n" + Describe(popup, "popup"));

        void OnPopupPopped(object sender, PopupPage popup) => Output?.Invoke("[popup closed] " + popup.GetType().Name);

        void SwitchOff()
        {
            DeviceHost.Told -= OnTold;
            PopupNavigation.Instance.Pushed -= OnPopupPushed;
            PopupNavigation.Instance.Popped -= OnPopupPopped;
            shown.Clear();
        }

        /// <summary>Where the phone writes what it shows as it happens (popups, requests); null for none.</summary>
        public Action<string> Output { get; set; }

        /// <summary>Everything the app asked of the phone so far.</summary>
        public IReadOnlyList<string> Told
        {
            get
            {
                lock (told)
                    return told.ToList();
            }
        }

        /// <summary>Starts the launcher activity; with a push message, as when the user taps a push.</summary>
        public void Start(string pushMessage = null)
        {
            var launcher = LauncherActivity();
            OnMain(() =>
            {
                // A start is a new process: nothing of an earlier run is left on the screen.
                PopupNavigation.Instance.PopAllAsync();
                shown.Clear();
                foreach (var dialog in Dialog.Showing.ToList())
                    dialog.Dismiss();
                // Nor any MessagingCenter subscription of its pages (the process's static state).
                var subscriptions = typeof(MessagingCenter).GetField("_subscriptions", BindingFlags.Instance | BindingFlags.NonPublic);
                ((System.Collections.IDictionary)subscriptions.GetValue(MessagingCenter.Instance)).Clear();
                var activity = (Activity)Activator.CreateInstance(launcher);
                if (pushMessage != null)
                    activity.Intent.PutExtra(Pushwoosh.PushManager.PushMessageExtra, pushMessage);
                // Only OnCreate and OnStart run here, with no saved state. On a phone, Android
                // would go on to call OnResume, and later OnPause, OnStop and OnDestroy, but no
                // such calls are made here.
                activity.PerformCreate(null);
                activity.PerformStart();
            });
            WaitIdle();
        }

        static Type LauncherActivity()
        {
            return DeviceHost.InstalledAssemblies
                .SelectMany(assembly => assembly.GetTypes())
                .First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
        }

        /// <summary>Runs one user command and waits until the app is idle; returns what it answered.</summary>
        public string Do(string command)
        {
            string answer = null;
            string[] parts = command.Trim().Split(new[] { ' ' }, 2);
            string verb = parts[0].ToLowerInvariant(), rest = parts.Length > 1 ? parts[1] : string.Empty;
            if (verb == "wait")
            {
                Thread.Sleep(TimeSpan.FromSeconds(double.Parse(rest, System.Globalization.CultureInfo.InvariantCulture)));
                WaitIdle();
                return null;
            }
            OnMain(() =>
            {
                try
                {
                    answer = Execute(verb, rest);
                }
                catch (Exception e)
                {
                    answer = "error: " + e.Message;
                }
            });
            WaitIdle();
            return answer;
        }

        string Execute(string verb, string rest)
        {
            switch (verb)
            {
                case "tap":
                    return Tap(Find(rest) ?? throw new ArgumentException("nothing on the screen called " + rest));
                case "type":
                    Type(rest, false);
                    return null;
                case "backspace":
                    Type(rest, true);
                    return null;
                case "enter":
                    ((IEntryController)TargetEntry(ref rest)).SendCompleted();
                    return null;
                case "date":
                    var dialog = Dialog.Showing.OfType<DatePickerDialog>().LastOrDefault() ?? throw new InvalidOperationException("no date dialog is open: tap the date picker first");
                    var date = DateTime.ParseExact(rest.Trim(), "yyyy-MM-dd", null);
                    dialog.SetDate(date.Year, date.Month - 1, date.Day);
                    return null;
                case "camera":
                    var scanner = Visible().OfType<ZXingScannerView>().FirstOrDefault() ?? throw new InvalidOperationException("no camera view on the screen");
                    // The scan result carries only the text, with no raw bytes and no result
                    // points, whereas a real ZXing decode of a QR code fills both in.
                    scanner.RaiseScanResult(new ZXing.Result(rest, null, null, ZXing.BarcodeFormat.QR_CODE));
                    return null;
                case "push":
                    Pushwoosh.PushManager.Instance.Receive();
                    return null;
                case "push-tap":
                    Pushwoosh.PushManager.Instance.Accept();
                    return null;
                case "back":
                    return Back();
                case "screen":
                    return null;
                default:
                    throw new ArgumentException("unknown command " + verb);
            }
        }

        /// <summary>The screen as text: the top page, then any popups over it, each element numbered.</summary>
        public string Screen()
        {
            string screen = null;
            OnMain(() =>
            {
                shown = new List<(int, Element, string)>();
                var text = new StringBuilder(Describe(TopPage(), "screen"));
                foreach (var popup in PopupNavigation.Instance.PopupStack)
                    text.Append(Describe(popup, "popup"));
                foreach (var dialog in Dialog.Showing.OfType<DatePickerDialog>())
                    text.AppendLine("[dialog] date picker, spinners: " + string.Join(", ", dialog.SpinnerOrder));
                screen = text.ToString();
            });
            return screen;
        }

        static Page TopPage()
        {
            var app = Application.Current;
            Page page = app.NavigationProxy.ModalStack.LastOrDefault() ?? app.MainPage;
            while (page is IPageContainer<Page> container && container.CurrentPage != null)
                page = container.CurrentPage;
            return page;
        }

        string Describe(Page page, string kind)
        {
            if (page == null)
                return $"[{kind}] (none)\n";
            var names = new Dictionary<Element, string>();
            for (Element owner = page; owner != null; owner = owner.Parent)
                foreach (var field in owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                    if (field.GetValue(owner) is Element named && !names.ContainsKey(named))
                        names[named] = field.Name;
            var text = new StringBuilder($"[{kind}] {PagePath(page)}\n");
            foreach (var element in Elements(page).Concat(page.ToolbarItems))
            {
                string line = Line(element);
                if (line == null)
                    continue;
                int number = shown.Count + 1;
                names.TryGetValue(element, out var name);
                line = line.Replace("{name}", name == null ? string.Empty : " " + name);
                shown.Add((number, element, line));
                text.AppendLine($"  {number} {line}");
            }
            return text.ToString();
        }

        static string PagePath(Page page)
        {
            var path = new List<string>();
            for (Element e = page; e is Page p; e = e.Parent)
                path.Insert(0, p.GetType().Name);
            return string.Join(" > ", path);
        }

        static IEnumerable<Element> Elements(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                yield break;
            yield return element;
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
                if (!(child is Page))
                    foreach (var descendant in Elements(child))
                        yield return descendant;
        }

        IEnumerable<Element> Visible() => Elements(TopPage()).Concat(PopupNavigation.Instance.PopupStack.SelectMany(Elements));

        static string Line(Element element)
        {
            switch (element)
            {
                case Label label:
                    string kind = Taps(label).Any() ? "link" : "label";
                    string text = label.Text ?? label.FormattedText?.ToString();
                    // An icon's colour tells its meaning, so it is shown.
                    string colour = text?.Any(IsIcon) == true && label.TextColor != Color.Default ? $" [colour {label.TextColor.ToHex()}]" : string.Empty;
                    return string.IsNullOrEmpty(text) ? null : $"{kind}{{name}}: {Show(text)}{colour}";
                case Button button:
                    return $"button{{name}}: {Show(button.Text)}{(button.IsEnabled ? string.Empty : " (disabled)")}";
                case Entry entry:
                    return $"entry{{name}}: {(string.IsNullOrEmpty(entry.Text) ? "(" + entry.Placeholder + ")" : entry.Text)}";
                case DatePicker picker:
                    var control = (FormsPlatform.GetRenderer(picker) as Xamarin.Forms.Platform.Android.DatePickerRenderer)?.Control;
                    return $"date picker{{name}}: {control?.Text ?? picker.Date.ToString(picker.Format)}{(control?.TextColor is Android.Graphics.Color c ? " [colour " + c + "]" : string.Empty)}";
                case ToolbarItem item:
                    return $"toolbar{{name}}: {item.Text ?? (item.IconImageSource as FileImageSource)?.File}";
                case ZXingScannerView scanner:
                    return $"camera{{name}}: {(scanner.IsScanning ? "scanning" : "stopped")}{(scanner.IsAnalyzing ? ", analysing" : string.Empty)}, torch {(scanner.IsTorchOn ? "on" : "off")}";
                default:
                    return null;
            }
        }

        /// <summary>Icon glyphs (private use characters) are shown by their code.</summary>
        static string Show(string text) =>
            string.Concat((text ?? string.Empty).Select(ch => IsIcon(ch) ? $"<icon {(int)ch:X4}>" : ch.ToString()));

        static bool IsIcon(char ch) => ch >= '\uE000' && ch <= '\uF8FF';

        static IEnumerable<TapGestureRecognizer> Taps(Element element) =>
            element is View view ? view.GestureRecognizers.OfType<TapGestureRecognizer>() : Enumerable.Empty<TapGestureRecognizer>();

        Element Find(string what)
        {
            what = what.Trim();
            Screen();
            var match = int.TryParse(what, out int number)
                ? shown.FirstOrDefault(s => s.Number == number)
                : shown.FirstOrDefault(s => s.Line.Contains(" " + what + ":") || s.Line.EndsWith(": " + what) || s.Line.Contains(": " + what + " ("));
            // Else the first whose text starts with what was typed.
            return match.Element ?? shown.FirstOrDefault(s => s.Line.Substring(s.Line.IndexOf(": ") + 2).StartsWith(what, StringComparison.OrdinalIgnoreCase)).Element;
        }

        static string Tap(Element element)
        {
            if (element is Button button)
            {
                if (!button.IsEnabled)
                    return "the button is disabled";
                ((IButtonController)button).SendClicked();
                return null;
            }
            if (element is ToolbarItem item)
            {
                ((IMenuItemController)item).Activate();
                return null;
            }
            if (element is DatePicker picker && FormsPlatform.GetRenderer(picker) is Xamarin.Forms.Platform.Android.DatePickerRenderer renderer)
            {
                renderer.OnClick();
                return null;
            }
            for (var owner = element; owner != null; owner = owner.Parent)
                if (Taps(owner).Any())
                {
                    foreach (var tap in Taps(owner).ToList())
                        tap.SendTapped((View)owner);
                    return null;
                }
            return "nothing happens";
        }

        Entry TargetEntry(ref string rest)
        {
            var entries = PopupNavigation.Instance.PopupStack.Reverse().SelectMany(Elements).Concat(Elements(TopPage())).OfType<Entry>().ToList();
            string[] parts = rest.Split(new[] { ' ' }, 2);
            if (Find(parts[0]) is Entry named)
            {
                rest = parts.Length > 1 ? parts[1] : string.Empty;
                return named;
            }
            return entries.FirstOrDefault(e => e.IsFocused) ?? entries.FirstOrDefault() ?? throw new InvalidOperationException("no entry on the screen");
        }

        /// <summary>Types one key at a time, as a keyboard does; without text, presses backspace (once, or the count given).</summary>
        void Type(string rest, bool backspace)
        {
            // Each key sets Entry.Text directly, so the entry sees one text change per character.
            // No native key events or input method are involved, as they would be with a phone's
            // keyboard.
            var entry = TargetEntry(ref rest);
            if (!backspace)
                foreach (char key in rest)
                    entry.Text = (entry.Text ?? string.Empty) + key;
            else
                for (int i = string.IsNullOrWhiteSpace(rest) ? 1 : int.Parse(rest); i > 0 && !string.IsNullOrEmpty(entry.Text); i--)
                    entry.Text = entry.Text.Substring(0, entry.Text.Length - 1);
        }

        static string Back()
        {
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                PopupNavigation.Instance.PopAsync();
                return null;
            }
            var app = Application.Current;
            var modal = app.NavigationProxy.ModalStack.LastOrDefault();
            if (modal != null)
            {
                if (!modal.SendBackButtonPressed())
                    app.MainPage.Navigation.PopModalAsync();
                return null;
            }
            // When the main page does not handle back, only this text comes back and the activity
            // keeps running. On a phone, the back button would take the app off the screen.
            return app.MainPage.SendBackButtonPressed() ? null : "the app closes";
        }

        static void OnMain(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread)
            {
                action();
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                Exception failure = null;
                new Handler(Looper.MainLooper).Post(() =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.Wait();
                if (failure != null)
                    throw failure;
            }
        }

        /// <summary>Waits until the main loop has been idle for a moment (at most ten seconds).</summary>
        public void WaitIdle()
        {
            var deadline = DateTime.UtcNow.AddSeconds(10);
            for (int quiet = 0; quiet < 5 && DateTime.UtcNow < deadline; )
            {
                Thread.Sleep(20);
                quiet = Looper.MainLooper.IsIdle ? quiet + 1 : 0;
            }
        }
    }
}
