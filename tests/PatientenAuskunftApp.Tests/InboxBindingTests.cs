/*
 * Checks that the inbox library's binding reaches the Java side and answers back: SolnetraInbox's
 * calls and counts through callbacks, lookups by code, the plugin, the repository's events through
 * a Kotlin function, and a Java presenter driving a managed view and the binding's fragment. Both
 * tests share the same message data, so each acts on its own codes and compares against counts
 * taken just before. The helpers read the answer right after the call, so they rely on callbacks
 * running before it returns.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Com.Solnetra.Inbox;
using Com.Solnetra.Inbox.Data;
using Com.Solnetra.Inbox.Internal.Data;
using Com.Solnetra.Inbox.UI.Model.Repository;
using Com.Solnetra.Inbox.UI.Presentation.Data;
using Com.Solnetra.Inbox.UI.Presentation.Lifecycle;
using Com.Solnetra.Inbox.UI.Presentation.Presenter;
using Com.Solnetra.Inbox.UI.Presentation.View.Fragment;
using Com.Solnetra.Inbox.UI.Utils;
using InboxExample;
using Xunit;

namespace PatientenAuskunftApp.Tests
{
    public class InboxBindingTests
    {
        /// <summary>
        /// Returns the messages the callback added, each cast to IInboxMessage; the list is empty
        /// if LoadMessages has not called back by then.
        /// </summary>
        static List<IInboxMessage> Load()
        {
            var loaded = new List<IInboxMessage>();
            SolnetraInbox.LoadMessages(new Callback(result => loaded.AddRange(((JavaList)result).Cast<IInboxMessage>())));
            return loaded;
        }

        /// <summary>
        /// The count stays -1 if no answer came; the answer arrives as a Java Integer.
        /// </summary>
        static int Count(System.Action<Solnetra.Function.ICallback> ask)
        {
            int count = -1;
            ask(new Callback(result => count = ((Java.Lang.Integer)result).IntValue()));
            return count;
        }

        [Fact]
        public void InboxCallsReachTheJavaSideAndAnswerThroughCallbacks()
        {
            var seen = new List<int>();
            var observer = new Callback(count => seen.Add(((Java.Lang.Integer)count).IntValue()));
            SolnetraInbox.RegisterUnreadMessagesCountObserver(observer);
            int unreadBefore = Count(SolnetraInbox.UnreadMessagesCount);

            // Codes of data/inbox-messages.txt that the other test leaves alone.
            SolnetraInbox.ReadMessages(new List<string> { "msg-1002" });
            // One read pushes exactly one new unread count, one lower: with 5 unread before, seen
            // must be [4].
            Assert.Equal(new[] { unreadBefore - 1 }, seen);

            int all = Count(SolnetraInbox.MessagesCount), noAction = Count(SolnetraInbox.MessagesWithNoActionPerformedCount);
            SolnetraInbox.PerformAction("msg-1003");
            Assert.Equal(noAction - 1, Count(SolnetraInbox.MessagesWithNoActionPerformedCount));
            SolnetraInbox.DeleteMessage("msg-1003");
            Assert.Equal(all - 1, Count(SolnetraInbox.MessagesCount));

            // A page: the messages after the first one, at most two.
            var shown = Load();
            // With shown as [a, b, c, d], LoadCachedMessages(a, 2) must give [b, c].
            Assert.Equal(shown.Skip(1).Take(2), SolnetraInbox.LoadCachedMessages(shown[0], 2));

            SolnetraInbox.UnregisterUnreadMessagesCountObserver(observer);
            SolnetraInbox.ReadMessage("msg-1007");
            // After unregistering, reading msg-1007 pushes nothing, so seen still holds only the
            // first count.
            Assert.Single(seen);
        }

        /// <summary>
        /// Records each call the Java presenter makes on it, in order, with the list's size for
        /// showList, so the order can be checked.
        /// </summary>
        class RecordingView : Java.Lang.Object, IInboxView
        {
            public readonly List<string> Calls = new List<string>();
            public void AddLifecycleListener(ILifecycleListener p0) => Calls.Add("addLifecycleListener " + p0.GetType().Name);
            public void RemoveLifecycleListener(ILifecycleListener p0) => Calls.Add("removeLifecycleListener");
            public void FailedLoadingInboxList(UserError p0) => Calls.Add("failed");
            public void HideProgress() => Calls.Add("hideProgress");
            public void ShowEmptyView() => Calls.Add("showEmptyView");
            public void ShowList(ICollection<IInboxMessage> p0) => Calls.Add("showList " + p0.Count);
            public void ShowSwipeRefreshProgress() => Calls.Add("showSwipeRefreshProgress");
            public void ShowTotalProgress() => Calls.Add("showTotalProgress");
        }

        class RecordingCallback : Java.Lang.Object, Kotlin.Jvm.Functions.IFunction1
        {
            public readonly List<Java.Lang.Object> Events = new List<Java.Lang.Object>();
            public Java.Lang.Object Invoke(Java.Lang.Object p0)
            {
                Events.Add(p0);
                return null;
            }
        }

        [Fact]
        public void OtherBoundClassesAreCreatedAndReachTheJavaSide()
        {
            Assert.Equal(InboxMessageStatus.Open, InboxMessageStatus.ValueOf("OPEN"));
            Assert.Same(InboxMessageStatus.Read, InboxMessageStatus.GetByCode(InboxMessageStatus.Read.Code));
            Assert.Same(InboxMessageSource.Service, InboxMessageSource.GetByCode(InboxMessageSource.Service.Code));

            var plugin = new SolnetraInboxPlugin();
            plugin.Init();
            Assert.NotNull(DateExtensionKt.ParseToString(new Java.Util.Date(0)));
            Assert.NotNull(GlideUtils.CircleCropRequestOptions);
            Assert.Equal("kaputt", new InboxEvent.FailedLoading(new Java.Lang.Throwable("kaputt")).Error.Message);

            // The repository answers through the Kotlin callback it was given.
            var callback = new RecordingCallback();
            InboxRepository.Instance.AddCallback(callback);
            InboxRepository.Instance.SubscribeToEvent();
            InboxRepository.Instance.LoadInbox(false, null, 2);
            // A load gives these three events in this order; with a last argument of 2 the success
            // event carries two messages.
            Assert.Equal(new[] { "Loading", "SuccessLoading", "FinishLoading" }, callback.Events.Select(e => e.GetType().Name));
            Assert.Equal(2, ((InboxEvent.SuccessLoading)callback.Events[1]).InboxMessages.Count);
            var removed = Load().First();
            InboxRepository.Instance.RemoveItem(removed);
            var updated = (InboxEvent.InboxMessagesUpdated)callback.Events.Last();
            // Removing the first loaded message is told as an update whose Deleted list holds just
            // that message.
            Assert.Equal(new[] { removed }, updated.Deleted);
            InboxRepository.Instance.RemoveCallback(callback);

            // The presenter, made in Java, drives a view implemented in managed code...
            var view = new RecordingView();
            var presenter = new InboxPresenter(view);
            presenter.RefreshItems();
            // The presenter first registers itself as the view's lifecycle listener, then shows
            // total progress, the full list, and hides progress.
            Assert.Equal(new[] { "addLifecycleListener InboxPresenter", "showTotalProgress", "showList " + Load().Count, "hideProgress" }, view.Calls);
            int unread = Count(SolnetraInbox.UnreadMessagesCount);
            presenter.OnItemClick(Load().Last());
            // The click must lower the unread count by one, so the last message has to be unread
            // before it.
            Assert.Equal(unread - 1, Count(SolnetraInbox.UnreadMessagesCount));

            // ... and the binding's own fragment, whose Java side keeps what it was asked to show.
            var fragment = new InboxFragment();
            fragment.Start += (sender, e) => { };
            new InboxPresenter(fragment).RefreshItems();
            // Reads the fields of the Java object behind the fragment's handle: the state it was
            // asked to show, and its listeners.
            Assert.Equal("list", ((JavaObject)JavaVM.Current.Deref(fragment.Handle))["state"]);
            Assert.Equal(2, ((List<object>)((JavaObject)JavaVM.Current.Deref(fragment.Handle))["listeners"]).Count);

        }
    }
}
