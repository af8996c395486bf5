// Stand-in for the Solnetra inbox SDK's Java side (its jar in the app): the Java classes the
// inbox binding calls, written against the Java VM stand-in. The inbox is kept in memory, seeded
// from data/inbox-messages.txt; every call works on it for real and answers through the Java
// callbacks the caller handed in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Runtime;

namespace Solnetra.JavaSide
{
    public sealed class InboxJavaSide : IJavaArchive
    {
        const string Callback = "com/solnetra/function/Callback";
        const string Message = "com/solnetra/inbox/data/InboxMessage";
        const string Status = "com/solnetra/inbox/internal/data/InboxMessageStatus";
        const string Source = "com/solnetra/inbox/internal/data/InboxMessageSource";
        const string Event = "com/solnetra/inbox/ui/model/repository/InboxEvent";

        // The statuses in their order: a message only moves up; the deleted ones are not shown.
        static readonly string[] StatusNames = { "CREATED", "DELIVERED", "READ", "OPEN", "DELETED_BY_USER", "DELETED_FROM_SERVICE" };
        static readonly string[] SourceNames = { "PUSH", "SERVICE" };

        JavaVM vm;
        readonly List<JavaObject> messages = new List<JavaObject>();
        readonly Dictionary<string, List<object>> observers = new Dictionary<string, List<object>>
        {
            ["messages"] = new List<object>(),
            ["unread"] = new List<object>(),
            ["noAction"] = new List<object>()
        };
        readonly List<object> repositoryCallbacks = new List<object>();
        bool repositorySubscribed;

        public void Define(JavaVM vm)
        {
            this.vm = vm;
            vm.DefineInterface(Callback);
            vm.DefineInterface("com/solnetra/internal/Plugin");
            vm.DefineInterface("com/solnetra/internal/event/Event");
            vm.DefineInterface("com/solnetra/internal/platform/prefs/PrefsProvider");
            vm.DefineClass("com/solnetra/internal/platform/prefs/migration/MigrationScheme");
            vm.DefineClass("com/solnetra/internal/event/Subscription");
            vm.DefineInterface(Message);
            vm.DefineInterface("com/solnetra/inbox/ui/presentation/lifecycle/Lifecycle");
            vm.DefineInterface("com/solnetra/inbox/ui/presentation/lifecycle/LifecycleListener");
            vm.DefineInterface("com/solnetra/inbox/ui/presentation/presenter/InboxView", "com/solnetra/inbox/ui/presentation/lifecycle/Lifecycle");
            vm.DefineInterface("com/solnetra/inbox/ui/presentation/view/adapter/ItemTouchHelperAdapter");
            vm.DefineClass("com/solnetra/inbox/ui/presentation/data/UserError");
            vm.DefineClass("com/solnetra/inbox/ui/presentation/view/adapter/BaseRecyclerAdapter");

            DefineEnums();
            DefineMessages();
            DefineSolnetraInbox();
            DefinePlugin();
            DefineEvents();
            DefineRepository();
            DefinePresenters();
            DefineFragments();
            DefineUtils();
        }

        void DefineEnums()
        {
            var status = vm.DefineClass(Status, "java/lang/Enum")
                .Method("getCode.()I", (self, args) => self["code"])
                .Method("isLowerStatus.(L" + Status + ";)Z", (self, args) => (int)self["code"] < (int)((JavaObject)args[0])["code"])
                .Method("getLowerStatus.()Ljava/util/Collection;", (self, args) => Values(Status).Where(s => (int)s["code"] < (int)self["code"]).Cast<object>().ToList())
                .Static("getActualCodes.()Ljava/util/List;", (self, args) => Values(Status).Where(IsShown).Cast<object>().ToList())
                .Static("getByCode.(I)L" + Status + ";", (self, args) => Values(Status).FirstOrDefault(s => (int)s["code"] == (int)args[0]))
                .Static("valueOf.(Ljava/lang/String;)L" + Status + ";", (self, args) => ValueOf(Status, (string)args[0]))
                .Static("values.()[L" + Status + ";", (self, args) => Values(Status).Cast<object>().ToList());
            var source = vm.DefineClass(Source, "java/lang/Enum")
                .Method("getCode.()I", (self, args) => self["code"])
                .Method("compare.(L" + Source + ";)I", (self, args) => (int)self["code"] - (int)((JavaObject)args[0])["code"])
                .Static("getByCode.(I)L" + Source + ";", (self, args) => Values(Source).FirstOrDefault(s => (int)s["code"] == (int)args[0]))
                .Static("valueOf.(Ljava/lang/String;)L" + Source + ";", (self, args) => ValueOf(Source, (string)args[0]))
                .Static("values.()[L" + Source + ";", (self, args) => Values(Source).Cast<object>().ToList());
            for (int n = 0; n < StatusNames.Length; n++)
                status.StaticFields[StatusNames[n]] = Constant(status, StatusNames[n], n, n);
            for (int n = 0; n < SourceNames.Length; n++)
                source.StaticFields[SourceNames[n]] = Constant(source, SourceNames[n], n, n + 1);
        }

        JavaObject Constant(JavaClass javaClass, string name, int ordinal, int code)
        {
            var constant = vm.Allocate(javaClass);
            constant["name"] = name;
            constant["ordinal"] = ordinal;
            constant["code"] = code;
            return constant;
        }

        IEnumerable<JavaObject> Values(string enumClass) =>
            vm.FindClass(enumClass).StaticFields.Values.Cast<JavaObject>().OrderBy(c => (int)c["ordinal"]);

        JavaObject ValueOf(string enumClass, string name) =>
            Values(enumClass).FirstOrDefault(c => (string)c["name"] == name)
            ?? throw new ArgumentException($"No enum constant {enumClass.Replace('/', '.')}.{name}");

        static bool IsShown(JavaObject status) => !((string)status["name"]).StartsWith("DELETED");

        // ---- the inbox ----

        void DefineMessages()
        {
            vm.DefineClass("com/solnetra/inbox/internal/data/InboxMessageImpl", "java/lang/Object", Message);

            string data = Path.Combine(AppContext.BaseDirectory, "data", "inbox-messages.txt");
            foreach (var line in File.ReadAllLines(data).Where(l => l.Length > 0 && !l.StartsWith("#")))
            {
                string[] fields = line.Split('|');
                var message = vm.New("com/solnetra/inbox/internal/data/InboxMessageImpl", "()V");
                message["code"] = fields[0];
                message["status"] = ValueOf(Status, fields[2]);
                message["actionPerformed"] = false;
                messages.Add(message);
            }
        }

        List<JavaObject> Shown => messages.Where(m => IsShown((JavaObject)m["status"])).ToList();

        /// <summary>The shown messages after the given one (all without one), at most limit of them (no limit below 1).</summary>
        List<object> Page(object from, int limit)
        {
            var shown = Shown;
            int start = from == null ? 0 : shown.IndexOf((JavaObject)from) + 1;
            return shown.Skip(start).Take(limit > 0 ? limit : int.MaxValue).Cast<object>().ToList();
        }

        Dictionary<string, int> Counts()
        {
            var shown = Shown;
            int read = (int)ValueOf(Status, "READ")["code"];
            return new Dictionary<string, int>
            {
                ["messages"] = shown.Count,
                ["unread"] = shown.Count(m => (int)((JavaObject)m["status"])["code"] < read),
                ["noAction"] = shown.Count(m => !(bool)m["actionPerformed"])
            };
        }

        /// <summary>Changes the messages with these codes; observers hear of each count that changed.</summary>
        void Change(IEnumerable<string> codes, Action<JavaObject> change)
        {
            var before = Counts();
            var changed = messages.Where(m => codes.Contains((string)m["code"])).ToList();
            changed.ForEach(change);
            var after = Counts();
            foreach (var count in after.Where(c => c.Value != before[c.Key]))
                foreach (var observer in observers[count.Key].ToList())
                    vm.Invoke(observer, "process", "(Ljava/lang/Object;)V", vm.Box(count.Value));
            if (repositorySubscribed && changed.Count > 0)
            {
                var deleted = changed.Where(m => !IsShown((JavaObject)m["status"])).Cast<object>().ToList();
                var updated = changed.Except(deleted).Cast<object>().ToList();
                Emit(vm.New(Event + "$InboxMessagesUpdated", "(Ljava/util/Collection;Ljava/util/Collection;Ljava/util/Collection;)V", new List<object>(), updated, deleted));
            }
        }

        /// <summary>A message's status only moves up.</summary>
        void Raise(JavaObject message, string status)
        {
            var target = ValueOf(Status, status);
            if ((int)((JavaObject)message["status"])["code"] < (int)target["code"])
                message["status"] = target;
        }

        static IEnumerable<string> Codes(object collection) => ((IEnumerable<object>)collection).Cast<string>();

        void DefineSolnetraInbox()
        {
            string callback = "Lcom/solnetra/function/Callback;";
            string message = "L" + Message + ";";
            var inbox = vm.DefineClass("com/solnetra/inbox/SolnetraInbox")
                .Static("loadMessages.(" + callback + ")V", (self, args) => Answer(args[0], Page(null, 0)))
                .Static("loadMessages.(" + callback + message + "I)V", (self, args) => Answer(args[0], Page(args[1], (int)args[2])))
                .Static("loadCachedMessages.(" + callback + message + "I)V", (self, args) => Answer(args[0], Page(args[1], (int)args[2])))
                .Static("loadCachedMessages.(" + message + "I)Ljava/util/Collection;", (self, args) => Page(args[0], (int)args[1]))
                .Static("readMessage.(Ljava/lang/String;)V", (self, args) => { Change(new[] { (string)args[0] }, m => Raise(m, "READ")); return null; })
                .Static("readMessages.(Ljava/util/Collection;)V", (self, args) => { Change(Codes(args[0]), m => Raise(m, "READ")); return null; })
                .Static("deleteMessage.(Ljava/lang/String;)V", (self, args) => { Change(new[] { (string)args[0] }, m => Raise(m, "DELETED_BY_USER")); return null; })
                .Static("deleteMessages.(Ljava/util/Collection;)V", (self, args) => { Change(Codes(args[0]), m => Raise(m, "DELETED_BY_USER")); return null; })
                .Static("performAction.(Ljava/lang/String;)V", (self, args) => { Change(new[] { (string)args[0] }, m => { m["actionPerformed"] = true; Raise(m, "OPEN"); }); return null; })
                .Static("messagesCount.(" + callback + ")V", (self, args) => Answer(args[0], vm.Box(Counts()["messages"])))
                .Static("unreadMessagesCount.(" + callback + ")V", (self, args) => Answer(args[0], vm.Box(Counts()["unread"])))
                .Static("messagesWithNoActionPerformedCount.(" + callback + ")V", (self, args) => Answer(args[0], vm.Box(Counts()["noAction"])));
            foreach (var (name, count) in new[] { ("MessagesCountObserver", "messages"), ("UnreadMessagesCountObserver", "unread"), ("MessagesWithNoActionPerformedCountObserver", "noAction") })
            {
                inbox.Static("register" + name + ".(" + callback + ")V", (self, args) => { observers[count].Add(args[0]); return null; });
                inbox.Static("unregister" + name + ".(" + callback + ")V", (self, args) => { observers[count].Remove(args[0]); return null; });
            }
        }

        object Answer(object callback, object result)
        {
            vm.Invoke(callback, "process", "(Ljava/lang/Object;)V", result);
            return null;
        }

        void DefinePlugin()
        {
            vm.DefineClass("com/solnetra/inbox/SolnetraInboxPlugin", "java/lang/Object", "com/solnetra/internal/Plugin")
                .Constructor("()V", (self, args) => self["initialized"] = false)
                .Method("init.()V", (self, args) => self["initialized"] = true)
                .Method("getPrefsMigrationSchemes.(Lcom/solnetra/internal/platform/prefs/PrefsProvider;)Ljava/util/Collection;", (self, args) => new List<object>());
        }

        // ---- events and the repository ----

        void DefineEvents()
        {
            vm.DefineClass("com/solnetra/inbox/event/InboxMessagesUpdatedEvent", "java/lang/Object", "com/solnetra/internal/event/Event")
                .Method("getMessagesAdded.()Ljava/util/Collection;", (self, args) => self["added"])
                .Method("getMessagesUpdated.()Ljava/util/Collection;", (self, args) => self["updated"])
                .Method("getMessagesDeleted.()Ljava/util/Collection;", (self, args) => self["deleted"]);
            vm.DefineClass(Event);
            foreach (var name in new[] { "FinishLoading", "InboxEmpty", "Loading", "OnCreate", "RestoreState" })
                vm.DefineClass(Event + "$" + name, Event).Constructor("()V", (self, args) => null);
            vm.DefineClass(Event + "$FailedLoading", Event)
                .Constructor("(Ljava/lang/Throwable;)V", (self, args) => self["error"] = args[0])
                .Method("getError.()Ljava/lang/Throwable;", (self, args) => self["error"]);
            vm.DefineClass(Event + "$InboxMessagesUpdated", Event)
                .Constructor("(Ljava/util/Collection;Ljava/util/Collection;Ljava/util/Collection;)V", (self, args) => { self["added"] = args[0]; self["updated"] = args[1]; return self["deleted"] = args[2]; })
                .Method("getAddedInboxMessages.()Ljava/util/Collection;", (self, args) => self["added"])
                .Method("getUpdatedInboxMessages.()Ljava/util/Collection;", (self, args) => self["updated"])
                .Method("getDeleted.()Ljava/util/Collection;", (self, args) => self["deleted"]);
            foreach (var name in new[] { "SuccessLoading", "SuccessLoadingCache" })
                vm.DefineClass(Event + "$" + name, Event)
                    .Constructor("(Ljava/util/Collection;)V", (self, args) => self["messages"] = args[0])
                    .Method("getInboxMessages.()Ljava/util/Collection;", (self, args) => self["messages"]);
        }

        void Emit(JavaObject inboxEvent)
        {
            foreach (var callback in repositoryCallbacks.ToList())
                vm.Invoke(callback, "invoke", "(Ljava/lang/Object;)Ljava/lang/Object;", inboxEvent);
        }

        void DefineRepository()
        {
            string message = "L" + Message + ";";
            var repository = vm.DefineClass("com/solnetra/inbox/ui/model/repository/InboxRepository")
                .Method("addCallback.(Lkotlin/jvm/functions/Function1;)V", (self, args) => { repositoryCallbacks.Add(args[0]); return null; })
                .Method("removeCallback.(Lkotlin/jvm/functions/Function1;)V", (self, args) => repositoryCallbacks.Remove(args[0]))
                .Method("loadCachedInbox.(" + message + "I)Ljava/util/Collection;", (self, args) => Page(args[0], (int)args[1]))
                .Method("loadCachedInboxAsync.(" + message + "I)V", (self, args) => { Emit(vm.New(Event + "$SuccessLoadingCache", "(Ljava/util/Collection;)V", Page(args[0], (int)args[1]))); return null; })
                .Method("loadInbox.(Z" + message + "I)V", (self, args) =>
                {
                    Emit(vm.New(Event + "$Loading", "()V"));
                    var page = Page(args[1], (int)args[2]);
                    Emit(page.Count == 0 ? vm.New(Event + "$InboxEmpty", "()V") : vm.New(Event + "$SuccessLoading", "(Ljava/util/Collection;)V", page));
                    Emit(vm.New(Event + "$FinishLoading", "()V"));
                    return null;
                })
                .Method("removeItem.(" + message + ")V", (self, args) => { Change(new[] { (string)((JavaObject)args[0])["code"] }, m => Raise(m, "DELETED_BY_USER")); return null; })
                .Method("subscribeToEvent.()Lcom/solnetra/internal/event/Subscription;", (self, args) =>
                {
                    repositorySubscribed = true;
                    return vm.New("com/solnetra/internal/event/Subscription", "()V");
                });
            repository.StaticFields["INSTANCE"] = vm.Allocate(repository);
        }

        // ---- presenters and fragments ----

        void DefinePresenters()
        {
            string listener = "com/solnetra/inbox/ui/presentation/lifecycle/LifecycleListener";
            var basePresenter = vm.DefineClass("com/solnetra/inbox/ui/presentation/presenter/BasePresenter", "java/lang/Object", listener)
                .Constructor("()V", (self, args) => { self["restore"] = false; return self["viewEnable"] = false; })
                .Method("getRestore.()Z", (self, args) => self["restore"])
                .Method("setRestore.(Z)V", (self, args) => self["restore"] = args[0])
                .Method("getViewEnable.()Z", (self, args) => self["viewEnable"])
                .Method("setViewEnable.(Z)V", (self, args) => self["viewEnable"] = args[0])
                .Method("onCreate.(Landroid/os/Bundle;)V", (self, args) => self["restore"] = args[0] != null)
                .Method("onStart.()V", (self, args) => self["viewEnable"] = true)
                .Method("onStop.()V", (self, args) => self["viewEnable"] = false)
                .Method("onViewCreated.()V", (self, args) => self["viewEnable"] = true)
                .Method("onViewDestroy.()V", (self, args) => self["viewEnable"] = false)
                .Method("onDestroy.(Z)V", (self, args) => self["viewEnable"] = false)
                .Method("onSaveInstanceState.(Landroid/os/Bundle;)V", (self, args) => null)
                .Method("restoreState.(Landroid/os/Bundle;)V", (self, args) => self["restore"] = false);
            string message = "L" + Message + ";";
            vm.DefineClass("com/solnetra/inbox/ui/presentation/presenter/InboxPresenter", basePresenter.Name)
                .Constructor("(Lcom/solnetra/inbox/ui/presentation/presenter/InboxView;)V", (self, args) =>
                {
                    self["view"] = args[0];
                    vm.Invoke(args[0], "addLifecycleListener", "(L" + listener + ";)V", self);
                    return null;
                })
                .Method("refreshItems.()V", (self, args) => Refresh(self))
                .Method("onItemClick.(" + message + ")V", (self, args) => { Change(new[] { (string)((JavaObject)args[0])["code"] }, m => Raise(m, "READ")); return null; })
                .Method("removeItem.(" + message + ")V", (self, args) =>
                {
                    Change(new[] { (string)((JavaObject)args[0])["code"] }, m => Raise(m, "DELETED_BY_USER"));
                    return Refresh(self);
                })
                .Method("onViewCreated.()V", (self, args) => { self["viewEnable"] = true; return Refresh(self); });
            vm.DefineClass("com/solnetra/inbox/ui/presentation/presenter/InboxPresenter$Companion");
        }

        /// <summary>The presenter shows the inbox on its view.</summary>
        object Refresh(JavaObject presenter)
        {
            var view = presenter["view"];
            vm.Invoke(view, "showTotalProgress", "()V");
            var shown = Page(null, 0);
            if (shown.Count == 0)
                vm.Invoke(view, "showEmptyView", "()V");
            else
                vm.Invoke(view, "showList", "(Ljava/util/Collection;)V", shown);
            vm.Invoke(view, "hideProgress", "()V");
            return null;
        }

        void DefineFragments()
        {
            string listener = "(Lcom/solnetra/inbox/ui/presentation/lifecycle/LifecycleListener;)V";
            vm.DefineClass("com/solnetra/inbox/ui/presentation/view/fragment/BaseFragment", "androidx/fragment/app/Fragment", "com/solnetra/inbox/ui/presentation/lifecycle/Lifecycle")
                .Constructor("()V", (self, args) => self["listeners"] = new List<object>())
                .Method("addLifecycleListener." + listener, (self, args) => { ((List<object>)self["listeners"]).Add(args[0]); return null; })
                .Method("removeLifecycleListener." + listener, (self, args) => ((List<object>)self["listeners"]).Remove(args[0]));
            vm.DefineClass("com/solnetra/inbox/ui/presentation/view/fragment/InboxFragment", "com/solnetra/inbox/ui/presentation/view/fragment/BaseFragment", "com/solnetra/inbox/ui/presentation/presenter/InboxView")
                .Constructor("()V", (self, args) => { self["listeners"] = new List<object>(); return self["state"] = "created"; })
                .Method("showList.(Ljava/util/Collection;)V", (self, args) => { self["list"] = args[0]; return self["state"] = "list"; })
                .Method("showEmptyView.()V", (self, args) => self["state"] = "empty")
                .Method("showTotalProgress.()V", (self, args) => self["state"] = "progress")
                .Method("showSwipeRefreshProgress.()V", (self, args) => self["state"] = "refreshing")
                .Method("hideProgress.()V", (self, args) => self["progress"] = false)
                .Method("failedLoadingInboxList.(Lcom/solnetra/inbox/ui/presentation/data/UserError;)V", (self, args) => self["state"] = "failed");
        }

        void DefineUtils()
        {
            var circleCrop = vm.New("java/lang/Object", "()V");
            circleCrop["transformation"] = "circleCrop";
            vm.DefineClass("com/solnetra/inbox/ui/utils/GlideUtils")
                .Constructor("()V", (self, args) => null)
                .Static("getCircleCropRequestOptions.()Ljava/lang/Object;", (self, args) => circleCrop)
                .Static("applyInto.(Lcom/bumptech/glide/RequestBuilder;Landroid/widget/ImageView;)V", (self, args) =>
                {
                    var builder = vm.Invoke(args[0], "apply", "(Lcom/bumptech/glide/request/BaseRequestOptions;)Lcom/bumptech/glide/RequestBuilder;", circleCrop);
                    return vm.Invoke(builder, "into", "(Landroid/widget/ImageView;)Lcom/bumptech/glide/request/target/ViewTarget;", args[1]);
                });
            vm.DefineClass("com/solnetra/inbox/ui/utils/DateExtensionKt")
                .Static("parseToString.(Ljava/util/Date;)Ljava/lang/String;", (self, args) =>
                    args[0] == null ? null : DateTimeOffset.FromUnixTimeMilliseconds((long)((JavaObject)args[0])["time"]).UtcDateTime.ToString("dd.MM.yyyy HH:mm"));
        }
    }
}
